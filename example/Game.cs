// The host's part: registers the scenes, runs frames of 0.02 s, takes the player's input as typed
// commands and prints what the player would see.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	public const float FrameLength = 0.02f;

	public static void Main()
	{
		Start();
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try { Run(line); }
			catch(Exception e) { Console.WriteLine("cannot run \"" + line + "\": " + e.Message); }
		}
	}

	public static void Start()
	{
		Engine.Reset();
		Engine.scenes.Clear();
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Frame(FrameLength);
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static GameObject Named(string name)
	{
		GameObject go = GameObject.Find(name);
		if(go == null) Console.WriteLine("no object " + name + " on screen");
		return go;
	}

	public static void Run(string line)
	{
		string[] words = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0) return;
		GameObject target;
		switch(words[0])
		{
		case "wait":
			for(float t = 0; t < Number(words[1]) - FrameLength / 2; t += FrameLength) Engine.Frame(FrameLength);
			return;
		case "key":
			KeyCode key;
			Input.keys.Add(Enum.TryParse(words[1], true, out key) ? key : KeyCode.None);
			break;
		case "click":
			if((target = Named(words[1])) == null) return;
			int number;
			if(words.Length == 2 && target.GetComponent<Button>() == null) Console.WriteLine(words[1] + " is no button");
			else if(words.Length == 2) target.GetComponent<Button>().onClick.Invoke();
			else target.SendMessage(words[2], words.Length < 4 ? null : int.TryParse(words[3], out number) ? (object)number : words[3]);
			break;
		case "slider":
			if((target = Named(words[1])) == null) return;
			target.GetComponent<Slider>().value = Number(words[2]);
			break;
		case "mouse":
			Input.mousePosition = new Vector3(Number(words[1]), Screen.height - Number(words[2]), 0);
			Input.mouseDown = true;
			break;
		case "axis":
			Input.axes[words[1]] = Number(words[2]);
			return;
		case "pref":
			PlayerPrefs.SetInt(words[1], (int)Number(words[2]));
			return;
		case "load":
			Application.LoadLevel(words[1]);
			break;
		case "show":
			Show();
			return;
		case "quit":
			Engine.quit = true;
			return;
		default:
			Console.WriteLine("commands: wait SECONDS, key NAME, click OBJECT [METHOD [ARG]], slider OBJECT VALUE, mouse X Y, axis NAME VALUE, pref KEY VALUE, load SCENE, show, quit");
			return;
		}
		Engine.Frame(FrameLength);
	}

	static void Show()
	{
		Console.WriteLine("screen of " + Application.loadedLevelName + ", time scale " + Time.timeScale);
		foreach(GameObject go in Engine.objects)
			if(go.transform.parent == null && go.activeInHierarchy) Show(go.transform, "  ");
		foreach(string drawn in GUI.picture)
			Console.WriteLine("  gui " + drawn);
		foreach(var saved in PlayerPrefs.values)
			Console.WriteLine("  saved " + saved.Key + " = " + saved.Value);
	}

	static void Show(Transform t, string indent)
	{
		string line = indent + t.name + (t.position == Vector3.zero ? "" : " " + t.position);
		if(t.GetComponent<Text>() != null) line += " \"" + t.GetComponent<Text>().text + "\"";
		if(t.GetComponent<Image>() != null) line += " sprite " + t.GetComponent<Image>().sprite.name;
		if(t.GetComponent<Slider>() != null) line += " value " + t.GetComponent<Slider>().value;
		if(t.GetComponent<RWSP_TargetBunker>() != null) line += " health " + t.GetComponent<RWSP_TargetBunker>().BunkerHealth;
		Console.WriteLine(line);
		foreach(Transform child in t.children)
			if(child.gameObject.activeSelf) Show(child, indent + "  ");
	}
}
