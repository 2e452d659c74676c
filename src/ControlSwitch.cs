/*
 * At Awake the stored "control" value picks the UI: 1 or unset shows the simple set, any other
 * value shows the advanced set plus the mouse-click controller; Escape loads build scene 0.
 */
using UnityEngine;

public class ControlSwitch : MonoBehaviour {

	   public GameObject SimpleControl;
	   public GameObject AdvancedControl;
	
	
	   public GameObject simpleFireButton;
	   public GameObject simpleSlider;
	
	   public GameObject advancedFirebutton;
	   public GameObject advancedChangeButton;
    public GameObject MouseClickControler;
	
	   void Awake()
	   {
		  
		 if(PlayerPrefs.GetInt("control",1)  == 1)
		 {
			 SimpleControl.SetActive(true);
			 simpleFireButton.SetActive(true);
			 simpleSlider.SetActive(true);
		 }
		 else
		 {
			AdvancedControl.SetActive(true);
			 advancedFirebutton.SetActive(true);
			 advancedChangeButton.SetActive(true);
		 
            MouseClickControler.SetActive(true);
		}
	   }
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel(0);
	}
}
