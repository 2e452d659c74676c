/*
 * At Start the stored "gunnumber" (1–4, default 1) picks Gun1, Gun3, Gun5 or Gun7 and wires the
 * scene to it: shows it, binds the Fire button to its Fire1, points the Controller's Fire at its
 * RocketCradle/Launcher01 for range prediction and hands its RocketCradle to the player's
 * FirstPersonControl. Any other value sets up nothing. AutoFire reads the same key.
 */
using UnityEngine;

public class GunsActivator : MonoBehaviour {
	public int GunNumber = 0;
    public GameObject Gun1, Gun3, Gun5, Gun7;
   public UnityEngine.UI.Button Fire;
   public GameObject player;
  
    
   void Start () {
        GunNumber = PlayerPrefs.GetInt("gunnumber", 1);
		if(GunNumber == 1)
        {
            Gun1.SetActive(true);
            if (Fire != null)
            { 
                // The lambda captures the chosen gun, so the button fires that gun for the rest of
                // the scene.
                Fire.onClick.AddListener(()=> {Gun1.GetComponent<Fire1>().fireRocket();});
            }
            // Fire's range prediction and top-view camera then follow this launcher's forward
            // axis; Find returns null if the child path is absent.
            GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>().FirePos = Gun1.transform.Find("RocketCradle/Launcher01");
            player.GetComponent<FirstPersonControl>().gunCredal=Gun1.transform.Find("RocketCradle");
           
        }
		else if(GunNumber == 2)
        {
            Gun3.SetActive(true);
            if (Fire != null)
            {
                Fire.onClick.AddListener(()=> {Gun3.GetComponent<Fire1>().fireRocket();});
            }
            GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>().FirePos = Gun3.transform.Find("RocketCradle/Launcher01");
            player.GetComponent<FirstPersonControl>().gunCredal=Gun3.transform.Find("RocketCradle");
            
        }
		else if(GunNumber == 3)
        {
            Gun5.SetActive(true);
            if (Fire != null)
            {
                Fire.onClick.AddListener(()=> {Gun5.GetComponent<Fire1>().fireRocket();});
            }
		    GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>().FirePos=Gun5.transform.Find ("RocketCradle/Launcher01");
            player.GetComponent<FirstPersonControl>().gunCredal=Gun5.transform.Find("RocketCradle");
         
        }
		else if(GunNumber==4)
        {
            Gun7.SetActive(true);
            if (Fire != null)
            {
                Fire.onClick.AddListener(()=> {Gun7.GetComponent<Fire1>().fireRocket();});
            }
            GameObject.FindGameObjectWithTag("Controller").GetComponent<Fire>().FirePos = Gun7.transform.Find("RocketCradle/Launcher01");
            player.GetComponent<FirstPersonControl>().gunCredal=Gun7.transform.Find("RocketCradle");
            
        }
	}
	
	public void fire()
	{
	
	}
}
