using UnityEngine;

// At the start play some music, just like on Hl1 music

[System.Serializable]
public class NonAffectedJoints {
	public Transform joint;
	public float effect;
}
[System.Serializable]
public class MusicPlayer : MonoBehaviour {
	// Music Object
	public AudioClip[] Music;
	// Sound Effect
	public AudioClip[] Effect;
	[System.NonSerialized]
	static public AudioSource EffectSound;
	// the current sound
	private AudioSource MusicSound;

	public virtual void Start () {
		// Get the component from the object
		Component[] Sounds;
		// Needs at least two AudioSources on this object: the first plays music, the second
		// effects.
		Sounds = GetComponents(typeof(AudioSource));
		MusicSound = (AudioSource)Sounds[0];
		EffectSound = (AudioSource)Sounds[1];
		// right the way cast that shit
		this.Play_menu_music ();
	}
	// Initial Music for menus
	public virtual void Play_menu_music () {
		// Menu music is clip 1 and game music is clip 0.
		MusicSound.clip = Music[1];
		MusicSound.Play();
	}
	// And the battle called game :/
	public virtual void Play_game_music () {
		MusicSound.clip = Music[0];
		MusicSound.Play();
	}
	// Pushing the button to interact 
	public virtual void pushbutton () {
		// Effect clips 0 to 5 are used, so Effect needs at least six entries.
		EffectSound.clip = Effect[1];
		EffectSound.Play();
	}
	// Win effect
	public virtual void wineffect () {
		EffectSound.clip = Effect[0];
		EffectSound.Play();
	}
	// lost sound
	public virtual void losteffect () {
		EffectSound.clip = Effect[2];
		EffectSound.Play();
	}
	// lost 
	public virtual void lostsound () {
		EffectSound.clip = Effect[3];
		EffectSound.Play();	
	}
	// win
	public virtual void winsound () {
		EffectSound.clip = Effect[4];
		EffectSound.Play();	
	}
	// GLADOS PUSH BUTTON
	public virtual void gladospushbutton () {
		EffectSound.clip = Effect[5];
		EffectSound.Play();	
	}
	// Stop the music
	public virtual void StopMusic () {
		MusicSound.Stop();
	}
}
