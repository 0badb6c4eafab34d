using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static player loop: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes with the player's commands, from empty PlayerPrefs; what the game
/// prints is kept in log.
/// </summary>
public abstract class Play {
	protected readonly StringWriter log = new StringWriter();

	protected Play(){
		File.Delete("PlayerPrefs.txt");
		Scenes.Register();
		Console.SetOut(log);
	}

	protected static void Run(params string[] commands){
		foreach(var c in commands) Player.Run(c);
	}

	/// <summary>Loads the scene and lets its fade-in end.</summary>
	protected static void Open(string scene){
		Application.LoadLevel(scene);
		Run("wait 1");
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static string Sprite(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;

	protected static int Today(string key) => PlayerPrefs.GetInt(DateTime.Today.ToString("d-M-yy") + key, 0);
}
