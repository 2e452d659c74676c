/*
 * Fires the rocket prefab automatically from every fire point of the gun picked by the stored
 * "gunnumber" value (1–4), the same key GunsActivator reads. Start shows that gun and starts a
 * repeating timer whose first tick comes after 3 seconds; each tick spawns one rocket per fire
 * point of the active gun, pushes it forward with Power and destroys it after 16 seconds.
 * ChangeGuns swaps both the visible gun and the fire points used by the next tick without touching
 * the timer.
 */
using UnityEngine;

public class AutoFire : MonoBehaviour {
	    public Transform[] FirePosGun1;
		  public Transform[] FirePosGun2;
		  public Transform[] FirePosGun3;
		  public Transform[] FirePosGun4;
		  public GameObject Gun1;
		  public GameObject Gun2;
		  public GameObject Gun3;
		  public GameObject Gun4;

  
		  [Range(8,15)]
    public int min_fireTime=8;
		  [Range(10,20)]
    public int max_fireTime=10;
	 
	public GameObject Rocket;
    public float Power = 1650;
    float t = 0;
    public int ActiveGunNumber;

    void Start()
    {
        // Values outside 1–4 show no gun and make every AutoFiring tick spawn nothing.
        ActiveGunNumber = PlayerPrefs.GetInt("gunnumber", 1);
        if (ActiveGunNumber == 1)
        {
            Gun1.SetActive(true);
        }
        else if (ActiveGunNumber == 2)
        {
            Gun2.SetActive(true);
        }
        else if (ActiveGunNumber == 3)
        {
            Gun3.SetActive(true);
        }
        else if (ActiveGunNumber == 4)
        {
            Gun4.SetActive(true);
        }
        // The interval is drawn once here: integer Range excludes the maximum, so the defaults 8
        // and 10 give 8 or 9 seconds for the whole session, and changing the fields later has no
        // effect.
        InvokeRepeating("AutoFiring", 3, Random.Range(min_fireTime, max_fireTime));
    }

	void AutoFiring()
	{
        if (ActiveGunNumber == 1)
        {
            for (int i = 0; i < FirePosGun1.Length; i++)
            {
                GameObject bulletHandler = (GameObject)Instantiate(Rocket, FirePosGun1[i].position, FirePosGun1[i].rotation);
                // The force runs along the spawn point's forward axis, so each rocket flies where
                // its fire point faces.
                bulletHandler.rigidbody.AddForce(bulletHandler.transform.forward * Power);
                t = Time.time;
                Destroy(bulletHandler, 16);
            }
        }
        else if (ActiveGunNumber == 2)
        {
            for (int i = 0; i < FirePosGun2.Length; i++ )
            {
                GameObject bulletHandler = (GameObject)Instantiate(Rocket, FirePosGun2[i].position, FirePosGun2[i].rotation);
                bulletHandler.rigidbody.AddForce(bulletHandler.transform.forward * Power);
                t = Time.time;
                Destroy(bulletHandler, 16);
            }
        }
        else if (ActiveGunNumber == 3)
        {
            for (int i = 0; i < FirePosGun3.Length; i++)
            {
                GameObject bulletHandler = (GameObject)Instantiate(Rocket, FirePosGun3[i].position, FirePosGun3[i].rotation);
                bulletHandler.rigidbody.AddForce(bulletHandler.transform.forward * Power);
                t = Time.time;
                Destroy(bulletHandler, 16);
            }
        }
        else if (ActiveGunNumber == 4)
        {
            for (int i = 0; i < FirePosGun4.Length; i++)
            {
                GameObject bulletHandler = (GameObject)Instantiate(Rocket, FirePosGun4[i].position, FirePosGun4[i].rotation);
                bulletHandler.rigidbody.AddForce(bulletHandler.transform.forward * Power);
                t = Time.time;
                Destroy(bulletHandler, 16);
            }
        }
       
	}
	

    public void ChangeGuns(int x)
    {
        // Hiding all four first leaves exactly one gun visible for 1–4 and none for any other
        // value.
        Gun1.SetActive(false);
        Gun2.SetActive(false);
        Gun3.SetActive(false);
        Gun4.SetActive(false);
        ActiveGunNumber = x;
        if (ActiveGunNumber == 1)
        {
            Gun1.SetActive(true);
        }
        else if (ActiveGunNumber == 2)
        {
            Gun2.SetActive(true);
        }
        else if (ActiveGunNumber == 3)
        {
            Gun3.SetActive(true);
        }
        else if (ActiveGunNumber == 4)
        {

            Gun4.SetActive(true);
        }
    }
}
