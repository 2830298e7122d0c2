/// <summary>
/// Each instance is one choice button, and its Rock, Paper or Scissor flag picks the choice it
/// reports. A click while ButtonActive sets the matching play flag on PlayRPS's RPSChoosen, has
/// PlayRPS deactivate the buttons, and makes this button inactive.
/// </summary>
[System.Serializable]
public class RPSButton : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject GameManager;
	public MusicPlayer Music;
	public bool ButtonActive = false;
	public bool Rock = false;
	public bool Paper = false;
	public bool Scissor = false;
	
	
	public virtual void OnMouseUp()
	{
		if (ButtonActive) 
		{
			if (Rock)
			{
				((PlayRPS)this.GameManager.GetComponent(typeof(PlayRPS))).RPSChoosen.playrock = true;
				((PlayRPS)this.GameManager.GetComponent(typeof(PlayRPS))).DeactivateRPSBut();
				ButtonActive = false;
			}
			
			else if(Paper)
			{
				((PlayRPS)this.GameManager.GetComponent(typeof(PlayRPS))).RPSChoosen.playpaper = true;
				((PlayRPS)this.GameManager.GetComponent(typeof(PlayRPS))).DeactivateRPSBut();
				ButtonActive = false;
			}
			else if(Scissor)
			{
				((PlayRPS)this.GameManager.GetComponent(typeof(PlayRPS))).RPSChoosen.playscissor = true;
				((PlayRPS)this.GameManager.GetComponent(typeof(PlayRPS))).DeactivateRPSBut();
				ButtonActive = false;
			}
			// The sound plays on every active click, even when none of the choice flags is set.
			Music.pushbutton();
		}
		
	}
	public virtual void Main()
	{
	}
}
