/*
 * Unparents this object at start, so its parent no longer moves it.
 */
using UnityEngine;

[System.Serializable]
public class DetachedParent : MonoBehaviour {
	public virtual void Start () {
		transform.parent = null;
	}
}
