/// <summary>
/// Clicking marks the game manager's Aboutpage as open, shows the About screen, and plays the
/// button sound.
/// </summary>
[System.Serializable]
public class AboutButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject GameManager;
	public MusicPlayer Music;
	
	public virtual void OnMouseUp()
	{
		((Aboutpage)this.GameManager.GetComponent(typeof(Aboutpage))).AboutNow = true;
		((Aboutpage)this.GameManager.GetComponent(typeof(Aboutpage))).ShowAbout();
		Music.pushbutton();
		
	}
	public virtual void Main()
	{
	}
}
