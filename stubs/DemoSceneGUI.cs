// Stand-in for the rocket-weapon asset's demo controls (outside code that can't be had): switches the
// turrets between a high and a low arc.
using UnityEngine;

public class DemoSceneGUI : MonoBehaviour {
	public RWSP_RocketTurret[] RocketTurrets;

	public void ChangeGuidanceType()
	{
		foreach(RWSP_RocketTurret turret in RocketTurrets)
		{
			turret.HighArc = !turret.HighArc;
			print("guidance " + (turret.HighArc ? "high arc" : "low arc"));
		}
	}
}
