// Stand-in for the rocket-weapon asset's mouse targeting (outside code that can't be had): a click on the
// world moves the target marker there and makes it every available turret's target.
using UnityEngine;

public class MouseClickController : MonoBehaviour {
	public Transform TargetLocationTransform;
	public RWSP_RocketTurret[] AvailableRocketTurrets;

	void Update()
	{
		RaycastHit hit;
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
		{
			TargetLocationTransform.position = hit.point;
			foreach(RWSP_RocketTurret turret in AvailableRocketTurrets)
				turret.Target = TargetLocationTransform;
		}
	}
}
