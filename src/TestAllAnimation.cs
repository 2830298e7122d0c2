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
			// Running past the end keeps the index on the last clip and plays nothing new.
			if (CurrentTrack >= AnimationToPlay.Length) {
				CurrentTrack = AnimationToPlay.Length - 1;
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
			// Stepping below index 0 keeps the index on clip 0 and plays nothing new.
			if (CurrentTrack < 0) {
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
