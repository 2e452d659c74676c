// Stand-in for the phone's share sheet (a plain stand-in): prints what would be shared.
using UnityEngine;

public class SocialNetworks {
	public static void ShareURL(string title, string url)
	{
		MonoBehaviour.print("share \"" + title + "\" " + url);
	}
}
