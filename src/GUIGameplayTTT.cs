/*
 * Serializable bundle of board, result, score, round and turn-arrow display objects, assigned
 * through the Unity inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIGameplayTTT
{
	public GameObject TicTacToeBoard;
	public GameObject Win;
	public GameObject Lose;
	public GameObject ScoreBoard;
	public GameObject GladosScoreText;
	public GameObject PlayerScoreText;
	public GameObject RoundText;
	public GameObject RoundNumText;
	public GameObject[] ArrowWhoseTurn;
}
