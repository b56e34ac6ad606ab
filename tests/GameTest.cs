// Each test plays the game as the start does: the Main scene built by the host's own builder, taps and
// frames through the host's commands, each test with its own save folder and its printed output.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();
	readonly string folder = Path.Combine(Path.GetTempPath(), "cthulhu-tests", Guid.NewGuid().ToString("N"));

	static GameTest()
	{
		Scenes.Register();
	}

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_DATA_DIR", folder);
		Environment.SetEnvironmentVariable("UNITY_LANGUAGE", null);
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		if (Directory.Exists(folder))
			Directory.Delete(folder, true);
	}

	protected string Output { get { return printed.ToString(); } }

	protected static Pet pet { get { return GameData.instance.pet; } }

	protected static void Launch() { Engine.Launch("Main"); }

	// The program quits, and starts again with what it saved.
	protected static void Relaunch()
	{
		Run("quit");
		Launch();
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Commands.Run(command);
	}

	// A first launch, and the pet summoned and born.
	protected static void Summon()
	{
		Launch();
		Run("startGamePanel SetActive false", "PetManager Invoke", "wait 5");
	}

	protected static GameObject Find(string name) { return Commands.Find(name); }

	protected static bool Shown(string name) { return Find(name) != null && Find(name).activeInHierarchy; }

	protected static string Text(string name) { return Find(name).GetComponent<Text>().text; }

	protected static string Playing(string name) { return Find(name).GetComponent<Animator>().playing; }

	protected static void SaveAway(TimeSpan away)
	{
		PlayerPrefs.SetString("timeLapseOff", DateTime.Now.Subtract(away).ToBinary().ToString());
	}
}
