using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Keeps the player's record as XML in Application.persistentDataPath. Every GameDataManager
/// shares Player's one record: Load points gameData at it, Save writes it, and Player calls Read
/// and Write here for its own loading and saving.
/// </summary>
public class GameDataManager : MonoBehaviour
{
	public GameData gameData;

	static string FilePath {
		get { return Path.Combine(Application.persistentDataPath, "GameData.xml"); }
	}

	// CloseLibao and Libao29 read gameData.found without calling Load.
	void Awake()
	{
		Load();
	}

	public void Load()
	{
		gameData = Player.GetInstance();
	}

	public void Save()
	{
		Write(Player.GetInstance());
	}

	/// <summary>
	/// The saved player, with found set; a new player when there is no save.
	/// </summary>
	public static Player Read()
	{
		if (!File.Exists(FilePath)) {
			return new Player();
		}
		using (FileStream file = File.OpenRead(FilePath)) {
			Player player = (Player)new XmlSerializer(typeof(Player)).Deserialize(file);
			player.found = true;
			return player;
		}
	}

	public static void Write(Player player)
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		using (FileStream file = File.Create(FilePath)) {
			new XmlSerializer(typeof(Player)).Serialize(file, player);
		}
	}
}
