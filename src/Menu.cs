/*
 * Keeps the screen awake and offers four button handlers, each loading one of rocketsScene1 to
 * rocketsScene4 by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour 
{
	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void Update () 
	{
	
	}
	public void scene1()
	{
		Application.LoadLevel("rocketsScene1");
            }
	public void scene2()
	{
		Application.LoadLevel("rocketsScene2");
	}
	public void scene3()
	{
		Application.LoadLevel("rocketsScene3");
	}
	public void scene4()
	{
		Application.LoadLevel("rocketsScene4");
	}
	void LoadScene()
	{
	}
}
