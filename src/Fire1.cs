/*
 * Multi-barrel launcher whose fireRocket, bound to the Fire button by GunsActivator, spawns one
 * rocket at each FirePos with slider value times Power, only while the action camera is off; Radar
 * and the slider buttons behave as in Fire.
 */
using UnityEngine;

public class Fire1 : MonoBehaviour {
	
	public GameObject Rocket;
	public GameObject ActionCam;
	public Transform[] FirePos;
	public Transform CenterLauncherPos,Leveler;
	public UnityEngine.UI.Slider FirePower;
	public Transform TopViewCam;
	public float TopViewCamHeight = 0,Power = 650;
	float t = 0;
	public GameObject Player;
	public bool RadarState;
	public GameObject Canvas;
	public Vector3 RayHitPoint;
	void Update () {

		if(Input.anyKeyDown && RadarState)
		{
			Radar();
		}
	
	}
	
	public void fireRocket()
	{
	
		if(!ActionCam.activeInHierarchy)
		{

			for (int i=0; i < FirePos.Length; i++)
			{
				GameObject bulletHandler = (GameObject)Instantiate(Rocket,FirePos[i].position,FirePos[i].rotation);
				if(i ==0)
				{
					// Activated only after the first rocket exists, so tag lookups in camera
					// OnEnable find one; later passes leave it active.
					ActionCam.SetActive(true);
				}
				bulletHandler.rigidbody.AddForce(bulletHandler.transform.forward * FirePower.value * Power);
				t = Time.time;
				Destroy(bulletHandler,16);
			}
		}
	}
	
	
	          public void PlusSlider()
	   	          {
	              FirePower.value += 0.1f;	
	   	          }
	
	          public void minusSlider()
	   	          {
	              FirePower.value -= 0.1f;	
	   	          }
	
	public void Radar()
	{
		
		RadarState = !RadarState;
		
		if(!RadarState)
		{
			Player.GetComponent<RadarSystem>().enabled = false;
			Canvas.SetActive(true);
		}
		else if(RadarState)
		{
			Player.GetComponent<RadarSystem>().enabled = true;
			Canvas.SetActive(false);
		}
	}
}
