// Stand-in for HeadLookController, the head-look script of Unity's example project (outside code):
// a small working replacement with the one member this game sets. Each LateUpdate it turns its own
// transform to face target.
using UnityEngine;

public class HeadLookController : MonoBehaviour
{
	public Vector3 target;

	public virtual void LateUpdate()
	{
		transform.LookAt(target);
	}
}
