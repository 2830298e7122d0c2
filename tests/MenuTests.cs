/*
 * Checks the main menu: when music and buttons appear, her blink and idle, the camera orbit, the
 * Play submenu, the About page and Exit. State is read through Game.Shows and through the lines
 * the engine writes to the screen, such as "Music plays X" and "shown X".
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Between them the six buttons that are all shown once the menu's intro is over.
	/// </summary>
	static readonly string[] Menu = { "PlayButton", "ObserveButton", "AboutButton", "ExitButton", "PlayTTTButton", "PlayRPSButton" };

	[Fact]
	public void MainMenuPlaysMusicShowsTheButtonsAndOrbitsWhileSheIdles()
	{
		Game game = new Game();
		// At 0.9 s the menu music has started but no button is shown yet. By 1.4 s all six buttons
		// are shown and the button sound has played.
		game.Run("wait 0.9");
		Assert.True(game.Said("Music plays MenuMusic"));
		Assert.DoesNotContain(Menu, game.Shows);
		SkinnedMeshRenderer face = game.Find("NekomimiGlados").GetComponent<SkinnedMeshRenderer>();
		game.Run("wait 0.2");
		// At 1.1 s blend shape 3 is weighted, and at 1.4 s the test expects it back to zero.
		Assert.NotEqual(0, face.GetBlendShapeWeight(3));
		game.Run("wait 0.3");
		Assert.All(Menu, name => Assert.True(game.Shows(name)));
		Assert.True(game.Said("Music plays GladosButtonSound"));
		GameObject her = game.Find("NekomimiGlados");
		Assert.Equal("IdleA", her.animation.playing);
		// The blink is over and the eye open again.
		Assert.Equal(0, face.GetBlendShapeWeight(3));
		Assert.NotEqual(0, face.GetBlendShapeWeight(8));
		OrbitCamera orbit = game.Find("OrbitCam").GetComponent<OrbitCamera>();
		Vector3 start = orbit.transform.position;
		game.Run("wait 4");
		// After four more seconds the orbit camera has turned on at least one axis and has moved.
		Assert.True(orbit.cameraRotSide != 0 || orbit.cameraRotUp != 0);
		Assert.NotEqual(start.ToString(), orbit.transform.position.ToString());
	}

	[Fact]
	public void PlayButtonTogglesTheGameChoiceAndEscapeTogglesBack()
	{
		Game game = new Game();
		// The 1.5 s wait lets the buttons appear before the click. Play swaps Observe, About and
		// Exit for the two game buttons, Escape swaps them back, and a second Play swaps them
		// again.
		game.Run("wait 1.5", "click PlayButton", "wait 0.5");
		Assert.False(game.Shows("ObserveButton") || game.Shows("AboutButton") || game.Shows("ExitButton"));
		Assert.True(game.Shows("PlayTTTButton") && game.Shows("PlayRPSButton"));
		game.Run("key Escape", "wait 0.5");
		Assert.True(game.Shows("ObserveButton") && game.Shows("AboutButton") && game.Shows("ExitButton"));
		Assert.False(game.Shows("PlayTTTButton") || game.Shows("PlayRPSButton"));
		game.Run("click PlayButton", "wait 0.5");
		Assert.True(game.Shows("PlayTTTButton") && !game.Shows("ObserveButton"));
	}

	[Fact]
	public void AboutShowsThePageAndEscapeBringsTheMenuBack()
	{
		Game game = new Game();
		game.Run("wait 1.5", "click AboutButton");
		Assert.DoesNotContain(Menu, game.Shows);
		Assert.True(game.Shows("AboutGUI") && game.Shows("Background"));
		game.Run("key Escape", "wait 0.5");
		Assert.False(game.Shows("AboutGUI") || game.Shows("Background"));
		Assert.All(Menu, name => Assert.True(game.Shows(name)));
		game.Run("key Escape", "wait 0.5");
		// Escape on the menu once About has closed does not show the menu again. "shown
		// PlayButton" appears only twice: once after the intro and once when About closes.
		Assert.Equal(2, game.Screen.ToString().Split('\n').Count(line => line.EndsWith("shown PlayButton")));
	}

	[Fact]
	public void ExitQuits()
	{
		Game game = new Game();
		game.Run("wait 1.5", "click ExitButton", "wait 1");
		// Exit both sets Engine.Quit and writes a "quit" line.
		Assert.True(Engine.Quit);
		Assert.True(game.Said("quit"));
	}
}
