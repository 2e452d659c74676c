/*
 * Declares the mission complete once no objects tagged "Enemy" remain. It then raises the stored
 * Unlockedmissions count so the next mission opens in the level menu.
 */
using UnityEngine;

public class MissionCompleteController : MonoBehaviour {
	public GameObject[] Enemies;
	public int CurrentEnemies;
	public GameObject TopviewCam;
			/// <summary>
			/// Set after the first completion, so the dialog and the unlock run once per scene.
			/// </summary>
			bool chk;
	// Use this for initialization
	void Start () {
		Enemies = GameObject.FindGameObjectsWithTag("Enemy");
		// The enemy list is refreshed every second, starting after one second, so completion is
		// noticed up to a second after the last enemy disappears.
		InvokeRepeating("update_enemy",1,1);
	}
	void update_enemy()
	{
				Enemies = GameObject.FindGameObjectsWithTag("Enemy");
		}
	// Update is called once per frame
	void Update () 
	{
		CurrentEnemies = Enemies.Length;
		if(CurrentEnemies == 0 && !chk )
		{
			gameObject.GetComponent<Pause>().Missioncomplete();
			TopviewCam.SetActive(false);
			// Unlocks only move forward. For example, finishing rocketsScene2 with a stored 2
			// stores 3, but a stored 5 is left unchanged.
			if(Application.loadedLevelName == "rocketsScene1" && PlayerPrefs.GetInt("Unlockedmissions") < 2  )
			{
				PlayerPrefs.SetInt("Unlockedmissions",2);			
			}
			else if(Application.loadedLevelName == "rocketsScene2" && PlayerPrefs.GetInt("Unlockedmissions") < 3  )
			{
				PlayerPrefs.SetInt("Unlockedmissions",3);			
			}
			else if(Application.loadedLevelName == "rocketsScene3" && PlayerPrefs.GetInt("Unlockedmissions") < 4  )
			{
				PlayerPrefs.SetInt("Unlockedmissions",4);			
			}
			else if(Application.loadedLevelName == "rocketsScene4" && PlayerPrefs.GetInt("Unlockedmissions") < 5  )
			{
				PlayerPrefs.SetInt("Unlockedmissions",5);			
			}else if(Application.loadedLevelName == "rocketsScene5" && PlayerPrefs.GetInt("Unlockedmissions") < 6  )
			{
				PlayerPrefs.SetInt("Unlockedmissions",6);			
			}
			chk = true;
		}
	}
}
