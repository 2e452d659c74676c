/*
 * Drives the player's launcher. Each frame it reads the power slider, pushes TopViewCam out to the
 * predicted landing distance and holds it a set height above the ground it looks at, storing that
 * point in RayHitPoint for ActionCamera2. fireRocket launches with slider power at most once a
 * second while the action camera is off, and Radar toggles radar view against the canvas.
 */
using UnityEngine;

public class Fire : MonoBehaviour {
	
	public GameObject Rocket;
	public GameObject ActionCam;
	public Transform FirePos,Leveler;
	public UnityEngine.UI.Slider FirePower;
	private float firePower_val;
	private int tempExtra_power=0;
	public Transform TopViewCam;
	public float TopViewCamHeight = 0,Power = 650;
    public GameObject RocketActnCm3;
	float t = 0;
	public GameObject Player;
	public bool RadarState;
	public GameObject Canvas;
	public Vector3 RayHitPoint;
	// Use this for initialization
	void Start () {
		power_fromUi();
	}
	
	void power_fromUi()
	{
	if(FirePower)
		firePower_val = FirePower.value;
	}
	// Update is called once per frame
	void Update () {
		power_fromUi();
		
		if(Input.anyKeyDown && RadarState)
		{
			Radar();
		}
		
		// The z offset is the predicted range, so the raycast below starts from above the expected
		// impact point.
		if(TopViewCam)
		TopViewCam.localPosition = new Vector3(TopViewCam.localPosition.x, TopViewCam.localPosition.y, CalculateMaximumRange() + tempExtra_power);
		
		if(TopViewCam)
		{
			RaycastHit hit;
		if(Physics.Raycast(TopViewCam.position, TopViewCam.forward, out hit))
		{
			RayHitPoint = hit.point;
				TopViewCam.localPosition = new Vector3(TopViewCam.localPosition.x, hit.point.y+TopViewCamHeight, TopViewCam.localPosition.z);
			}
			else
			{
				// With no ground under the ray, the camera climbs one unit per frame until it
				// hits.
				TopViewCam.localPosition = new Vector3(TopViewCam.localPosition.x,TopViewCam.localPosition.y+1, TopViewCam.localPosition.z);
			}
		}
	}
	
	float CalculateMaximumRange()
	{
		float gravity = Physics.gravity.y;
		// Force over one physics step, so for a unit-mass rocket this is its launch speed; e.g.
		// slider 0.5, Power 650, step 0.02 gives 6.5.
		float totalPower = firePower_val * Power * Time.fixedDeltaTime;
		
		float displacementAngle = Vector3.Angle(FirePos.forward, Leveler.forward) * Mathf.Deg2Rad; //angle of the launcher
		
		// Projectile range v²·sin2θ/g: at 45° with gravity -9.81, 2·42.25·0.5/9.81 ≈ 4.3 units;
		// Abs cancels gravity's negative sign.
		float range = Mathf.Abs(2* (totalPower*totalPower) * Mathf.Sin(displacementAngle) * Mathf.Cos(displacementAngle) / gravity);
   
		return range;
		//  range = (totalpower2 * 2 sin Cos) / (gravity);
	}
	
	public void fireRocket()
	{
	
		if(!ActionCam.activeInHierarchy)
		{
		// One-second cooldown, measured from the last launch stored in t.
		if(t+1 > Time.time) return;
		    int rnd = Random.Range(1,10);
            GameObject bulletHandler;
            if (rnd > 0)
            {
                bulletHandler = (GameObject)Instantiate(Rocket, FirePos.position, FirePos.rotation);
                // The rocket exists before ActionCam is activated, so camera scripts that look up
                // the Rocket tag in OnEnable can find it.
                ActionCam.SetActive(true);
            }
            else
            {
               bulletHandler = (GameObject)Instantiate(RocketActnCm3, FirePos.position, FirePos.rotation);
            }
		
		
			bulletHandler.rigidbody.AddForce(bulletHandler.transform.forward * firePower_val * Power);
			t = Time.time;
			Destroy(bulletHandler,16);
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
