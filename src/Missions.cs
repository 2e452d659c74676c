/*
 * Runs the level-selection screen. Start swaps in unlocked sprites up to the stored
 * Unlockedmissions count and shows a banner. LoadLevel checks each scene against that count, then
 * hands its name to start_loading and enables the loading overlay. Escape returns to the main menu
 * and back() opens the store scene. Every LoadLevel call queues an interstitial, but it is shown
 * only when Pause.isLevelLoadingAd was set by a mission completion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Missions : MonoBehaviour 
{
	private AsyncOperation asyncvar;
	public Text Loadingtext;
	public Image LoadingBar;
	public Button Mission2;
	public Button Mission3;
	public Button Mission4;
	public Button Mission5;
	public Button Mission6;
	public Sprite Mission2unLock;
	public Sprite Mission3unLock;
	public Sprite Mission4unLock;
	public Sprite Mission5unLock;
	public Sprite Mission6unLock;

	public AudioClip click;

	public GameObject loading_temp;
	
	void Start () 
	{
		// With no stored value the default of 1 applies: only mission 1 is open and no sprite
		// changes.
		if(PlayerPrefs.GetInt("Unlockedmissions",1) == 6)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
			Mission6.image.sprite = Mission6unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions",1) == 5)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
			Mission5.image.sprite = Mission5unLock;
		}
		if(PlayerPrefs.GetInt("Unlockedmissions",1) == 4)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
			Mission4.image.sprite = Mission4unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions",1) == 3)
		{
			Mission2.image.sprite = Mission2unLock;
			Mission3.image.sprite = Mission3unLock;
		}
		else if(PlayerPrefs.GetInt("Unlockedmissions",1) == 2)
		{
			Mission2.image.sprite = Mission2unLock;
		}
		AdsManager.Instance.showBanner();
		hideLargeNativeAd();
    }
    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
    }
    void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape) )
		{
			if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
			Application.LoadLevel("MainMenu");
			
		}
			
	}
	public void back()
	{
		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
			Application.LoadLevel("StoreController");
        
	}
	/// <summary>
	/// A locked or unknown name only plays the click and queues the ad check. For example,
	/// "rocketsScene4" with Unlockedmissions at 3 does not load, while rocketsScene1 always loads.
	/// </summary>
	public void LoadLevel(string name)
	{
		Invoke ("show_inters", 0.3f);

		if (PlayerPrefs.GetInt("sound",1) == 1)
		{
			AudioSource.PlayClipAtPoint(click, new Vector3(0,0,0));
		}
		if (name == "rocketsScene2" && PlayerPrefs.GetInt("Unlockedmissions",0) >= 2)
		{
			start_loading.loading_levelValue = name;
			loading_temp.SetActive(true);
		}
		else if (name == "rocketsScene3" && PlayerPrefs.GetInt("Unlockedmissions",0) >= 3)
		{
			start_loading.loading_levelValue = name;
			loading_temp.SetActive(true);
		}
		else if (name == "rocketsScene4" && PlayerPrefs.GetInt("Unlockedmissions",0) >= 4)
		{
			start_loading.loading_levelValue = name;
			loading_temp.SetActive(true);
		}
		else if (name == "rocketsScene5" && PlayerPrefs.GetInt("Unlockedmissions",0) >= 5)
		{
			start_loading.loading_levelValue = name;
			loading_temp.SetActive(true);
		}
		else if (name == "rocketsScene6" && PlayerPrefs.GetInt("Unlockedmissions",0) >= 6)
		{
			start_loading.loading_levelValue = name;
			loading_temp.SetActive(true);
		}
		else if(name == "rocketsScene1")
		{
			
			start_loading.loading_levelValue = name;
			loading_temp.SetActive(true);
		}
	}
	IEnumerator Load()
	{
		yield return asyncvar;
	}
	
	/// <summary>
	/// Runs 0.3 seconds after LoadLevel. It clears the flag before showing, so one mission
	/// completion yields at most one interstitial.
	/// </summary>
	void show_inters()
	{
		if(Pause.isLevelLoadingAd)
		{
			Pause.isLevelLoadingAd = false;
			AdsManager.Instance.ShowInterstitail();
		}
	}
	
	/// <summary>
	/// Shows asyncvar's progress as a whole percentage and scales the bar's x to match. For
	/// example, progress 0.456 gives "45%" and an x scale of 0.45. Does nothing while asyncvar is
	/// null.
	/// </summary>
	void OnGUI()
	{
		if(asyncvar != null)
		{
			double value = (asyncvar.progress*100f);
			value = (int)value;
			Loadingtext.text = value+"%";
			LoadingBar.rectTransform.localScale = new Vector3((float)value/100f, LoadingBar.rectTransform.localScale.y, LoadingBar.rectTransform.localScale.y);
			
		}
	}
	
}
