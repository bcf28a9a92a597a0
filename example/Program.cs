/*
 * The start. Unity starts the game by loading its first scene, MainUI; this program plays Unity's part: it builds each
 * scene's objects when the level loads (Engine.SceneLoaded), runs frames, and prints each scene it reaches.
 * MainUI holds the SDK object (kept across scenes, receiving the native messages), HTTP_POST (Umeng start) and Config.
 */
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Engine.Reset();
		Engine.SceneLoaded = Build;
		Application.LoadLevel("MainUI");
		Engine.Step(0.02f);
		Engine.Run(1);
		Console.WriteLine("Running: " + Application.loadedLevelName);
	}

	static void Build(string scene)
	{
		Console.WriteLine("Scene: " + scene);
		if (scene == "MainUI")
		{
			new GameObject("SDK").AddComponent<SDK>();
			new GameObject("HTTP_POST").AddComponent<HTTP_POST>();
			new GameObject("Config").AddComponent<Config>()._frameRate = 30;
		}
	}
}
