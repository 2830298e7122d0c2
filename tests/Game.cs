using System.IO;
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
}
