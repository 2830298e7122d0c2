/*
 * Shows the About screen by hiding the main menu buttons and activating the About GUI and its
 * background. While AboutNow is set, Escape undoes this: it replays the menu's staggered reveal,
 * hides both objects and clears the flag.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using Boo.Lang;

[System.Serializable]
public class Aboutpage : UnityEngine.MonoBehaviour
{
	public bool AboutNow = false;
	public UnityEngine.GameObject AboutGUI;
	public UnityEngine.GameObject Background;
	public MainMenuButtonAnimation MainMenuStacker;
	
	public virtual void ShowAbout()
	{
		MainMenuStacker.TurnOff();
		AboutGUI.SetActive(true);
		Background.SetActive(true);
	}
	
	public virtual void Update()
	{
		if (AboutNow) 
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			StartCoroutine_Auto(MainMenuStacker.RunTheEffect());
			AboutGUI.SetActive(false);
			Background.SetActive(false);
			AboutNow = false;
		}
		
	}
	
	public virtual void Main()
	{
	}
}
