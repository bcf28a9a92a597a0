/*
 * The start. Unity starts the game by loading its first scene, MainUI; this program plays Unity's part: it builds each
 * scene's objects when the level loads (Engine.SceneLoaded), runs frames, and prints each scene it reaches.
 * MainUI holds the SDK object (kept across scenes, receiving the native messages), HTTP_POST (Umeng start), Config, the
 * 29-yuan pack offer (Libao29) and its close button (CloseLibao), with the `date` object holding GameDataManager.
 * The program presses the close button, builds LoadingScene when it is loaded, and runs until the first track ("1000"
 * for a new player) is loaded, or the Garage for a returning one.
 */
using System;
using UnityEngine;

static class Program
{
	static CloseLibao close;

	static void Main()
	{
		Engine.Reset();
		Engine.SceneLoaded = Build;
		Application.LoadLevel("MainUI");
		Engine.Run(1);

		close.SetCloseLibao();
		for (int frame = 0; frame < 1000 && Application.loadedLevelName != "Garage" && !Application.loadedLevelName.StartsWith("100"); frame++)
			Engine.Step(0.02f);
		Console.WriteLine("Reached: " + Application.loadedLevelName);
	}

	static void Build(string scene)
	{
		Console.WriteLine("Scene: " + scene);
		if (scene == "MainUI")
		{
			new GameObject("SDK").AddComponent<SDK>();
			new GameObject("HTTP_POST").AddComponent<HTTP_POST>();
			new GameObject("Config").AddComponent<Config>()._frameRate = 30;
			GameObject date = new GameObject("date");
			date.AddComponent<GameDataManager>();
			GameObject offer = new GameObject("Libao29");
			offer.AddComponent<Libao29>().date = date;
			close = new GameObject("CloseLibao").AddComponent<CloseLibao>();
			close._gameobject = offer;
			close.date = date;
		}
		else if (scene == "LoadingScene")
		{
			GameObject bar = new GameObject("progressBar");
			bar.AddComponent<UISlider>();
			new GameObject("LoadingScene").AddComponent<LoadingScene>().progressBar = bar;
		}
	}
}
