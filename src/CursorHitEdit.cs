/*
 * Makes this object's position the head-look target every late frame.
 */
using UnityEngine;

[System.Serializable]
public class CursorHitEdit : MonoBehaviour {
	public HeadLookController headLook;

	public virtual void LateUpdate () {
		headLook.target = transform.position;
	}
}
