/*
 * On enable it aims SmoothFollow at the Rocket-tagged object; once that object is destroyed, chk
 * limits Update to scheduling one Deactive, which hides this camera one scaled second later.
 */
using UnityEngine;

public class ActionCamera : MonoBehaviour {
	
	GameObject Trgt;
	
	bool chk = false;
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
		// Speeds play slightly while the camera is live; Deactive restores 1.
		Time.timeScale = 1.2f;
		chk = false;
		Trgt = GameObject.FindWithTag("Rocket");
		if(Trgt)
		{
			gameObject.GetComponent<SmoothFollow>().target = Trgt.transform;
		}
	}
	
	void Deactive()
	{
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}
}
