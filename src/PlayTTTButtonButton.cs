/// <summary>
/// Clicking resets the observe camera, calls StartAO on the game manager's TicTacToeGladosMove,
/// switches to game music and plays the button sound.
/// </summary>
[System.Serializable]
public class PlayTTTButtonButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject GameManager;
	public MusicPlayer Music;
	
	public virtual void OnMouseUp()
	{
		((ObserveCode)this.GameManager.GetComponent(typeof(ObserveCode))).resetcam();
		((TicTacToeGladosMove)this.GameManager.GetComponent(typeof(TicTacToeGladosMove))).StartAO();
		Music.Play_game_music();
		Music.pushbutton();
		
	}
	public virtual void Main()
	{
	}
}
