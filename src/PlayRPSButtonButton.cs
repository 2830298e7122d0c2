/// <summary>
/// Clicking resets the observe camera, calls StartAO on the game manager's PlayRPS, switches to
/// game music and plays the button sound.
/// </summary>
[System.Serializable]
public class PlayRPSButtonButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject GameManager;
	public MusicPlayer Music;
	
	public virtual void OnMouseUp()
	{
		((ObserveCode)this.GameManager.GetComponent(typeof(ObserveCode))).resetcam();
		((PlayRPS)this.GameManager.GetComponent(typeof(PlayRPS))).StartAO();
		Music.Play_game_music();
		Music.pushbutton();
		
	}
	public virtual void Main()
	{
	}
}
