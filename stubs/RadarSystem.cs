// Stand-in for the radar asset (outside code that can't be had): while enabled it draws one blip per
// Enemy, placed by its offset from this object.
using UnityEngine;

public class RadarSystem : MonoBehaviour {
	public Texture Blip;

	void OnGUI()
	{
		foreach(GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
		{
			Vector3 offset = enemy.transform.position - transform.position;
			GUI.DrawTexture(new Rect(100 + offset.x * 2, 100 - offset.z * 2, 4, 4), Blip);
		}
	}
}
