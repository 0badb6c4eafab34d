// Stand-in for the Unity engine: assets, components, PlayerPrefs and the Android bridge, only the
// members the game's scripts and the example call. Assets are blank placeholders with a name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Sprite : Object {}
	public class AudioClip : Object {}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height){ this.width = width; this.height = height; }
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Collider2D : Component {
		public bool enabled = true;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
	}

	public class BoxCollider : Component {
		public bool enabled = true;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play() => Console.WriteLine("sound " + clip?.name);
	}

	public class ParticleSystem : Component {
		public void Play() => Console.WriteLine("particles " + name);
	}

	public class Animator : Component {
		/// <summary>The state last played.</summary>
		public string state;
		/// <summary>The methods that entering a state sends to this object, as its clip's events do.</summary>
		public Dictionary<string, string[]> events = new Dictionary<string, string[]>();

		public void Play(string stateName){
			if(stateName == state) return;
			state = stateName;
			Console.WriteLine("anim " + name + " " + stateName);
			if(events.TryGetValue(stateName, out var methods)){
				foreach(var m in methods) gameObject.SendMessage(m);
			}
		}
	}

	/// <summary>
	/// Kept as key=value lines in a file in the working folder, read anew at every call.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read() => File.Exists(file)
			? File.ReadLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		static void Write(string key, string value){
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static bool HasKey(string key) => Read().ContainsKey(key);
		public static int GetInt(string key, int defaultValue) => Read().TryGetValue(key, out var v) && int.TryParse(v, out int i) ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue) => Read().TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
		public static void SetInt(string key, int value) => Write(key, value.ToString());
		public static void SetFloat(string key, float value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// There is no phone here: a call on a Java object is printed.
	/// </summary>
	public class AndroidJavaObject {
		protected string className;
		public AndroidJavaObject(string className){ this.className = className; }
		public void Call(string methodName, params object[] args) => Console.WriteLine("android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) {}
		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(className + "." + fieldName);
	}
}
