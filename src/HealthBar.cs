/*
 * Each frame it tracks the bunker's screen position and the radar state, then draws a bar whose
 * width follows BunkerHealth; for example, 1000 health on a 1920-pixel screen gives 288 pixels.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {

public Vector2 HealthbarPos;
private float HealthWidth;
    public Texture HealthTex;
    public GameObject ActionCam;
    public Renderer Itself;
    public GameObject Controller;
    bool ControllerState;
void Update () {
        
        HealthbarPos = Camera.main.WorldToScreenPoint(transform.root.position + new Vector3(0, 0.1f, 0));
        ControllerState = Controller.GetComponent<Fire>().RadarState;

	}

void OnGUI(){
        HealthWidth = gameObject.GetComponent<RWSP_TargetBunker>().BunkerHealth * Screen.width * 0.00015f;
       // The bar shows only when the action camera is off, Itself is seen by some camera and radar
       // is off; y is flipped because GUI y runs down from the top.
       if(!ActionCam.activeInHierarchy && Itself.isVisible && !ControllerState)
        GUI.DrawTexture(new Rect(HealthbarPos.x -HealthWidth/2, Screen.height-HealthbarPos.y - Screen.height *0.055f, HealthWidth, Screen.height * 0.009f),HealthTex);
	}
}
