// Stand-in for the Unity 4.6 engine (not the engine): named assets, sound, the immediate-mode GUI picture
// and the UI widgets, with only the members that src/, stubs/ and example/ call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Asset : Object
	{
		public Asset(string name) { this.name = name; }
	}
	public class Sprite : Asset { public Sprite(string name) : base(name) { } }
	public class Texture : Asset { public Texture(string name) : base(name) { } }
	public class GUISkin : Asset { public GUISkin(string name) : base(name) { } }
	public class AudioClip : Asset { public AudioClip(string name) : base(name) { } }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		void OnEnable() { if (playOnAwake) Play(); }
		/// <summary>
		/// Play and Stop only log a line, unlike Unity, which plays or stops the clip, and a null
		/// clip throws here.
		/// </summary>
		public void Play() { Engine.Log("music " + clip.name + " playing"); }
		public void Stop() { Engine.Log("music " + clip.name + " stopped"); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.Log("sound " + clip.name); }
	}

	public static class AudioListener
	{
		static float level = 1;
		static bool paused;
		public static float volume { get { return level; } set { if (level != value) Engine.Log("volume " + value); level = value; } }
		public static bool pause { get { return paused; } set { if (paused != value) Engine.Log(value ? "audio paused" : "audio resumed"); paused = value; } }
	}

	// What OnGUI draws this frame is kept in picture; a slider pressed inside its rect takes the value under the mouse.
	public static class GUI
	{
		public static GUISkin skin;
		public static List<string> picture = new List<string>();
		/// <summary>
		/// Nothing is drawn: each call only appends a line to picture, unlike Unity, which draws on
		/// screen.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { picture.Add(image.name + " " + position); }
		static bool Pressed(Rect r) { return Input.mouseDown && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)); }
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Pressed(position)) value = leftValue + (Input.mousePosition.x - position.x) / position.width * (rightValue - leftValue);
			picture.Add("horizontal slider " + position + " at " + value);
			return value;
		}
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
		{
			if (Pressed(position)) value = topValue + (Screen.height - Input.mousePosition.y - position.y) / position.height * (bottomValue - topValue);
			picture.Add("vertical slider " + position + " at " + value);
			return value;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		Sprite shown;
		/// <summary>
		/// Setting null throws here while a sprite is shown, unlike Unity, which accepts a null
		/// sprite.
		/// </summary>
		public Sprite sprite { get { return shown; } set { if (shown != value) Engine.Log("sprite " + name + " " + value.name); shown = value; } }
		public Transform rectTransform { get { return transform; } }
	}

	public class Text : MonoBehaviour
	{
		string shown;
		public string text { get { return shown; } set { if (shown != value) Engine.Log("text " + name + " \"" + value + "\""); shown = value; } }
	}

	public class Slider : MonoBehaviour
	{
		float shown;
		public float minValue = 0, maxValue = 1;
		public float value { get { return shown; } set { shown = Mathf.Clamp(value, minValue, maxValue); } }
	}

	public class Button : MonoBehaviour
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		public Image image { get { return GetComponent<Image>(); } }

		public class ButtonClickedEvent
		{
			List<Action> listeners = new List<Action>();
			public void AddListener(Action call) { listeners.Add(call); }
			public void Invoke() { foreach (Action call in listeners.ToArray()) call(); }
		}
	}
}
