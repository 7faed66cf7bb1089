// Plays the game as example/ does, from a fresh save: the host's scenes, a frame or command a line.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	private readonly StringWriter output = new StringWriter();
	private readonly Game game;

	public Play()
	{
		PlayerPrefs.DeleteAll();
		Input.acceleration = new Vector3();
		game = new Game(output);
	}

	// The last screen that the host printed.
	public string Screen => output.ToString().Split(Environment.NewLine + Environment.NewLine).Last(s => s.Trim().Length > 0);

	public Play Load(string scene)
	{
		game.Load(Array.IndexOf(Game.Levels, scene));
		return this;
	}

	public Play Run(params string[] lines)
	{
		foreach (var line in lines) game.Run(line);
		return this;
	}

	// One more physics step in the last frame, as Unity runs when a frame outlasts the 0.02 s step.
	public Play Step()
	{
		Game.Send("FixedUpdate");
		return this;
	}

	public static T Find<T>() where T : Object => Object.FindObjectsOfType<T>().Single();
}
