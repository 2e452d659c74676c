/*
 * Draws a horizontal and a vertical IMGUI slider with skin sk, sized as fractions of the screen.
 * While the horizontal value is non-zero, it moves the object tagged "pointer" along x by twice
 * that value.
 */
using UnityEngine;

public class Sliders : MonoBehaviour 
{
	public GUISkin sk;
	public float horSliderValue;
	public float verSliderValue;
	public GameObject Pointer;
	
	void Start()
	{
	horSliderValue = 0.0F;
    verSliderValue = 0.0F;
	}
	
	void Update()
	{
	if(Pointer == null)
	{
	// Looks up the pointer each frame until an object tagged "pointer" exists.
	Pointer = GameObject.FindGameObjectWithTag("pointer");
	
	}
	}
	void OnGUI()
	 {
	 GUI.skin = sk;
	  horSliderValue = GUI.HorizontalSlider(new Rect(Screen.width * 0.01f, Screen.height * 0.95f, Screen.width*0.4f, Screen.height * 0.1f), horSliderValue, 4.0F, -4.0F);
     verSliderValue = GUI.VerticalSlider(new Rect(Screen.width*0.95f, Screen.height * 0.25f, Screen.width* 0.1f, Screen.height* 0.4f), verSliderValue, 4.0F, -4.0F);
	 
	 
	 // OnGUI can run several times per frame, so the move applies on every call. For example, a
	 // value of 1.5 moves the pointer 3 units per call.
	 if(horSliderValue != 0 && Pointer)
	 {
	 Pointer.transform.position += new Vector3(horSliderValue*2,0,0);
	 }
	 
	 }
}
