/*
 * Runs time at half speed and, on enable, sits 5 units along +z from the RocketInner-tagged
 * object, yawed 180°, then tracks it each frame at offset (0,0.5,2).
 */
using UnityEngine;

public class ActionCamera3 : MonoBehaviour {
	
	public GameObject Trgt;
	
	bool chk = false;
	void Start () {
	
	}
	
	void Update () {
		
		if(Trgt == null && chk == false)
		{
			// Invoke counts scaled time, so at 0.5 this one-second delay lasts about two real
			// seconds.
			Invoke("Deactive",1);
			chk = true;
		}
		if(Trgt)
		{
			transform.localPosition = Trgt.transform.position + new Vector3(0,0.5f,2);
		}
	}
	
	void OnEnable()
	{
		Time.timeScale = 0.5f;
		chk = false;
		Trgt = GameObject.FindWithTag("RocketInner");
		if(Trgt)
		{
			transform.localPosition = Trgt.transform.position + new Vector3(0,0,5);
			transform.eulerAngles = new Vector3(0,180,0);
		}
	}
	
	void Deactive()
	{
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}
}
