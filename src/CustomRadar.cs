using UnityEngine;

/// <summary>
/// Empty component; it has no effect when attached.
/// </summary>
public class CustomRadar : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
