/*
 * Serializable holder of scene object references, grouped as arrays per game moment and as single
 * objects, so the Unity inspector can assign them.
 */
using System;
using UnityEngine;

[Serializable]
public class BubbleTTT
{
	public GameObject[] Letstart;
	public GameObject[] GladosTurn;
	public GameObject[] PlayerTurn;
	public GameObject[] Winning;
	public GameObject[] WinningTaunt;
	public GameObject[] Losing;
	public GameObject[] LosingTaunt;
	public GameObject[] DrawTurn;
	public GameObject[] FinalAppearance;
	public GameObject[] Makebet;
	public GameObject TTTBanner;
	public GameObject GetReady;
	public GameObject YouStartFirst;
}
