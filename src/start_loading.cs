using UnityEngine;

/// <summary>
/// The loading screen on loading_temp: once shown, it loads the level named in loading_levelValue, which
/// Missions sets before showing it and MainMenuController leaves at StoreController.
/// </summary>
public class start_loading : MonoBehaviour {
	public static string loading_levelValue = "StoreController";

	void Start () {
		Application.LoadLevel(loading_levelValue);
	}
}
