/*
 * Keeps this object above whatever the mouse cursor hits and makes that point the head-look
 * target.
 */
using UnityEngine;

[System.Serializable]
public class CursorHit : MonoBehaviour {
	public HeadLookController headLook;
	private float offset;

	public CursorHit(){
		offset = 1.5f;
	}
	public virtual void LateUpdate () {
		// Arrow keys shift the height one unit per second held, starting at 1.5.
		if (Input.GetKey (KeyCode.UpArrow))
			offset = offset + Time.deltaTime;
		if (Input.GetKey (KeyCode.DownArrow))
			offset = offset - Time.deltaTime;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		if (Physics.Raycast(ray, out hit)) {
			transform.position = hit.point + offset* Vector3.up;
		}
		headLook.target = transform.position;
	}
}
