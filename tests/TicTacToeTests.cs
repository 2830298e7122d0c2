/*
 * Checks tic-tac-toe: a whole match, her choice of move, every winning line with its strip, a
 * draw, the starter alternating, her random opening, Escape, and clicks on used cells. Several
 * tests set cell flags such as A1Button directly on GladosMove, PlayerMove and UsedMove and then
 * call the check methods instead of clicking. Started opens the game from the menu and waits out
 * its 13-second intro.
 */
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;
using System.Linq;
using UnityEngine;
using Xunit;

public class TicTacToeTests
{
	static Game Started()
	{
		Game game = new Game();
		// After the 13 s wait the board and the player arrow are shown, so a test can start
		// playing at once.
		game.Run("wait 1.5", "click PlayButton", "wait 0.3", "click PlayTTTButton", "wait 13");
		return game;
	}

	[Fact]
	public void AWholeMatchAgainstHerEndsOnTheResultScreenAndTheMenu()
	{
		Game game = Started();
		TicTacToeGladosMove ttt = game.Manager<TicTacToeGladosMove>();
		Assert.True(game.Said("Music plays GameMusic"));
		Assert.False(game.Shows("PlayButton"));
		Assert.True(game.Shows("TicTacToeBoard") && game.Shows("PlayerArrow"));
		Assert.Equal(new[] { "0", "0", "1" }, new[] { game.Text("TTTGladosScore"), game.Text("TTTPlayerScore"), game.Text("TTTRoundNum") });
		Assert.True(game.Said("shown TTTYouStartFirst"));
		int glados = -1, player = -1, turn = -1;
		// The player always clicks the first free cell. Scores are read while TTTWin or TTTLose is
		// shown, because they reset once the menu music plays a second time.
		game.PlayTicTacToeUntil(() =>
		{
			if (game.Shows("TTTWin") || game.Shows("TTTLose")) { glados = ttt.GladosScore; player = ttt.PlayerScore; turn = ttt.Turn; }
			return game.Count("Music plays MenuMusic") == 2;
		});
		// The match ends with Turn at 11. The two scores plus the "hidden TTTDraw" lines add up to
		// 10 games, and with first-free-cell play she comes out ahead.
		Assert.Equal(11, turn);
		Assert.Equal(10, glados + player + game.Count("hidden TTTDraw0") + game.Count("hidden TTTDraw1")
			+ game.Count("hidden TTTDraw2") + game.Count("hidden TTTDraw3"));
		Assert.True(glados > player);
		Assert.True(game.Said("shown TTTLose") && game.Said("Music plays LostSound"));
		Assert.True(game.Said("TTTGladosScore text \"" + glados + "\""));
		game.Run("wait 1");
		Assert.Equal(new[] { 0, 0, 1 }, new[] { ttt.GladosScore, ttt.PlayerScore, ttt.Turn });
		Assert.True(game.Shows("PlayButton") && game.Shows("ObserveButton"));
		Assert.False(game.Shows("TicTacToeBoard"));
	}

	[Fact]
	public void SheTakesHerWinningCellRatherThanBlockAndBlocksOtherwise()
	{
		Game game = Started();
		TicTacToeGladosMove ttt = game.Manager<TicTacToeGladosMove>();
		TicTacToePlayerMove board = game.Manager<TicTacToePlayerMove>();
		// She holds A1 and A2 and the player holds B1 and B2, so both have a line to complete. She
		// takes A3 and wins on Strip3, the A1 to A3 line in Lines, and leaves B3 open.
		ttt.GladosMove.A1Button = ttt.GladosMove.A2Button = board.UsedMove.A1Button = board.UsedMove.A2Button = true;
		board.PlayerMove.B1Button = board.PlayerMove.B2Button = board.UsedMove.B1Button = board.UsedMove.B2Button = true;
		ttt.CheckWinning();
		game.Run("wait 4");
		Assert.True(ttt.GladosMove.A3Button && game.Shows("GladosA3") && game.Shows("Strip3"));
		Assert.False(ttt.GladosMove.B3Button);

		game = Started();
		ttt = game.Manager<TicTacToeGladosMove>();
		board = game.Manager<TicTacToePlayerMove>();
		// She holds only C2 while the player holds A3 and C3, so she blocks at B3.
		ttt.GladosMove.C2Button = board.UsedMove.C2Button = true;
		board.PlayerMove.A3Button = board.PlayerMove.C3Button = board.UsedMove.A3Button = board.UsedMove.C3Button = true;
		ttt.CheckWinning();
		game.Run("wait 3");
		Assert.True(ttt.GladosMove.B3Button && game.Shows("GladosB3"));
	}

	// Strip indices as CheckPlayerWinning's comment lists them: the columns, the rows, then the diagonals.
	static readonly string[][] Lines = { new[] { "A1", "B1", "C1" }, new[] { "A2", "B2", "C2" }, new[] { "A3", "B3", "C3" },
		new[] { "A1", "A2", "A3" }, new[] { "B1", "B2", "B3" }, new[] { "C1", "C2", "C3" }, new[] { "A3", "B2", "C1" }, new[] { "A1", "B2", "C3" } };

	[Fact]
	public void EveryLineOfEitherSideShowsItsStripAndHerReaction()
	{
		for (int strip = 0; strip < Lines.Length; strip++)
			foreach (bool hers in new[] { true, false })
			{
				Game game = Started();
				TicTacToeGladosMove ttt = game.Manager<TicTacToeGladosMove>();
				TTTWinnerCheck check = game.Manager<TTTWinnerCheck>();
				// The marks are typed as object so that the same reflection call can set a cell
				// field on either her marks or the player's.
				object marks = hers ? (object)ttt.GladosMove : game.Manager<TicTacToePlayerMove>().PlayerMove;
				foreach (string cell in Lines[strip]) marks.GetType().GetField(cell + "Button").SetValue(marks, true);
				if (hers) check.CheckGladosWinning(); else check.CheckPlayerWinning();
				// Exactly one strip is shown, the one whose index matches the line. Three seconds
				// later the side that made the line has 1 point and the other 0.
				Assert.Equal(new[] { "Strip" + strip }, Enumerable.Range(0, 8).Select(i => "Strip" + i).Where(game.Shows));
				Assert.True(game.Said(hers ? "Music plays LostEffect" : "Music plays WinEffect"));
				game.Run("wait 3");
				Assert.Equal(hers ? 1 : 0, ttt.GladosScore);
				Assert.Equal(hers ? 0 : 1, ttt.PlayerScore);
			}
	}

	[Fact]
	public void AFullBoardWithoutALineIsADraw()
	{
		Game game = Started();
		TicTacToeGladosMove ttt = game.Manager<TicTacToeGladosMove>();
		TicTacToePlayerMove board = game.Manager<TicTacToePlayerMove>();
		// Her five cells and the player's four (A2, B2, B3, C1) fill the board with no line of
		// three for either side.
		string[] hers = { "A1", "A3", "B1", "C2", "C3" };
		foreach (string cell in MainScene.Cells)
		{
			typeof(StatusPU).GetField(cell + "Button").SetValue(board.UsedMove, true);
			if (hers.Contains(cell)) typeof(StatusGP).GetField(cell + "Button").SetValue(ttt.GladosMove, true);
			else typeof(StatusP).GetField(cell + "Button").SetValue(board.PlayerMove, true);
		}
		// Neither win check finds a line, so CheckDraw shows one of TTTDraw0 to TTTDraw3. After
		// that Turn is 2, nobody has scored and no strip is shown.
		game.Manager<TTTWinnerCheck>().CheckPlayerWinning();
		game.Manager<TTTWinnerCheck>().CheckGladosWinning();
		game.Manager<TTTWinnerCheck>().CheckDraw();
		game.Run("wait 2");
		Assert.Contains(Enumerable.Range(0, 4), i => game.Shows("TTTDraw" + i));
		Assert.Equal(2, ttt.Turn);
		Assert.Equal(0, ttt.GladosScore + ttt.PlayerScore);
		Assert.DoesNotContain(Enumerable.Range(0, 8), i => game.Shows("Strip" + i));
	}

	[Fact]
	public void TheStarterAlternatesBetweenGames()
	{
		Game game = Started();
		TicTacToeGladosMove ttt = game.Manager<TicTacToeGladosMove>();
		foreach (string opener in new[] { "Glados", "Player" })
		{
			// Each pass plays until Turn moves on, then marks the screen length so that only later
			// output is searched. The first icon shown after the mark tells who opened, and
			// GladosArrow is shown only when she opens. The player opens the first game, so she
			// opens the second and the player the third.
			int next = ttt.Turn + 1;
			game.PlayTicTacToeUntil(() => ttt.Turn == next);
			int mark = game.Screen.ToString().Length;
			Func<string> firstIcon = () => Regex.Match(game.Screen.ToString().Substring(mark), "shown (Player|Glados)[ABC][123]").Groups[1].Value;
			game.PlayTicTacToeUntil(() => firstIcon() != "");
			Assert.Equal(opener, firstIcon());
			Assert.Equal(opener == "Glados", game.Screen.ToString().Substring(mark).Contains("shown GladosArrow"));
		}
	}

	[Fact]
	public void HerOpeningMoveCanBeAnyCellC3Included()
	{
		Game game = Started();
		TicTacToeGladosMove ttt = game.Manager<TicTacToeGladosMove>();
		HashSet<string> opened = new HashSet<string>();
		// Each try clears the board, sets Round back to 1 and starts her move directly. Within 100
		// tries all nine cells must have been her opening at least once.
		for (int tries = 0; tries < 100 && opened.Count < 9; tries++)
		{
			game.Manager<TTTWinnerCheck>().CleanUp();
			ttt.Round = 1;
			ttt.StartCoroutine(ttt.GladosMoving());
			game.Run("wait 3.5");
			opened.UnionWith(MainScene.Cells.Where(cell => game.Shows("Glados" + cell)));
		}
		Assert.Equal(9, opened.Count);
	}

	[Fact]
	public void EscapeDuringTheMatchReloadsTheScene()
	{
		Game game = Started();
		// Escape reloads level 0 and brings back the menu in place of the board.
		game.Run("key Escape", "wait 1.5");
		Assert.Equal(2, game.Count("level 0 loaded"));
		Assert.False(game.Shows("TicTacToeBoard"));
		Assert.True(game.Shows("PlayButton") && game.Shows("AboutButton"));
	}

	[Fact]
	public void AUsedCellTakesNoClick()
	{
		Game game = Started();
		TicTacToeGladosMove ttt = game.Manager<TicTacToeGladosMove>();
		// Clicking B2 advances Round to 2, and clicking B2 again a second later leaves it at 2.
		// After her move, clicks on B2 and on her cell leave Round at 3.
		game.Run("click B2");
		Assert.Equal(2, ttt.Round);
		game.Run("wait 1", "click B2");
		Assert.Equal(2, ttt.Round);
		game.Run("wait 5");
		string taken = MainScene.Cells.First(cell => game.Shows("Glados" + cell));
		game.Run("click B2", "click " + taken);
		Assert.Equal(3, ttt.Round);
		// One sound for PlayTTTButton, one for the first click on B2.
		Assert.Equal(2, game.Count("Music plays ButtonSound"));
	}
}
