/*
 * Toggles between the three game buttons and the two menu buttons, swapping them one by one 0.05 s
 * apart with a sound for each. A click always runs Yoyo. Escape runs it only once the menu buttons
 * are fully shown, because OnButton is set at the end of the showing branch and cleared at the end
 * of the hiding branch.
 */
using System.Collections;
using System;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using Boo.Lang;

[System.Serializable]
public class PlayButtonButton : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Only indexes 0 to 2 are used here, and only 0 to 1 in MenuButton.
	/// </summary>
	public UnityEngine.GameObject[] GameButton;
	public UnityEngine.GameObject[] MenuButton;
	public MusicPlayer Music;
	private bool ShowMenuButton = false;
	private bool OnButton = false;
	
	public virtual void OnMouseUp()
	{
		StartCoroutine_Auto(Yoyo());
		
	}
	
	public virtual void Update()
	{
		if (OnButton) if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) StartCoroutine_Auto(Yoyo());
	}
	
	public virtual IEnumerator Yoyo()
	{
		// ShowMenuButton flips before the first wait, so a start during the 0.2 s sequence runs the
		// opposite sequence alongside it.
		ShowMenuButton = !ShowMenuButton;
		// True here means the menu buttons are being shown, so the game buttons go off first and
		// then the menu buttons come on. The else branch reverses both steps in the same order.
		if (ShowMenuButton) 
		{
			GameButton[0].SetActive(false);
			Music.gladospushbutton();
			yield return new UnityEngine.WaitForSeconds(0.05f);
			GameButton[1].SetActive(false);
			Music.gladospushbutton();
			yield return new UnityEngine.WaitForSeconds(0.05f);
			GameButton[2].SetActive(false);
			Music.gladospushbutton();
			yield return new UnityEngine.WaitForSeconds(0.05f);
			MenuButton[0].SetActive(true);
			Music.gladospushbutton();
			yield return new UnityEngine.WaitForSeconds(0.05f);
			MenuButton[1].SetActive(true);
			Music.gladospushbutton();
			OnButton = true;
		}
		else 
		{
			GameButton[0].SetActive(true);
			Music.gladospushbutton();
			yield return new UnityEngine.WaitForSeconds(0.05f);
			GameButton[1].SetActive(true);
			Music.gladospushbutton();
			yield return new UnityEngine.WaitForSeconds(0.05f);
			GameButton[2].SetActive(true);
			Music.gladospushbutton();
			yield return new UnityEngine.WaitForSeconds(0.05f);
			MenuButton[0].SetActive(false);
			Music.gladospushbutton();
			yield return new UnityEngine.WaitForSeconds(0.05f);
			MenuButton[1].SetActive(false);
			Music.gladospushbutton();
			OnButton = false;
		}
		yield break;
	}
	
	public virtual void Main()
	{
	}
}
