/*
 * Hands a tic-tac-toe turn from the player to the AI opponent. PlayerMoving bumps the AI's round
 * counter, tells each active object tagged TTTPlayer that the round changed, then starts the AI's
 * move coroutine. StatusP and StatusPU each hold one flag per cell of the 3x3 board.
 */
using UnityEngine;

/// Script for Tic Tac Toe logic
/*
 * 		1	|	2	|	3
 * 		4	|	5	|	6
 * 		7	|	8	|	9
 * */


[System.Serializable]
public class StatusPU {
	public bool A1Button;
	public bool A2Button;
	public bool A3Button;
	public bool B1Button;
	public bool B2Button;
	public bool B3Button;
	public bool C1Button;
	public bool C2Button;
	public bool C3Button;
}
[System.Serializable]
public class StatusP {
	public bool A1Button;
	public bool A2Button;
	public bool A3Button;
	public bool B1Button;
	public bool B2Button;
	public bool B3Button;
	public bool C1Button;
	public bool C2Button;
	public bool C3Button;
}
[System.Serializable]
public class TicTacToePlayerMove : MonoBehaviour {
	public TicTacToeGladosMove GladosTTTAI;
	// === Array status check
	public StatusP PlayerMove;
	public StatusPU UsedMove;
	public TTTButton[] PlayerButton;

	public virtual void PlayerMoving () {
		GladosTTTAI.Round = GladosTTTAI.Round + 1;
		// ================= HAND THE ROUND OVER ON ALL THE BUTTONS
		GameObject[] TTTPlayers = GameObject.FindGameObjectsWithTag("TTTPlayer");
		foreach (GameObject cell in TTTPlayers)
		{
			// An object tagged TTTPlayer but lacking a TTTButton gives null here, and the call
			// below then throws.
			TTTButton button = (TTTButton)cell.GetComponent("TTTButton");
			button.GladosRoundExchange();
		}
			
		// ================== GLADOS
		StartCoroutine ( GladosTTTAI.GladosMoving ());
	}
}
