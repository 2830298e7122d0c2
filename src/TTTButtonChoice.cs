/// <summary>
/// One TTTButton sits on each player board cell, and its Statuss flags mark which cell it is. A
/// click is accepted only when GladosRound and SelectionDisable are both false. It then shows the
/// player icon, records the cell in PlayerMoveStep's PlayerMove and UsedMove, calls PlayerMoving,
/// and disables the button so the cell can't be taken twice. GladosRoundExchange and
/// PlayerRoundExchange set GladosRound on every object tagged TTTPlayer, which locks or unlocks the
/// whole board at once.
/// </summary>
[System.Serializable]
public class Statuss
{
	public bool A1Button = false;
	public bool A2Button = false;
	public bool A3Button = false;
	public bool B1Button = false;
	public bool B2Button = false;
	public bool B3Button = false;
	public bool C1Button = false;
	public bool C2Button = false;
	public bool C3Button = false;
}
[System.Serializable]
public class TTTButton : UnityEngine.MonoBehaviour
{
	public TicTacToePlayerMove PlayerMoveStep;
	public MusicPlayer Music;
	public bool SelectionDisable = false;
	public bool GladosRound = false;
	public UnityEngine.GameObject IconPlayer;
	/// <summary>
	/// Only the first set flag in A1 to C3 order is used. If no flag is set, the icon still appears
	/// and the button is still disabled, but no move is recorded and no sound plays.
	/// </summary>
	public Statuss IconStatus;
	
	
	public virtual void OnMouseUp()
	{
		if (!GladosRound && !SelectionDisable)
		{
			IconPlayer.SetActive(true);
		
			/////////////////////// setting the Button number ///////////////////////////////
			if (IconStatus.A1Button)
			{
				PlayerMoveStep.PlayerMove.A1Button = true;
				PlayerMoveStep.UsedMove.A1Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
			else if (IconStatus.A2Button)
			{
				PlayerMoveStep.PlayerMove.A2Button = true;
				PlayerMoveStep.UsedMove.A2Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
			else if (IconStatus.A3Button)
			{
				PlayerMoveStep.PlayerMove.A3Button = true;
				PlayerMoveStep.UsedMove.A3Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
			else if (IconStatus.B1Button)
			{
				PlayerMoveStep.PlayerMove.B1Button = true;
				PlayerMoveStep.UsedMove.B1Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
			else if (IconStatus.B2Button)
			{
				PlayerMoveStep.PlayerMove.B2Button = true;
				PlayerMoveStep.UsedMove.B2Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
			else if (IconStatus.B3Button)
			{
				PlayerMoveStep.PlayerMove.B3Button = true;
				PlayerMoveStep.UsedMove.B3Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
			else if (IconStatus.C1Button)
			{
				PlayerMoveStep.PlayerMove.C1Button = true;
				PlayerMoveStep.UsedMove.C1Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
			else if (IconStatus.C2Button)
			{
				PlayerMoveStep.PlayerMove.C2Button = true;
				PlayerMoveStep.UsedMove.C2Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
			else if (IconStatus.C3Button)
			{
				PlayerMoveStep.PlayerMove.C3Button = true;
				PlayerMoveStep.UsedMove.C3Button = true;
				PlayerMoveStep.PlayerMoving();
				Music.pushbutton();
			}
		
			DisableMe();
		}
		
	}
	/// <summary>
	/// Blocks only this button; the board-wide lock uses GladosRound instead.
	/// </summary>
	public virtual void DisableMe()
	{
		SelectionDisable = true;
	}
	/// <summary>
	/// Only clears SelectionDisable; the player icon shown on click stays active.
	/// </summary>
	public virtual void EnableMe()
	{
		SelectionDisable = false;
	}
	
	public virtual void GladosRoundExchange()
	{
		
		// The tagged objects are looked up on every call, including this one, and each is expected
		// to carry a TTTButton.
		UnityEngine.GameObject[] ArrayOfButtons = UnityEngine.GameObject.FindGameObjectsWithTag("TTTPlayer");
		foreach (UnityEngine.GameObject SeeButton in ArrayOfButtons)
		{
			var Seen = (TTTButton)SeeButton.GetComponent("TTTButton");
			Seen.GladosRound = true;
		}
		return;
	}
	
	public virtual void PlayerRoundExchange()
	{
		
		// Mirrors GladosRoundExchange and clears the flag on every tagged button, so clicks are
		// accepted again on cells that aren't disabled.
		UnityEngine.GameObject[] ArrayOfButtons = UnityEngine.GameObject.FindGameObjectsWithTag("TTTPlayer");
		foreach (UnityEngine.GameObject SeeButton in ArrayOfButtons)
		{
			var Seen = (TTTButton)SeeButton.GetComponent("TTTButton");
			Seen.GladosRound = false;
		}
		return;
	}
	
	
	public virtual void Main()
	{
	}
}
