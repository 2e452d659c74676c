// Stand-in for the engine's standard mobile control (outside code) with the project's gunCredal: the
// Horizontal axis turns the launcher, the Vertical axis tilts the cradle up or down.
using UnityEngine;

public class FirstPersonControl : MonoBehaviour {
	public Transform gunCredal;
	public float turnSpeed = 20;

	void Update()
	{
		float turn = Input.GetAxis("Horizontal") * turnSpeed * Time.deltaTime, tilt = Input.GetAxis("Vertical") * turnSpeed * Time.deltaTime;
		if(turn != 0)
			transform.rotation = Quaternion.Euler(0, turn, 0) * transform.rotation;
		if(tilt != 0 && gunCredal)
			gunCredal.rotation = gunCredal.rotation * Quaternion.Euler(-tilt, 0, 0);
	}
}
