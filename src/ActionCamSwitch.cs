/*
 * Each enable switches on one of two camera component pairs, chosen at even odds, and each disable
 * switches all four off again.
 */
using UnityEngine;

public class ActionCamSwitch : MonoBehaviour {

void OnEnable()
	{
		// Integer Range excludes 4, so it yields 0 to 3, and 0 or 1 (half the cases) picks the
		// first pair.
		if(Random.Range(0,4)<2)
		{
			this.gameObject.GetComponent<ActionCamera>().enabled = true;
			this.gameObject.GetComponent<SmoothFollow>().enabled = true;
		}
		else
		{
			this.gameObject.GetComponent<ActionCamera2>().enabled = true;
			this.gameObject.GetComponent<SmoothLookAt>().enabled = true;
		}
	}

void OnDisable()
	{
		this.gameObject.GetComponent<ActionCamera>().enabled = false;
		this.gameObject.GetComponent<SmoothFollow>().enabled = false;
		this.gameObject.GetComponent<ActionCamera2>().enabled = false;
		this.gameObject.GetComponent<SmoothLookAt>().enabled = false;
	}
}
