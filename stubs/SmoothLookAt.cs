// Stand-in for the engine's standard camera script (outside code): turns to face its target.
using UnityEngine;

public class SmoothLookAt : MonoBehaviour {
	public Transform target;

	void LateUpdate()
	{
		if(target)
			transform.rotation = Quaternion.LookRotation(target.position - transform.position);
	}
}
