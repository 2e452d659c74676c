// Stand-in for the engine's standard camera script (outside code): keeps behind and above its target.
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance = 10, height = 5;

	void LateUpdate()
	{
		if(!target) return;
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.rotation = Quaternion.LookRotation(target.position - transform.position);
	}
}
