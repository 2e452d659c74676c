/*
 * Drives the main menu. Awake stores a starting cash of 0 on first launch and matches the sound
 * and music button sprites to PlayerPrefs. Start shows a banner and keeps the screen awake, and
 * Update sends the Escape key to the settings dialog, the quit dialog or the help screen. Button
 * handlers play a click when the "sound" preference is 1, toggle preferences, open dialogs and
 * pass ad requests to AdsManager. The Quit flag must stay in step with quitdialog and Menu, so
 * Update and Dissmissquit change them together.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour {
    public GameObject quitdialog;
    public GameObject Menu;
    /// <summary>
    /// True while the quit dialog is open. Escape flips it and Dissmissquit clears it.
    /// </summary>
    bool Quit;
    /// <summary>
    /// Static, so it survives scene loads. Only the first play() in a session shows loading_temp;
    /// later presses load the store scene directly.
    /// </summary>
    public static bool isShowAd = true;
    public Button soundButton;
    public Sprite S_on, S_off;
    public AudioClip click;
    public GameObject HelpScreen;
    public GameObject setting_dialogue;
    public Button MusicButton;
    public Sprite Music_on, Music_off;
    public Text DollarText;

    public GameObject loading_temp;

	void Awake()
	{
		// Creates "cash" at 0 on first launch so later reads find a stored value.
		if (PlayerPrefs.HasKey("cash"))
		{
		}
		else
		PlayerPrefs.SetInt("cash",0);
		if (DollarText)
		{
			DollarText.text = PlayerPrefs.GetInt("cash",0).ToString();
		}
		// A stored value other than 0 or 1 leaves the sprite as it was set in the scene.
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			soundButton.image.sprite = S_on;
		}
		else if (PlayerPrefs.GetInt("sound",1) == 0)
		{
			soundButton.image.sprite = S_off;
		}
		
		if (PlayerPrefs.GetInt("music",1) == 1)
		{
			MusicButton.image.sprite = Music_on;
		}
		else if (PlayerPrefs.GetInt("music",1) == 0)
		{
			MusicButton.image.sprite = Music_off;
		}
	}
	void hide_ad()
	{
	}
	void Start () 
	{
		Quit = false;
		show_banner();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    void show_banner()
    {
		AdsManager.Instance.showBanner();
    }
	// Update is called once per frame
	void Update () 
	{
		// Escape does nothing while the help screen is up. There, any key returns to the menu
		// through back().
		if(Input.GetKeyDown(KeyCode.Escape) && !(HelpScreen.activeInHierarchy))
		{
			// An open settings dialog takes priority: Escape closes it and leaves the quit state
			// untouched.
			if(setting_dialogue.activeInHierarchy)
			{
				setting_dialogue.SetActive(false);
				hideLargeNativeAd();
				return;
			}
			Quit =  !Quit;
			if(Quit)
			{
				quitdialog.SetActive(true);
				Menu.SetActive(false);
				// The interstitial is requested 0.2 seconds after the quit dialog appears.
				Invoke("show_unity_or_applovin",0.2f);
				showlargeNativeAd();
			}
			else
			{
				quitdialog.SetActive(false);
				Menu.SetActive(true);
				hideLargeNativeAd();
			}	
		}else if (Input.anyKeyDown && HelpScreen.activeInHierarchy)
		{
			back();
		}
	}
	void show_unity_or_applovin()
	{
		AdsManager.Instance.showUnityApplovin();
	}
    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
    }
    public void showlargeNativeAd()
    {
		AdsManager.Instance.showNativeAds("large");
    }

	public void play ()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click,new Vector3(0,0,0));
		}
        // loading_temp is optional. Without it, or after its first use, the store scene loads at
        // once.
        if (loading_temp && isShowAd)
        {
            isShowAd = false;
            loading_temp.SetActive(true);
        }
        else
            Application.LoadLevel("StoreController");
    }
	/// <summary>
	/// Button handler with the same effect as a second Escape, but it sets Quit to false instead of
	/// toggling it.
	/// </summary>
	public void Dissmissquit()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		Quit = false;
		quitdialog.SetActive(false);
		Menu.SetActive(true);
		hideLargeNativeAd();
	}
	public void QuitApp()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		Application.Quit();
	}
	public void more()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Apps+Team");
	}
	public void share()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		SocialNetworks.ShareURL("Missile System Simulation","https://play.google.com/store/apps/details?id=com.norrovel.military.missile.launcher.strike.shoot.war.simulator");
    }
	
	public void sound()
	{
		// Turning sound on also sets the listener volume to 1. Turning it off changes only the
		// preference and sprite here; game scenes mute through Pause.Awake.
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			PlayerPrefs.SetInt("sound",0);
			soundButton.image.sprite = S_off;
		}
		else if (PlayerPrefs.GetInt("sound",1) == 0)
		{
			AudioListener.volume = 1;
			PlayerPrefs.SetInt("sound",1);
			soundButton.image.sprite = S_on;
		}
	}
	
	/// <summary>
	/// Toggles the AudioSource on this object, stores the choice under "music", and sets the
	/// listener volume to 1 when music is turned on.
	/// </summary>
	public void music()
	{
		
		if (PlayerPrefs.GetInt("music",1) == 1)
		{
			PlayerPrefs.SetInt("music",0);
			MusicButton.image.sprite = Music_off;
			audio.Stop();
		}
		else if (PlayerPrefs.GetInt("music",1) == 0)
		{
			AudioListener.volume = 1;
			PlayerPrefs.SetInt("music",1);
			MusicButton.image.sprite = Music_on;
			audio.Play();
		}
	}
	
	public void HelpScreenDialog()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		Menu.SetActive(false);
		HelpScreen.SetActive(true);
	}
	public void back()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		HelpScreen.SetActive(false);
		Menu.SetActive(true);
	}

	

	/// <summary>
	/// This method and enable_setting_dialogue pair the settings dialog with the large native ad,
	/// so the two appear and disappear together.
	/// </summary>
	public void close_setting_dialogue()
	{
		setting_dialogue.SetActive(false);
		hideLargeNativeAd();
	}

	public void enable_setting_dialogue()
	{	
		setting_dialogue.SetActive(true);
		showlargeNativeAd();
    }
	public void show_rewarded_vid()
	{
		AdsManager.Instance.showRewardedUnityApplovin();
	}
}
