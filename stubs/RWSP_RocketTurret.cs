// Stand-in for the rocket-weapon asset's turret (outside code that can't be had): it turns toward its Target
// and fires the rocket prefab from its launch point on a ballistic path solved for the distance, a high or a
// low arc, then reloads.
using UnityEngine;

public class RWSP_RocketTurret : MonoBehaviour {
	public Transform Target;
	public GameObject RocketPrefab;
	public Transform LaunchPoint;
	public float ReloadTime = 5, TurnSpeed = 90;
	public bool HighArc = true;
	public bool AimingAtTarget, NeedsReloading;

	void Update()
	{
		AimingAtTarget = false;
		if(Target == null) return;
		Vector3 way = Target.position - transform.position;
		way.y = 0;
		float angle = Vector3.Angle(transform.forward, way);
		transform.rotation = Quaternion.LookRotation(Vector3.Lerp(transform.forward, way.normalized, angle > 0 ? TurnSpeed * Time.deltaTime / angle : 1));
		AimingAtTarget = angle < 2;
	}

	public void FireRocketTurret()
	{
		if(NeedsReloading || Target == null) return;
		Vector3 way = Target.position - LaunchPoint.position;
		Vector3 flat = new Vector3(way.x, 0, way.z);
		float distance = flat.magnitude, pitch = (HighArc ? 60 : 30) * Mathf.Deg2Rad;
		float drop = distance * Mathf.Tan(pitch) - way.y;
		if(drop <= 0) return;
		// The speed whose arc at this pitch passes through the target.
		float speed = Mathf.Sqrt(-Physics.gravity.y * distance * distance / (2 * Mathf.Cos(pitch) * Mathf.Cos(pitch) * drop));
		Vector3 velocity = (flat.normalized * Mathf.Cos(pitch) + Vector3.up * Mathf.Sin(pitch)) * speed;
		GameObject rocket = (GameObject)Instantiate(RocketPrefab, LaunchPoint.position, Quaternion.LookRotation(velocity));
		rocket.rigidbody.velocity = velocity;
		Destroy(rocket, 16);
		NeedsReloading = true;
		Invoke("Reload", ReloadTime);
	}

	void Reload()
	{
		NeedsReloading = false;
	}
}
