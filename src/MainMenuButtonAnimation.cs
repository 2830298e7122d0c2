/*
 * Reveals the six main menu buttons one at a time, 0.05 s apart, with a sound for each, starting
 * one second after the component starts. Other screens call TurnOff to hide the buttons and
 * RunTheEffect to bring them back.
 */
using System.Collections;
using System;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using Boo.Lang;

[System.Serializable]
public class MainMenuButtonAnimation : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] GameMenu;
	public MusicPlayer Music;
	
	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(1);
		StartCoroutine_Auto(RunTheEffect());
	}
	
	public virtual IEnumerator RunTheEffect()
	{
		// Indexes 0 to 5 are fixed, so GameMenu needs at least six entries; TurnOff, by contrast,
		// hides however many entries there are.
		GameMenu[0].SetActive(true);
		Music.gladospushbutton();
		yield return new UnityEngine.WaitForSeconds(0.05f);
		GameMenu[1].SetActive(true);
		Music.gladospushbutton();
		yield return new UnityEngine.WaitForSeconds(0.05f);
		GameMenu[2].SetActive(true);
		Music.gladospushbutton();
		yield return new UnityEngine.WaitForSeconds(0.05f);
		GameMenu[3].SetActive(true);
		Music.gladospushbutton();
		yield return new UnityEngine.WaitForSeconds(0.05f);
		GameMenu[4].SetActive(true);
		Music.gladospushbutton();
		yield return new UnityEngine.WaitForSeconds(0.05f);
		GameMenu[5].SetActive(true);
		Music.gladospushbutton();
		yield return new UnityEngine.WaitForSeconds(0.05f);
	}
	
	public virtual void TurnOff()
	{
		foreach (UnityEngine.GameObject Button in GameMenu) Button.SetActive(false);
	}
	
	public virtual void Main()
	{
	}
}
