/*
 * Once Main is called, every five seconds turns the orbit camera to a random angle, unless
 * RandomizeNow is off.
 */
using UnityEngine;

	[System.Serializable]
public class RandomOrbitRotate : MonoBehaviour {
	public GameObject OrbitCam;
	public bool RandomizeNow;

	public RandomOrbitRotate(){
		RandomizeNow = true;
	}
	public virtual void RotateNow () {
		// Integer Random.Range excludes its max, so side falls in -60..59 and up in -10..49.
		if (RandomizeNow){
			(OrbitCam.GetComponent(typeof(OrbitCamera)) as OrbitCamera).RotateSpeed = 1;
			(OrbitCam.GetComponent(typeof(OrbitCamera)) as OrbitCamera).cameraRotSide = Random.Range (-60,60);
			(OrbitCam.GetComponent(typeof(OrbitCamera)) as OrbitCamera).cameraRotUp = Random.Range (-10,50);
		}
	}
	public virtual void Main () {
		InvokeRepeating("RotateNow",5,5);
	}
}
