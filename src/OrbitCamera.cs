using UnityEngine;

[System.Serializable]
public class OrbitCamera : MonoBehaviour {
	// What the camera orbits and looks at
	public Transform Target;
	public float distance;
	// Wanted angles in degrees: side turns around the target, up raises the view
	public float cameraRotSide;
	public float cameraRotUp;
	public float RotateSpeed;
	// While false, dragging with the mouse button held turns the view
	public bool DisableMobileControl;
	// The angles shown now, easing toward the wanted ones
	private float ShownRotSide;
	private float ShownRotUp;
	private Vector3 LastMouse;

	public OrbitCamera(){
		distance = 2.017802f;
		RotateSpeed = 1;
		DisableMobileControl = true;
	}

	public virtual void LateUpdate () {
		// A drag turns the view by 0.2 degree a pixel.
		if (DisableMobileControl == false && Input.GetKey (KeyCode.Mouse0)) {
			cameraRotSide = cameraRotSide + (Input.mousePosition.x - LastMouse.x) * 0.2f;
			cameraRotUp = cameraRotUp + (Input.mousePosition.y - LastMouse.y) * 0.2f;
		}
		LastMouse = Input.mousePosition;
		// The higher RotateSpeed, the faster the shown angles follow the wanted ones.
		ShownRotSide = Mathf.Lerp(ShownRotSide, cameraRotSide, RotateSpeed * Time.deltaTime);
		ShownRotUp = Mathf.Lerp(ShownRotUp, cameraRotUp, RotateSpeed * Time.deltaTime);
		float side = ShownRotSide * Mathf.Deg2Rad;
		float up = ShownRotUp * Mathf.Deg2Rad;
		transform.position = Target.position + distance * new Vector3(Mathf.Sin(side) * Mathf.Cos(up), Mathf.Sin(up), -Mathf.Cos(side) * Mathf.Cos(up));
		transform.LookAt(Target.position);
	}
}
