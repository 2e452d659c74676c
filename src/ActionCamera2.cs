/*
 * On enable it moves to (20,10,20) from Fire's latest ray hit, sets time to 1.2 and aims
 * SmoothLookAt at the Rocket-tagged object; once that object is destroyed, one Deactive a second
 * later hides the camera and restores time 1.
 */
using UnityEngine;

public class ActionCamera2 : MonoBehaviour {
	
	GameObject Trgt; 
	
	bool chk = false;
    public Fire fir;
	void Start () {
		
	}
	
	void Update () {
		
		if(Trgt == null && chk == false)
		{
			Invoke("Deactive",1);
			chk = true;
		}
	}
	
	void OnEnable()
	{
        fir = GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>();
     
        gameObject.transform.position = fir.RayHitPoint + new Vector3(20, 10, 20);
		
		Time.timeScale = 1.2f;
		chk = false;
		Trgt = GameObject.FindWithTag("Rocket");
		if(Trgt)
		{
			gameObject.GetComponent<SmoothLookAt>().target = Trgt.transform;
		}
	}
	
	void Deactive()
	{
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}
}
