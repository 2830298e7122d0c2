/*
 * Drives the main scene with Game's text commands and checks the cursor, where her head points and
 * the order of her animation clips. Every test builds its own Game, so each starts from the
 * freshly started scene. Positions are compared by their printed strings, as in "(0.00, 2.90,
 * -0.20)", so values that print alike pass.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HeadLookTests
{
	/// <summary>
	/// Checks two things: that the HeadLookController's target is the point, and that her forward
	/// vector is the unit direction from her position to that point.
	/// </summary>
	static void LooksAt(Game game, Vector3 point)
	{
		GameObject her = game.Find("NekomimiGlados");
		Assert.Equal(point.ToString(), her.GetComponent<HeadLookController>().target.ToString());
		Assert.Equal((point - her.transform.position).normalized.ToString(), her.transform.forward.ToString());
	}

	[Fact]
	public void TheCursorAndHerHeadFollowThePointerAndUpRaisesIt()
	{
		Game game = new Game();
		Transform cursor = game.Find("Cursor").transform;
		// Pointer (400, 300) puts the cursor at (0, 2.9, -0.2), and after a tenth of a second she
		// faces it.
		game.Run("mouse 400 300", "wait 0.1");
		Assert.Equal("(0.00, 2.90, -0.20)", cursor.position.ToString());
		LooksAt(game, cursor.position);
		game.Run("mouse 400 100", "wait 0.1");
		// A lower pointer y gives a lower cursor: y 300 gives 2.9, y 100 gives 2.2.
		Assert.Equal(2.2f, cursor.position.y, 2);
		game.Run("hold UpArrow 1");
		// The arrows move the cursor by one unit per second held: one second of UpArrow takes 2.2
		// to 3.2, then two seconds of DownArrow take 3.2 to 1.2.
		Assert.Equal(3.2f, cursor.position.y, 1);
		game.Run("hold DownArrow 2");
		Assert.Equal(1.2f, cursor.position.y, 1);
		game.Run("mouse 700 100", "wait 0.1");
		// Off her, on the floor: the height above it is now 0.5.
		Assert.Equal(0.5f, cursor.position.y, 1);
		// With the pointer at (400, 599) the cursor keeps its last position, and that point stays
		// her head's target.
		Vector3 kept = cursor.position;
		game.Run("mouse 400 599", "wait 0.1");
		Assert.Equal(kept.ToString(), cursor.position.ToString());
		LooksAt(game, kept);
	}

	[Fact]
	public void HerHeadFollowsTheLookTargetWhereverItIsPlaced()
	{
		Game game = new Game();
		GameObject target = game.Find("LookTarget");
		// While active, LookTarget is what she faces: each place it is moved to becomes her target
		// within a tenth of a second.
		target.SetActive(true);
		foreach (Vector3 place in new[] { new Vector3(1, 2, -1), new Vector3(-2, 0.5f, -3) })
		{
			target.transform.position = place;
			game.Run("wait 0.1");
			LooksAt(game, place);
		}
	}

	[Fact]
	public void TheCursorDetachesSoTheOrbitingCameraLeavesItInPlace()
	{
		Game game = new Game();
		Transform camera = game.Find("OrbitCam").transform, cursor = game.Find("Cursor").transform;
		// The cursor starts as a child of the orbit camera. Once the pointer moves it has no
		// parent, so seven seconds of orbiting move the camera but not the cursor.
		Assert.Same(camera, cursor.parent);
		game.Run("mouse 400 599", "wait 0.1");
		Assert.Null(cursor.parent);
		Vector3 cameraAt = camera.position, cursorAt = cursor.position;
		game.Run("wait 7");
		Assert.NotEqual(cameraAt.ToString(), camera.position.ToString());
		Assert.Equal(cursorAt.ToString(), cursor.position.ToString());
	}

	[Fact]
	public void TheArrowsStepThroughEveryClipBothWaysAndStopAtTheEnds()
	{
		Game game = new Game();
		Animation her = game.Find("NekomimiGlados").animation;
		// The test relies on clips[0] being IdleA, asserted below, and on her starting on it, so
		// that each RightArrow plays the next clip.
		AnimationClip[] clips = game.Find("NekomimiGlados").GetComponent<TestAllAnimation>().AnimationToPlay;
		foreach (AnimationClip clip in clips.Skip(1))
		{
			game.Run("key RightArrow");
			Assert.Equal(clip.name, her.playing);
		}
		// On the last clip RightArrow changes nothing, so the LeftArrow after it lands on the
		// second-to-last clip. With clips IdleA, X, Y the steps go X, Y, Y, then back to X.
		game.Run("key RightArrow", "key LeftArrow");
		Assert.Equal(clips[clips.Length - 2].name, her.playing);
		// Reverse().Skip(2) walks from the third-to-last clip back to clips[0].
		foreach (AnimationClip clip in clips.Reverse().Skip(2))
		{
			game.Run("key LeftArrow");
			Assert.Equal(clip.name, her.playing);
		}
		Assert.Equal("IdleA", her.playing);
		// On the first clip LeftArrow must not fade IdleA in again, so the count of "animates
		// IdleA" lines is unchanged, and the next RightArrow goes to clips[1].
		int fades = game.Count("animates IdleA");
		game.Run("key LeftArrow", "key RightArrow");
		Assert.Equal(fades, game.Count("animates IdleA"));
		Assert.Equal(clips[1].name, her.playing);
	}
}
