using UnityEngine;

[System.Serializable]
public class Effect_up_disappear : MonoBehaviour {
	// Make it run at the first place
	public bool StartAtFirst;
	// Start Sequence, gather the first Y position of the object
	private float FirstPos;
	// And gather the Later Position of the next object following after
	private float SecPos;
	// update move it up a bit
	private bool UpdateMove;
	// When triggered anything, Supposed to be triggered as when shot
	public virtual void Start () {
		// ================== CONSOLE
		FirstPos = transform.position.y;
		// ================== CONSOLE
		gameObject.SetActive(false);
		// ================== CONSOLE
		if (StartAtFirst == true) {
			// The object was just deactivated, so Update runs only once something reactivates it.
			this.TriggerUp();
		}
	}
	// Here go
	public virtual void TriggerUp () {
		transform.position = new Vector3(transform.position.x,FirstPos,transform.position.z);
		// ================== CONSOLE
		guiTexture.enabled = true;
		// ================== TRANSPARENT

		Color SetUp;
		// Fully opaque
		float TransU = 1;
		SetUp = guiTexture.color;
		SetUp.a = TransU;
		guiTexture.color = SetUp;
		// Without this flag Update neither moves nor fades the texture.
		UpdateMove = true;
		// End transaction
	}
	// Move it up and fade it out
	public virtual void Update () {
		// ================== CONSOLE
		SecPos = transform.position.y;
		// At 0.005 units per frame, about 41 frames pass before the 0.2 limit hides it. The alpha,
		// dropping 0.04 per frame, reaches zero after 25 frames.
		if (SecPos > FirstPos + 0.2f){
			UpdateMove = false;
			guiTexture.enabled = false;
			gameObject.SetActive(false);
		}else if (UpdateMove == true) {
		// Status bar move

		// ====== RIZE THE UP BAB
			// ================== CONSOLE
			transform.position = new Vector3(transform.position.x,transform.position.y + 0.005f,transform.position.z);
			// ================== TRANSPARENT

			Color SetUpTrans;
			// Semi transparent
			float TransUp = guiTexture.color.a - 0.04f;
			SetUpTrans = guiTexture.color;
			SetUpTrans.a = TransUp;
			guiTexture.color = SetUpTrans;
			// End transaction
		}
	}
}
