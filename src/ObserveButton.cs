/// <summary>
/// Clicking sets ObserveNow on the game manager's ObserveCode before calling Hide_n_active, which
/// does nothing unless that flag is already set.
/// </summary>
[System.Serializable]
public class ObserveButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject GameManager;
	public MusicPlayer Music;
	
	public virtual void OnMouseUp()
	{
		((ObserveCode)this.GameManager.GetComponent(typeof(ObserveCode))).ObserveNow = true;
		((ObserveCode)this.GameManager.GetComponent(typeof(ObserveCode))).Hide_n_active();
		Music.pushbutton();
		
	}
	public virtual void Main()
	{
	}
}
