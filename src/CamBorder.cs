/*
 * Draws the border texture from the screen's top-left at the camera's pixel size, only while the
 * root's RadarSystem is disabled.
 */
using UnityEngine;

public class CamBorder : MonoBehaviour {
	
	public Texture Cambrdr;

	void OnGUI()
	{
	if(!gameObject.transform.root.GetComponentInChildren<RadarSystem>().enabled)
		GUI.DrawTexture(new Rect(0, 0, Screen.width * (gameObject.camera.pixelRect.width / Screen.width), Screen.height * (gameObject.camera.pixelRect.height / Screen.height)), Cambrdr);
	
	}
}
