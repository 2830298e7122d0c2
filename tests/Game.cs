using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's scene, time and input are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The player started on the main scene, as a person starts it, with its screen kept.</summary>
public class Game
{
	public readonly StringWriter Screen = new StringWriter();

	public Game(int seed = 1)
	{
		Engine.Out = Screen;
		UnityEngine.Random.seed = seed;
		Input.mousePosition = new Vector3(0, 0, 0);
		Player.Start();
	}

	public void Run(params string[] commands)
	{
		foreach (string command in commands) Player.Command(command);
	}

	public GameObject Find(string name) { return Engine.Find(name); }
	public bool Shows(string name) { return Engine.Find(name).activeSelf; }
	public T Manager<T>() where T : Component { return Engine.Find("GameManager").GetComponent<T>(); }
	public string Text(string name) { return Engine.Find(name).GetComponent<GUIText>().text; }
	public bool Said(string what) { return Screen.ToString().Contains(what); }
	public int Count(string line) { return Screen.ToString().Split('\n').Count(l => l.EndsWith(line)); }

	/// <summary>Plays on, a twentieth of a second at a time, until done (at most 15 minutes of game time).</summary>
	public void Until(Func<bool> done)
	{
		for (double end = Engine.Time + 900; !done() && Engine.Time < end; ) Run("wait 0.05");
	}

	/// <summary>Plays tic-tac-toe as a person would: on the player's turn, clicks the first free cell.</summary>
	public void PlayTicTacToeUntil(Func<bool> done)
	{
		for (double end = Engine.Time + 900; !done() && Engine.Time < end; )
		{
			GameObject free = MainScene.Cells.Select(Find).FirstOrDefault(cell => cell.activeSelf
				&& !cell.GetComponent<TTTButton>().GladosRound && !cell.GetComponent<TTTButton>().SelectionDisable);
			Run(free != null ? "click " + free.name : "wait 0.5");
		}
	}
}
