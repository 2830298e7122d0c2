/// <summary>
/// Serializable groups of scene objects and round state for the PlayRPS game: the speech bubble
/// objects, the gameplay GUI objects, and the chosen moves with the round count.
/// </summary>
[System.Serializable]
public class Bubble
{
	public UnityEngine.GameObject[] Letstart;
	public UnityEngine.GameObject[] Makebet;
	public UnityEngine.GameObject[] Winning;
	public UnityEngine.GameObject[] WinningTaunt;
	public UnityEngine.GameObject[] Losing;
	public UnityEngine.GameObject[] LosingTaunt;
	public UnityEngine.GameObject[] FinalAppearance;
	public UnityEngine.GameObject RPSBanner;
	public UnityEngine.GameObject GetReady;
	public UnityEngine.GameObject Againrepeat;
}
[System.Serializable]
public class GUIGameplay
{
	public UnityEngine.GameObject Rock;
	public UnityEngine.GameObject Paper;
	public UnityEngine.GameObject Scissor;
	public UnityEngine.GameObject One;
	public UnityEngine.GameObject Two;
	public UnityEngine.GameObject Three;
	public UnityEngine.GameObject Win;
	public UnityEngine.GameObject Lose;
	public UnityEngine.GameObject ScoreBoard;
	public UnityEngine.GameObject GladosScoreText;
	public UnityEngine.GameObject PlayerScoreText;
	public UnityEngine.GameObject RoundText;
	public UnityEngine.GameObject RoundNumText;
}
[System.Serializable]
public class RPSChoose
{
	/// <summary>
	/// Each new record starts at round 1, with at most 15 rounds.
	/// </summary>
	public RPSChoose()
	{
		MaximumRound = 15;
		Round = 1;
	}
	
	/// <summary>
	/// RPSButton sets the play flags when a choice is clicked; all six flags start false.
	/// </summary>
	public bool gladrock = false;
	public bool gladpaper = false;
	public bool gladscissor = false;
	public bool playrock = false;
	public bool playpaper = false;
	public bool playscissor = false;
	public int MaximumRound;
	public int Round;
}
