/*
 * Judges a tic-tac-toe round by reading three StatusGP grids: PlayerMove for the player's cells,
 * GladosMove for the AI's cells, and UsedMove for every occupied cell. The win checks test the
 * eight lines in a fixed order. On a match they light the WinnerStrip entry, tell the AI who won
 * and start its reaction coroutine. The draw check fires only when all nine cells are used. Each
 * outcome arms the private safety flag, and Exchange consumes it, so one outcome allows one turn
 * change. CleanUp clears every grid, icon and strip for the next round.
 */
using System;
using UnityEngine;

[Serializable]
public class TTTWinnerCheck : MonoBehaviour
{
	/// <summary>
	/// PlayerMoveStep supplies both the player's own cells (PlayerMove) and the shared
	/// occupied-cell grid (UsedMove), and CleanUp resets both.
	/// </summary>
	public TicTacToePlayerMove PlayerMoveStep;
	public TicTacToeGladosMove GladosTTTAI;
	/// <summary>
	/// Used only by CleanUp, which clears its IconStatus grid and calls LiteDownButton.
	/// </summary>
	public TTTButtonGlados GladosButton;

	/// <summary>
	/// Needs all nine UsedMove flags set and ignores lines entirely, so a full board that also
	/// holds a winning line still reaches Draw whenever this is called.
	/// </summary>
	public virtual void CheckDraw()
	{
		if (PlayerMoveStep.UsedMove.A1Button && PlayerMoveStep.UsedMove.A2Button && PlayerMoveStep.UsedMove.A3Button &&
		    PlayerMoveStep.UsedMove.B1Button && PlayerMoveStep.UsedMove.B2Button && PlayerMoveStep.UsedMove.B3Button &&
		    PlayerMoveStep.UsedMove.C1Button && PlayerMoveStep.UsedMove.C2Button && PlayerMoveStep.UsedMove.C3Button)
		{
			Draw();
		}
	}

	public virtual void CheckPlayerWinning()
	{
		if (PlayerMoveStep.PlayerMove.A1Button && PlayerMoveStep.PlayerMove.A2Button && PlayerMoveStep.PlayerMove.A3Button)
		{
			WinnerStrip[3].SetActive(true);
			GladosTTTAI.PlayerIsTheWinner();
			PlayerWin();
		}
		else
		{
			if (PlayerMoveStep.PlayerMove.B1Button && PlayerMoveStep.PlayerMove.B2Button && PlayerMoveStep.PlayerMove.B3Button)
			{
				WinnerStrip[4].SetActive(true);
				GladosTTTAI.PlayerIsTheWinner();
				PlayerWin();
			}
			else
			{
				if (PlayerMoveStep.PlayerMove.C1Button && PlayerMoveStep.PlayerMove.C2Button && PlayerMoveStep.PlayerMove.C3Button)
				{
					WinnerStrip[5].SetActive(true);
					GladosTTTAI.PlayerIsTheWinner();
					PlayerWin();
				}
				else
				{
					if (PlayerMoveStep.PlayerMove.A1Button && PlayerMoveStep.PlayerMove.B2Button && PlayerMoveStep.PlayerMove.C3Button)
					{
						WinnerStrip[7].SetActive(true);
						GladosTTTAI.PlayerIsTheWinner();
						PlayerWin();
					}
					else
					{
						if (PlayerMoveStep.PlayerMove.A3Button && PlayerMoveStep.PlayerMove.B2Button && PlayerMoveStep.PlayerMove.C1Button)
						{
							WinnerStrip[6].SetActive(true);
							GladosTTTAI.PlayerIsTheWinner();
							PlayerWin();
						}
						else
						{
							if (PlayerMoveStep.PlayerMove.A1Button && PlayerMoveStep.PlayerMove.B1Button && PlayerMoveStep.PlayerMove.C1Button)
							{
								WinnerStrip[0].SetActive(true);
								GladosTTTAI.PlayerIsTheWinner();
								PlayerWin();
							}
							else
							{
								if (PlayerMoveStep.PlayerMove.A2Button && PlayerMoveStep.PlayerMove.B2Button && PlayerMoveStep.PlayerMove.C2Button)
								{
									WinnerStrip[1].SetActive(true);
									GladosTTTAI.PlayerIsTheWinner();
									PlayerWin();
								}
								else
								{
									if (PlayerMoveStep.PlayerMove.A3Button && PlayerMoveStep.PlayerMove.B3Button && PlayerMoveStep.PlayerMove.C3Button)
									{
										WinnerStrip[2].SetActive(true);
										GladosTTTAI.PlayerIsTheWinner();
										PlayerWin();
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Mirrors CheckPlayerWinning with the same line order and strip indices, but reads GladosMove
	/// and ends in GladosIsTheWinner plus GladosWin.
	/// </summary>
	public virtual void CheckGladosWinning()
	{
		if (GladosTTTAI.GladosMove.A1Button && GladosTTTAI.GladosMove.A2Button && GladosTTTAI.GladosMove.A3Button)
		{
			WinnerStrip[3].SetActive(true);
			GladosTTTAI.GladosIsTheWinner();
			GladosWin();
		}
		else
		{
			if (GladosTTTAI.GladosMove.B1Button && GladosTTTAI.GladosMove.B2Button && GladosTTTAI.GladosMove.B3Button)
			{
				WinnerStrip[4].SetActive(true);
				GladosTTTAI.GladosIsTheWinner();
				GladosWin();
			}
			else
			{
				if (GladosTTTAI.GladosMove.C1Button && GladosTTTAI.GladosMove.C2Button && GladosTTTAI.GladosMove.C3Button)
				{
					WinnerStrip[5].SetActive(true);
					GladosTTTAI.GladosIsTheWinner();
					GladosWin();
				}
				else
				{
					if (GladosTTTAI.GladosMove.A1Button && GladosTTTAI.GladosMove.B2Button && GladosTTTAI.GladosMove.C3Button)
					{
						WinnerStrip[7].SetActive(true);
						GladosTTTAI.GladosIsTheWinner();
						GladosWin();
					}
					else
					{
						if (GladosTTTAI.GladosMove.A3Button && GladosTTTAI.GladosMove.B2Button && GladosTTTAI.GladosMove.C1Button)
						{
							WinnerStrip[6].SetActive(true);
							GladosTTTAI.GladosIsTheWinner();
							GladosWin();
						}
						else
						{
							if (GladosTTTAI.GladosMove.A1Button && GladosTTTAI.GladosMove.B1Button && GladosTTTAI.GladosMove.C1Button)
							{
								WinnerStrip[0].SetActive(true);
								GladosTTTAI.GladosIsTheWinner();
								GladosWin();
							}
							else
							{
								if (GladosTTTAI.GladosMove.A2Button && GladosTTTAI.GladosMove.B2Button && GladosTTTAI.GladosMove.C2Button)
								{
									WinnerStrip[1].SetActive(true);
									GladosTTTAI.GladosIsTheWinner();
									GladosWin();
								}
								else
								{
									if (GladosTTTAI.GladosMove.A3Button && GladosTTTAI.GladosMove.B3Button && GladosTTTAI.GladosMove.C3Button)
									{
										WinnerStrip[2].SetActive(true);
										GladosTTTAI.GladosIsTheWinner();
										GladosWin();
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// With Mai false, the next accepted Exchange toggles it to true and starts Glados's turn.
	/// </summary>
	public virtual void MaiRevert()
	{
		Mai = false;
	}

	/// <summary>
	/// Runs at most once per outcome, because Draw, PlayerWin and GladosWin set safety and this
	/// clears it. Repeated calls do nothing until the next outcome. Each accepted call flips Mai.
	/// When Mai becomes true, every TTTPlayer-tagged object is enabled and switched to Glados's
	/// round before GladosTurn starts. When it becomes false, PlayerTurn starts and the buttons are
	/// left untouched.
	/// </summary>
	public virtual void Exchange()
	{
		if (safety)
		{
			safety = false;
			Mai = !Mai;
			if (Mai)
			{
				GameObject[] TTTPlayers = GameObject.FindGameObjectsWithTag("TTTPlayer");
				TTTButton TTTB;
				foreach (GameObject T in TTTPlayers)
				{
					// Every object tagged TTTPlayer must carry a TTTButton component, since the
					// cast result is used straight away.
					TTTB = T.GetComponent("TTTButton") as TTTButton;
					TTTB.EnableMe();
					TTTB.GladosRoundExchange();
				}
				StartCoroutine(GladosTTTAI.GladosTurn());
			}
			else
			{
				StartCoroutine(GladosTTTAI.PlayerTurn());
			}
		}
	}

	/// <summary>
	/// Does the same button sweep as Exchange but switches buttons to the player's round. It
	/// ignores safety and starts no coroutine.
	/// </summary>
	public virtual void ExchangeToPlayer()
	{
		GameObject[] TTTPlayers = GameObject.FindGameObjectsWithTag("TTTPlayer");
		TTTButton TTTB;
		foreach (GameObject T in TTTPlayers)
		{
			TTTB = T.GetComponent("TTTButton") as TTTButton;
			TTTB.EnableMe();
			TTTB.PlayerRoundExchange();
		}
	}

	/// <summary>
	/// Each outcome handler arms safety before starting its AI reaction coroutine, which opens the
	/// way for one later Exchange.
	/// </summary>
	public virtual void Draw()
	{
		safety = true;
		StartCoroutine(GladosTTTAI.GladosRandomDraw());
	}

	public virtual void PlayerWin()
	{
		safety = true;
		StartCoroutine(GladosTTTAI.GladosRandomLosing());
	}

	public virtual void GladosWin()
	{
		safety = true;
		StartCoroutine(GladosTTTAI.GladosRandomWinning());
	}

	/// <summary>
	/// Leaves no stale cell to count toward a line or the draw test. Mai and safety are not reset,
	/// so the turn alternation carries across rounds.
	/// </summary>
	public virtual void CleanUp()
	{
		PlayerMoveStep.PlayerMove.A1Button = false;
		PlayerMoveStep.PlayerMove.A2Button = false;
		PlayerMoveStep.PlayerMove.A3Button = false;
		PlayerMoveStep.PlayerMove.B1Button = false;
		PlayerMoveStep.PlayerMove.B2Button = false;
		PlayerMoveStep.PlayerMove.B3Button = false;
		PlayerMoveStep.PlayerMove.C1Button = false;
		PlayerMoveStep.PlayerMove.C2Button = false;
		PlayerMoveStep.PlayerMove.C3Button = false;
		PlayerMoveStep.UsedMove.A1Button = false;
		PlayerMoveStep.UsedMove.A2Button = false;
		PlayerMoveStep.UsedMove.A3Button = false;
		PlayerMoveStep.UsedMove.B1Button = false;
		PlayerMoveStep.UsedMove.B2Button = false;
		PlayerMoveStep.UsedMove.B3Button = false;
		PlayerMoveStep.UsedMove.C1Button = false;
		PlayerMoveStep.UsedMove.C2Button = false;
		PlayerMoveStep.UsedMove.C3Button = false;
		GladosTTTAI.GladosMove.A1Button = false;
		GladosTTTAI.GladosMove.A2Button = false;
		GladosTTTAI.GladosMove.A3Button = false;
		GladosTTTAI.GladosMove.B1Button = false;
		GladosTTTAI.GladosMove.B2Button = false;
		GladosTTTAI.GladosMove.B3Button = false;
		GladosTTTAI.GladosMove.C1Button = false;
		GladosTTTAI.GladosMove.C2Button = false;
		GladosTTTAI.GladosMove.C3Button = false;
		GladosButton.IconStatus.A1Button = false;
		GladosButton.IconStatus.A2Button = false;
		GladosButton.IconStatus.A3Button = false;
		GladosButton.IconStatus.B1Button = false;
		GladosButton.IconStatus.B2Button = false;
		GladosButton.IconStatus.B3Button = false;
		GladosButton.IconStatus.C1Button = false;
		GladosButton.IconStatus.C2Button = false;
		GladosButton.IconStatus.C3Button = false;
		GladosButton.LiteDownButton();
		foreach (GameObject icon in PlayerIcons) icon.SetActive(false);
		foreach (GameObject strip in WinnerStrip) strip.SetActive(false);
	}

	public virtual void Main()
	{
	}

	public GameObject[] WinnerStrip;
	/// <summary>
	/// CleanUp hides every entry, so each element must be assigned.
	/// </summary>
	public GameObject[] PlayerIcons;
	/// <summary>
	/// Flipped by each accepted Exchange. True means the last exchange started Glados's turn.
	/// </summary>
	private bool Mai;
	/// <summary>
	/// One-shot gate set by an outcome handler and cleared by Exchange.
	/// </summary>
	private bool safety;
}
