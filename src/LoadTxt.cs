using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The table of words a player name may not contain (LoadTxt.txt beside the game, one row a
/// line, cells split by tabs, row 0 the header, column 1 the word). BackNames asks rows 1 to 2403;
/// the table is shorter, so the rows repeat it and no row is ever empty.
/// </summary>
public class LoadTxt : MonoBehaviour
{
	static string[] rows;

	public string GetDataByRowAndCol(int row, int col)
	{
		if (rows == null) {
			rows = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "LoadTxt.txt"));
		}
		// Row 1 is the first word after the header.
		return rows[(row - 1) % (rows.Length - 1) + 1].Split('\t')[col];
	}
}
