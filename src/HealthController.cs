/*
 * Shows the Player-tagged bunker's health as ten icons, I1 to I10, against the health read at
 * Start. Each frame the percentage empties icons from I10 downward, one more for each 10% band
 * below 96%, and this class only ever sets icons to Empty. When the player object is gone it
 * triggers game over and empties all ten.
 */
using UnityEngine;

public class HealthController : MonoBehaviour {
	public UnityEngine.UI.Image I1;
	public UnityEngine.UI.Image I2;
	public UnityEngine.UI.Image I3;
	public UnityEngine.UI.Image I4;
    public UnityEngine.UI.Image I5;
	public UnityEngine.UI.Image I6;
	public UnityEngine.UI.Image I7;
	public UnityEngine.UI.Image I8;
	public UnityEngine.UI.Image I9;
	public UnityEngine.UI.Image I10;
	public Sprite Empty;
	GameObject Gun;
	float TotalHealth;
	void Awake () {
	}
	void Start()
	{
		Gun = GameObject.FindGameObjectWithTag("Player");
		// The reading taken at Start is the 100% baseline for every later frame.
		TotalHealth = Gun.GetComponent<RWSP_TargetBunker>().BunkerHealth;
		

	}

	
    public void back()
   {
       // Loads the scene named "mainmenu", which must be in the build.
       Application.LoadLevel("mainmenu");
   }
	
	void Update()
	
		
	{
		// Unity's null check also treats a destroyed player as missing, which sends control to the
		// game-over branch.
		if(Gun)
		{
		// Example: baseline 500 and current 340 give 68%, which falls in the 60–70 band and
		// empties I10 through I7.
		float healthPercent = (Gun.GetComponent<RWSP_TargetBunker>().BunkerHealth/TotalHealth)*100;

		// At 96% or above no branch matches, so the icons keep whatever sprites they had.
		if( healthPercent<96 && healthPercent>=90)
		{
			I10.sprite =Empty;
			
		}
		else if( healthPercent<90 && healthPercent>=80)
		{
			I10.sprite =Empty;
		 I9.sprite =Empty;
		
		}
		else if( healthPercent<80 && healthPercent>=70 )
		{
		   I10.sprite =Empty;
		I9.sprite =Empty;
        I8.sprite =Empty;
		}
		else if( healthPercent<70 && healthPercent>=60)
		{
		   I10.sprite =Empty;
		I9.sprite =Empty;
        I8.sprite =Empty;
        I7.sprite =Empty;
		}
		else if(healthPercent<60 && healthPercent >=50 )
		{
			
	        I10.sprite =Empty;
		I9.sprite =Empty;
        I8.sprite =Empty;
		I7.sprite =Empty;
		I6.sprite =Empty;
	
		
		}
		else if(healthPercent<50 && healthPercent>=40)
		{
			
		   I10.sprite =Empty;
		I9.sprite =Empty;
        I8.sprite =Empty;
		I7.sprite =Empty;
		I6.sprite =Empty;
		I5.sprite =Empty;
	
		}
		else if(healthPercent<40 && healthPercent>=30)
		{
			
		   I10.sprite =Empty;
		I9.sprite =Empty;
        I8.sprite =Empty;
        I7.sprite =Empty;
		I6.sprite =Empty;
	    I5.sprite =Empty;
		I4.sprite =Empty;
			
		}
		else if(healthPercent<30 && healthPercent>=20)
		{
		      
		 I10.sprite =Empty;
		I9.sprite =Empty;
        I8.sprite =Empty;
		I7.sprite =Empty;
		I6.sprite =Empty;
		I5.sprite =Empty;
	    I4.sprite =Empty;
		I3.sprite =Empty;
			
		}
		else if(healthPercent<20 && healthPercent>=10)
		{
		   I10.sprite =Empty;
		I9.sprite =Empty;
        I8.sprite =Empty;
		I7.sprite =Empty;
		I6.sprite =Empty;
		I5.sprite =Empty;
	    I4.sprite =Empty;
		I3.sprite =Empty;
		I2.sprite =Empty;	
			
		}
		
		
		else if(healthPercent<10)
		{
		  // Below 10% every icon is emptied, including at zero or negative health.
		  I10.sprite =Empty;
		I9.sprite =Empty;
         I8.sprite =Empty;
		I7.sprite =Empty;
		I6.sprite =Empty;
		I5.sprite =Empty;
	    I4.sprite =Empty;
		I3.sprite =Empty;
		I2.sprite =Empty;	
		I1.sprite =Empty;
			
			
		}
		
		
		
		}
		else
		{
		    // The player is gone: game over, once.
		    if(!Pause.Gameover) gameObject.GetComponent<Pause>().GameOver();
		    I10.sprite =Empty;
		I9.sprite =Empty;
        I8.sprite =Empty;
		I7.sprite =Empty;
		I6.sprite =Empty;
		I5.sprite =Empty;
	    I4.sprite =Empty;
		I3.sprite =Empty;
		I2.sprite =Empty;	
		I1.sprite =Empty;
		}
	}
	}
