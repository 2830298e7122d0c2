/*
 * Checks rock-paper-scissors against her: the match start, scoring, the pick window, replays, the
 * tie-break and Escape. Started opens the game from the menu. UntilTheIconsTakeAClick waits for
 * Rock's ButtonActive. AnswerHerHand waits until her animation names a hand and then clicks the
 * answer from a table. Her hands are the animation names Stone, Paper and Scissor, while the
 * player's buttons are Rock, Paper and Scissor.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RockPaperScissorsTests
{
	/// <summary>
	/// Each table maps her animation name to a player button: Beats wins, Same ties and Loses
	/// loses. Her "Stone" pairs with the "Rock" button.
	/// </summary>
	static readonly Dictionary<string, string> Beats = new Dictionary<string, string> { { "Stone", "Paper" }, { "Paper", "Scissor" }, { "Scissor", "Rock" } };
	static readonly Dictionary<string, string> Same = new Dictionary<string, string> { { "Stone", "Rock" }, { "Paper", "Paper" }, { "Scissor", "Scissor" } };
	static readonly Dictionary<string, string> Loses = new Dictionary<string, string> { { "Stone", "Scissor" }, { "Paper", "Rock" }, { "Scissor", "Paper" } };

	static Game Started()
	{
		Game game = new Game();
		// The 0.3 s wait lets PlayRPSButton appear after Play is clicked.
		game.Run("wait 1.5", "click PlayButton", "wait 0.3", "click PlayRPSButton");
		return game;
	}

	static void UntilTheIconsTakeAClick(Game game)
	{
		RPSButton rock = game.Find("Rock").GetComponent<RPSButton>();
		game.Until(() => rock.ButtonActive);
	}

	/// <summary>Lets the pick window pass, then answers her random hand with the hand that the table gives.</summary>
	static void AnswerHerHand(Game game, Dictionary<string, string> answer)
	{
		Animation her = game.Find("NekomimiGlados").animation;
		UntilTheIconsTakeAClick(game);
		// Once the icons are active her hand is known only when her animation becomes one of the
		// table's keys. A click before that is the early pick that the even rounds use.
		game.Until(() => answer.ContainsKey(her.playing));
		game.Run("click " + answer[her.playing]);
	}

	[Fact]
	public void AWholeMatchAgainstHerEndsOnTheResultScreenAndTheMenu()
	{
		Game game = Started();
		PlayRPS rps = game.Manager<PlayRPS>();
		Assert.True(game.Said("Music plays GameMusic"));
		Assert.False(game.Shows("PlayButton"));
		game.Run("wait 12");
		// Before the icons take clicks Scissor's alpha is 0.314. Once they do, Rock's alpha is
		// 0.502.
		Assert.Equal(0.314f, game.Find("Scissor").GetComponent<GUITexture>().color.a);
		Assert.Equal(new[] { "0", "0", "1" }, new[] { game.Text("RPSGladosScore"), game.Text("RPSPlayerScore"), game.Text("RPSRoundNum") });
		Assert.True(game.Said("shown Three") && game.Said("shown RPSGetReady") && game.Said("animates Arming"));
		UntilTheIconsTakeAClick(game);
		Assert.Equal(0.502f, game.Find("Rock").GetComponent<GUITexture>().color.a);
		for (int round = 1; round <= 15; round++)
		{
			// The player beats her random hand in odd rounds and picks too early, to be countered, in even ones.
			if (round % 2 == 1) AnswerHerHand(game, Beats);
			else { UntilTheIconsTakeAClick(game); game.Run("click Paper"); }
		}
		int glados = -1, player = -1;
		// The scores are read while RPSWin is shown, because they are back at 0 once the menu
		// returns, which is the second "MenuMusic" line.
		game.Until(() =>
		{
			if (game.Shows("RPSWin")) { glados = rps.GladosScore; player = rps.PlayerScore; }
			return game.Count("Music plays MenuMusic") == 2;
		});
		// Fifteen rounds give eight odd rounds won and seven even ones countered, so the final
		// score is her 7 to the player's 8.
		Assert.Equal(new[] { 7, 8 }, new[] { glados, player });
		Assert.True(game.Said("RPSPlayerScore text \"8\"") && game.Said("Music plays WinSound"));
		Assert.False(game.Said("shown RPSLose"));
		game.Run("wait 1");
		Assert.Equal(new[] { 0, 0, 1 }, new[] { rps.GladosScore, rps.PlayerScore, rps.RPSChoosen.Round });
		Assert.True(game.Shows("PlayButton") && game.Shows("ObserveButton"));
		Assert.False(game.Shows("Rock"));
	}

	[Fact]
	public void AgainstHerRandomHandTheWinningHandScoresTheLosingOneLosesAndTheSameReplays()
	{
		// Each answer gets a fresh game. A win gives the player 1 point and round 2. A loss gives
		// her 1 point and round 2. A tie scores nothing, keeps round 1, shows RPSAgain, and six
		// seconds later the round label still reads "1".
		foreach (var answer in new[] { Beats, Loses, Same })
		{
			Game game = Started();
			PlayRPS rps = game.Manager<PlayRPS>();
			AnswerHerHand(game, answer);
			game.Run("wait 2");
			Assert.Equal(answer == Beats ? 1 : 0, rps.PlayerScore);
			Assert.Equal(answer == Loses ? 1 : 0, rps.GladosScore);
			Assert.Equal(answer == Same ? 1 : 2, rps.RPSChoosen.Round);
			Assert.Equal(answer == Same, game.Said("shown RPSAgain"));
			game.Run("wait 6");
			Assert.Equal(answer == Same ? "1" : "2", game.Text("RPSRoundNum"));
		}
	}

	[Fact]
	public void APickInsideTheWindowIsCounteredAndSheScores()
	{
		Game game = Started();
		PlayRPS rps = game.Manager<PlayRPS>();
		UntilTheIconsTakeAClick(game);
		// Only the first click counts. Rock's alpha goes to 0.314 and she shows Paper, which beats
		// Rock and not Scissor, so she scores and the round moves to 2.
		game.Run("click Rock", "click Scissor");
		Assert.Equal(0.314f, game.Find("Rock").GetComponent<GUITexture>().color.a);
		game.Run("wait 2.1");
		Assert.Equal("Paper", game.Find("NekomimiGlados").animation.playing);
		game.Run("wait 2");
		Assert.Equal(new[] { 1, 0, 2 }, new[] { rps.GladosScore, rps.PlayerScore, rps.RPSChoosen.Round });
		Assert.True(game.Said("Music plays LostEffect"));
	}

	[Fact]
	public void NoPickReplaysTheRoundWithoutTouchingScoreOrRound()
	{
		Game game = Started();
		PlayRPS rps = game.Manager<PlayRPS>();
		UntilTheIconsTakeAClick(game);
		// Four seconds with no pick show RPSAgain and leave the scores and round as they were.
		// When the icons become active again RPSAgain is hidden and Paper is back at 0.502.
		game.Run("wait 4");
		Assert.True(game.Shows("RPSAgain"));
		Assert.Equal(new[] { 0, 0, 1 }, new[] { rps.GladosScore, rps.PlayerScore, rps.RPSChoosen.Round });
		UntilTheIconsTakeAClick(game);
		Assert.False(game.Shows("RPSAgain"));
		Assert.Equal(0.502f, game.Find("Paper").GetComponent<GUITexture>().color.a);
	}

	[Fact]
	public void ATieOnScoreAtTheEndPlaysAnotherRound()
	{
		Game game = Started();
		PlayRPS rps = game.Manager<PlayRPS>();
		// With the match cut to two rounds, one win and one loss leave it at 1 to 1. RPSFinal0
		// then shows with no result, and one more round decides it, here 2 to 1 for her.
		rps.RPSChoosen.MaximumRound = 2;
		AnswerHerHand(game, Beats);
		AnswerHerHand(game, Loses);
		game.Until(() => game.Shows("RPSFinal0"));
		Assert.Equal(new[] { 1, 1 }, new[] { rps.GladosScore, rps.PlayerScore });
		Assert.False(game.Shows("RPSWin") || game.Shows("RPSLose"));
		AnswerHerHand(game, Loses);
		game.Until(() => game.Shows("RPSLose"));
		Assert.Equal(new[] { 2, 1 }, new[] { rps.GladosScore, rps.PlayerScore });
		Assert.True(game.Said("Music plays LostSound"));
	}

	[Fact]
	public void EscapeDuringTheMatchReloadsTheScene()
	{
		Game game = Started();
		UntilTheIconsTakeAClick(game);
		// Escape reloads level 0: a second "level 0 loaded" line appears, the icons are gone and
		// the menu is back.
		game.Run("key Escape", "wait 1.5");
		Assert.Equal(2, game.Count("level 0 loaded"));
		Assert.False(game.Shows("Rock"));
		Assert.True(game.Shows("PlayButton") && game.Shows("AboutButton"));
	}
}
