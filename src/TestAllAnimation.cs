// TEST ALL ANIMATION
using UnityEngine;

[System.Serializable]
public class TestAllAnimation : MonoBehaviour {
	public AnimationClip[] AnimationToPlay;
	
	public string Nein;
	public int CurrentTrack;
	
	public virtual void Update () {
		if (Input.GetKeyUp ("right")) {
		  CurrentTrack++;
			// Running past the end clamps the index to Length and plays nothing. The next left
			// press then plays the last clip.
			if (CurrentTrack >= AnimationToPlay.Length) {
				CurrentTrack = AnimationToPlay.Length;
				return;
			}
		  // Keeps the name of the clip being left.
		  Nein = animation.clip.name;
		  animation.clip = AnimationToPlay[CurrentTrack];
	      animation.CrossFade(animation.clip.name,0.5f);
	      animation.wrapMode = WrapMode.Loop;
		}
		if (Input.GetKeyUp ("left")) {
		  CurrentTrack--;
			// Stepping down to index 0 returns without changing the clip.
			if (CurrentTrack <= 0) {
				CurrentTrack = 0;
				return;
			}
		  Nein = animation.clip.name;
		  animation.clip = AnimationToPlay[CurrentTrack];
	      animation.CrossFade(animation.clip.name,0.5f);
	      animation.wrapMode = WrapMode.Loop;
		}
	}
}
