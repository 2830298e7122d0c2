/*
 * Checks Observe mode: it shows instructions, hides the menu, stops the random orbit, lets a drag
 * turn the camera, plays random voice lines, and Escape restores the menu and the camera. The
 * second test feeds made-up tones as her lines and checks how far the mouth blend shapes open.
 */
using System;
using UnityEngine;
using Xunit;

public class ObserveTests
{
	[Fact]
	public void ObserveTakesThePointerSaysRandomLinesAndEscapeBringsTheMenuAndViewBack()
	{
		Game game = new Game();
		game.Run("wait 11");
		// Eleven seconds on the menu produce no RandomVoice, so the line heard later comes from
		// Observe.
		Assert.False(game.Said("plays RandomVoice"));
		OrbitCamera orbit = game.Find("OrbitCam").GetComponent<OrbitCamera>();
		game.Run("click ObserveButton");
		Assert.True(game.Shows("InstructGui"));
		Assert.False(game.Shows("PlayButton") || game.Shows("ExitButton"));
		Assert.False(game.Manager<RandomOrbitRotate>().RandomizeNow);
		Assert.Equal(5, orbit.RotateSpeed);
		float side = orbit.cameraRotSide, up = orbit.cameraRotUp;
		// Dragging by (100, 50) pixels over one second turns the camera by 20 degrees sideways and
		// 10 up.
		game.Run("mouse 400 300", "drag 500 350 1", "wait 1");
		Assert.Equal(side + 20, orbit.cameraRotSide, 3);
		Assert.Equal(up + 10, orbit.cameraRotUp, 3);
		game.Run("wait 9");
		Assert.True(game.Said("NekomimiGlados plays RandomVoice"));
		game.Run("key Escape", "wait 0.5");
		Assert.False(game.Shows("InstructGui"));
		Assert.True(game.Shows("PlayButton") && game.Shows("ExitButton"));
		// Escape resets both rotations to 0, the distance to 2.017802 and RotateSpeed to 1. It
		// turns mobile control off and random orbiting back on, so a later drag leaves the
		// rotation at 0.
		Assert.Equal(new[] { 0f, 0f, 2.017802f, 1f }, new[] { orbit.cameraRotSide, orbit.cameraRotUp, orbit.distance, orbit.RotateSpeed });
		Assert.True(orbit.DisableMobileControl && game.Manager<RandomOrbitRotate>().RandomizeNow);
		game.Run("drag 100 100 1");
		Assert.Equal(0, orbit.cameraRotSide);
	}

	/// <summary>
	/// Returns one second of a 440 Hz sine at 48000 samples per second with peak amplitude
	/// loudness. A loudness of 0 gives silence.
	/// </summary>
	static AudioClip Tone(string name, float loudness)
	{
		float[] samples = new float[48000];
		for (int i = 0; i < samples.Length; i++) samples[i] = loudness * (float)Math.Sin(2 * Math.PI * 440 * i / 48000);
		return new AudioClip(name, samples, 48000);
	}

	[Fact]
	public void HerMouthFollowsHowLoudSheSpeaksAndResetsAfterTheLine()
	{
		Game game = new Game();
		ObserveCode observe = game.Manager<ObserveCode>();
		SkinnedMeshRenderer face = game.Find("NekomimiGlados").GetComponent<SkinnedMeshRenderer>();
		game.Run("wait 1.5", "click ObserveButton");
		float[] mouth = new float[3];
		AudioClip[] lines = { Tone("Loud", 0.8f), Tone("Quiet", 0.1f), Tone("Silence", 0) };
		for (int i = 0; i < lines.Length; i++)
		{
			// With RandomVoice holding a single clip, her next line is that clip, and Until waits
			// for its "plays" line.
			observe.RandomVoice = new[] { lines[i] };
			game.Until(() => game.Said("plays " + lines[i].name));
			game.Run("wait 0.5");
			// Half a second into the line blend shapes 16 and 21 carry equal weight. At 1.1 s the
			// one-second clip is over and shape 16 is back at 0.
			mouth[i] = face.GetBlendShapeWeight(16);
			Assert.Equal(mouth[i], face.GetBlendShapeWeight(21));
			game.Run("wait 0.6");
			Assert.Equal(0, face.GetBlendShapeWeight(16));
		}
		// Louder lines open the mouth wider: 0.8 gives more than 0.1, 0.1 gives more than 0,
		// silence gives 0, and nothing reaches 100.
		Assert.True(mouth[0] > mouth[1] && mouth[1] > 0 && mouth[0] < 100);
		Assert.Equal(0, mouth[2]);
	}
}
