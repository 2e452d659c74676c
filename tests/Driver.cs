// Drives the game through the example's commands and reads what it printed.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Driver
{
	static StringWriter output = new StringWriter();

	// A fresh start of the game, then the commands; returns all that was printed.
	public static string Play(params string[] commands)
	{
		Console.SetOut(output = new StringWriter());
		PlayerPrefs.DeleteAll();
		MainMenuController.isShowAd = true;
		start_loading.loading_levelValue = "StoreController";
		UnityEngine.Random.seed = 1;
		Game.Start();
		Run(commands);
		return output.ToString();
	}

	// More commands; returns what they printed.
	public static string Run(params string[] commands)
	{
		int start = output.ToString().Length;
		foreach(string command in commands) Game.Run(command);
		return output.ToString().Substring(start);
	}

	public static int Count(string output, string line) { return output.Split('\n').Count(l => l == line); }

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static float Health(string name) { return Find(name).GetComponent<RWSP_TargetBunker>().BunkerHealth; }
}
