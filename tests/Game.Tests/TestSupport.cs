/*
 * What every test shares: a fresh world and time (Engine.Reset), its own empty UNITY_DATA_PATH folder, and the
 * standard output it writes (Debug.Log, the Android activity's orders, Umeng's reports) captured for the asserts.
 * The engine's world and Player are static, so the tests run one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Directory.CreateDirectory(dataPath);
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", dataPath);
		Engine.Reset();
		Console.SetOut(output);
	}

	// What the game has written to standard output so far.
	protected string Log { get { return output.ToString(); } }

	// A new object holding one T, its scene fields wired; Start runs on the next Engine.Step.
	protected static T Make<T>() where T : Component
	{
		T component = new GameObject(typeof(T).Name).AddComponent<T>();
		Engine.Wire(component);
		return component;
	}

	public virtual void Dispose()
	{
		Console.SetOut(console);
		Engine.Reset();
		Directory.Delete(dataPath, true);
	}
}
