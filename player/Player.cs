// The start: builds the main scene, loads it and plays it from typed commands, one a line, until the
// input ends or the game quits. What the screen shows and the speakers play is written out.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	public static void Main()
	{
		// The level is built and loaded before any input is read. The loop then stops at the end
		// of input, or when a command sets Engine.Quit, which is checked before the next line is
		// read.
		Start();
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null) Command(line);
	}

	public static void Start()
	{
		Engine.Quit = false;
		// Registers the builder as level 0, so both this load and any later
		// Application.LoadLevel(0) rebuild the whole scene from scratch.
		Engine.Levels[0] = MainScene.Build;
		Engine.LoadLevel(0);
	}

	public static void Command(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		try
		{
			switch (word[0])
			{
				case "wait": Wait(Number(word[1])); return;
				case "click":
					// Only an active object can be clicked. The click is queued, and the single
					// frame of Wait(0) delivers OnMouseUp to its scripts.
					GameObject target = Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == word[1]);
					if (target == null) { Engine.Say("no active object " + word[1]); return; }
					Engine.Click(target);
					Wait(0);
					return;
				case "key": Hold(Enum.Parse<KeyCode>(word[1]), 0); return;
				case "hold": Hold(Enum.Parse<KeyCode>(word[1]), Number(word[2])); return;
				case "mouse":
					Input.mousePosition = new Vector3(Number(word[1]), Number(word[2]), 0);
					Wait(0);
					return;
				case "drag": Drag(new Vector3(Number(word[1]), Number(word[2]), 0), Number(word[3])); return;
				case "look": Look(); return;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) { }
		// This line is reached by an unknown command word and by the caught failures: a missing
		// argument, a number that does not parse, or a key name that is not a KeyCode.
		Engine.Say("not understood: " + line);
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>Plays S seconds of game time, at least one frame.</summary>
	static void Wait(float seconds)
	{
		// The time is rounded to whole 60 Hz frames. For example, 0.5 s gives 30 frames, while
		// 0.001 s rounds to 0 and is raised to 1.
		int frames = Math.Max(1, (int)Math.Round(seconds * 60));
		for (int i = 0; i < frames && !Engine.Quit; i++) Engine.Step();
	}

	static void Hold(KeyCode key, float seconds)
	{
		Engine.Press(key);
		Wait(seconds);
		Engine.Release(key);
		// One more frame after the release, so scripts reading the key's up event see it before
		// the next command.
		Wait(0);
	}

	/// <summary>Holds the mouse button while the pointer moves to the point, then releases it.</summary>
	static void Drag(Vector3 to, float seconds)
	{
		Vector3 from = Input.mousePosition;
		int frames = Math.Max(1, (int)Math.Round(seconds * 60));
		Engine.Press(KeyCode.Mouse0);
		// The count starts at 1, so every frame moves the pointer and the last one lands exactly
		// on the target. For example, 0.05 s gives 3 frames, at a third, two thirds and all of the
		// way.
		for (int i = 1; i <= frames && !Engine.Quit; i++)
		{
			Input.mousePosition = from + ((float)i / frames) * (to - from);
			Engine.Step();
		}
		Engine.Release(KeyCode.Mouse0);
		Wait(0);
	}

	/// <summary>What the screen shows now.</summary>
	static void Look()
	{
		Engine.Out.WriteLine("shows: " + string.Join(", ", Engine.Objects.Where(o => o.activeSelf).Select(Shown)));
		OrbitCamera orbit = Engine.Find("OrbitCam").GetComponent<OrbitCamera>();
		Engine.Out.WriteLine("camera: side " + orbit.cameraRotSide.ToString("0.0") + ", up " + orbit.cameraRotUp.ToString("0.0")
			+ ", distance " + orbit.distance + ", at " + orbit.transform.position);
		GameObject her = Engine.Find("NekomimiGlados");
		SkinnedMeshRenderer face = her.GetComponent<SkinnedMeshRenderer>();
		// Lists only the blend shapes 0 to 21 whose weight is not zero.
		Engine.Out.WriteLine("her: animates " + her.animation.playing + ", face " + string.Join(" ",
			Enumerable.Range(0, 22).Where(i => face.GetBlendShapeWeight(i) != 0).Select(i => i + "=" + face.GetBlendShapeWeight(i).ToString("0.#"))));
		Engine.Out.WriteLine("head looks at " + her.GetComponent<HeadLookController>().target);
	}

	static string Shown(GameObject o)
	{
		GUIText text = o.GetComponent<GUIText>();
		GUITexture texture = o.GetComponent<GUITexture>();
		return o.name + (text != null ? " \"" + text.text + "\"" : "") + (texture != null ? " alpha " + texture.color.a.ToString("0.###") : "");
	}
}
