/*
 * Handles pausing and the end of a mission. Escape toggles pause, GameOver and Missioncomplete
 * show their dialogs, and each change shows or hides banner and native ads through AdsManager. The
 * static flags p, Gameover and MissionComplete are reset when this component starts, so each scene
 * begins unpaused. MissionCompleteController calls Missioncomplete, and Missions reads
 * isLevelLoadingAd.
 */
using UnityEngine;

public class Pause : MonoBehaviour 
{
	
	public GameObject TopBar;
	public GameObject PauseMenu;
	public GameObject GameOverDialog;
	public static bool Gameover;
	public GameObject MissionCompdialog;
	public static bool MissionComplete;
	public AudioClip click;
	public GameObject TopviewCam;

	public static bool p = false;	
	public static bool isLevelLoadingAd;
	
	/// <summary>
	/// Mutes all audio on entry when the sound preference is 0.
	/// </summary>
	void Awake()
    {
        isLevelLoadingAd = false;

            if (PlayerPrefs.GetInt("sound", 1) == 0)
        {
            AudioListener.volume = 0;
        }
    }
	void Start () 
	{
		
		p = false;
		Gameover = false;
		MissionComplete = false;
		hide_ads();
		hideLargeNativeAd();
	}
	
	
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(p)
			{
				unpause();
			}
			else if(!p)
			{
				pause();
			}	
		}
	}
	
	public void pause()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
		AudioSource.PlayClipAtPoint(click,new Vector3(0,0,0));
		}
		// Pausing needs the mission still running and the time scale at 1.
		if(!Gameover && !MissionComplete && Time.timeScale == 1)
		{
			TopviewCam.SetActive(false);
			// Time stops one second later; unpause cancels that if it comes first.
			Invoke("Stoptime",1);
			p = true;
			AudioListener.pause = true;
			PauseMenu.SetActive(true);
			TopBar.SetActive(false);
			Invoke("show_unity_hey_", 0.3f);
			
			admob_banner();
			
			showlargeNativeAd();
		}
	}
	void show_unity_hey_()
	{
        AdsManager.Instance.showUnityHeyzap();
    }
	void Stoptime ()
	{
		Time.timeScale = 0;
	}
	// Leaving the scene while paused (Escape loads scene 0) must not keep audio paused.
	void OnDestroy ()
	{
		AudioListener.pause = false;
	}
	public void unpause ()
	{
		if (TopviewCam) 
		{
			TopviewCam.SetActive(true);
		}
		// Undoes only a real pause. After game over or completion it still reactivates the
		// top-view camera and hides ads.
		if(!Gameover && !MissionComplete && p)
		{
			CancelInvoke("Stoptime");
			Time.timeScale = 1;
			AudioListener.pause = false;
			p = false;
			PauseMenu.SetActive(false);
			TopBar.SetActive(true);
		}
		
		hide_ads();
		Invoke("hide_ads",1f);
		hideLargeNativeAd();
	}
	public void Resume()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
		AudioSource.PlayClipAtPoint(click,new Vector3(0,0,0));
		}
		unpause();
	}
	public void Menu()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
		AudioSource.PlayClipAtPoint(click,new Vector3(0,0,0));
		}
		unpause();
		Application.LoadLevel("MainMenu");
        
    }
	/// <summary>
	/// Time.timeScale carries over scene loads, so unpause restores time and audio before the
	/// current scene is reloaded by index.
	/// </summary>
	public void Restart()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
		AudioSource.PlayClipAtPoint(click,new Vector3(0,0,0));
		}
		unpause();
		Application.LoadLevel(Application.loadedLevel);
        
    }
	public void next()
	{
		Application.LoadLevel("Levels");
		
		hide_ads();
		hideLargeNativeAd();
	}
	public void GameOver()
	{
		TopBar.SetActive(false);
		GameOverDialog.SetActive(true);
		Gameover = true;
		
		Invoke("show_hey_applovin",0.4f);
		
		admob_banner();
		
		showlargeNativeAd();
	}
    
    /// <summary>
    /// Also sets p, so a later Escape calls unpause, which then only reactivates the top-view
    /// camera and hides ads. isLevelLoadingAd allows one interstitial on the next level pick.
    /// </summary>
    public void Missioncomplete()
	{
		TopBar.SetActive(false);
		MissionCompdialog.SetActive(true);
		MissionComplete = true;
		p = true;
		
		isLevelLoadingAd = true;
		
		Invoke("show_unityOr_applovin",0.4f);
		admob_banner();
		
		showlargeNativeAd();
	}
	void show_unityOr_applovin()
	{
		AdsManager.Instance.showUnityApplovinAdmob();
	}
    void hide_ads()
    {
        AdsManager.Instance.hideBanner();
    }
    void admob_banner()
    {
       AdsManager.Instance.showBanner();
    }
    void show_hey_applovin()
    {
        AdsManager.Instance.showHeyzapUnityApplovin();

    }
    public void hideLargeNativeAd()
    {
       AdsManager.Instance.hideLargeNativeAd();
    }
    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }
}
