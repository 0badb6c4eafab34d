// Stand-in for the Unity engine: vectors, rects, colours and the static services (time, screen,
// input, GUI, camera, physics, application), only the members the game's scripts and the example call.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 right => new Vector2(1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float f) => new Vector2(a.x * f, a.y * f);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 right => new Vector3(1, 0);
		public static Vector3 left => new Vector3(-1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height){ this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a){ this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black => new Color(0, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
		public static float Sign(float f) => f >= 0 ? 1 : -1;
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>From min up to max, leaving max out.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time {
		/// <summary>
		/// Fixed at 1/60 s per frame, where Unity measures each frame, so every timer in the game
		/// here advances by frame count alone.
		/// </summary>
		public static float deltaTime => 1 / 60f;
		public static float fixedDeltaTime => 0.02f;
		public static float time { get; internal set; }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 800×480 screen, where Unity reports the device's size.
		/// </summary>
		public static int width => 800;
		public static int height => 480;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine("log " + message);
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static event Action quitting;

		/// <summary>Loads the scene once the current frame ends.</summary>
		public static void LoadLevel(string name){
			Engine.sceneToLoad = name;
		}

		/// <summary>
		/// Prints and raises quitting but ends nothing itself, unlike a Unity build, which exits;
		/// the example's loop stops only because the event sets its flag.
		/// </summary>
		public static void Quit(){
			Console.WriteLine("quit");
			quitting?.Invoke();
		}

		public static void OpenURL(string url) => Console.WriteLine("url " + url);
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount => touches.Length;
		internal static bool back;
		public static Touch GetTouch(int index) => touches[index];
		/// <summary>Escape is the phone's back key.</summary>
		public static bool GetKeyUp(KeyCode key) => key == KeyCode.Escape && back;
	}

	public class GUIStyle {}
	public class GUISkin {
		public GUIStyle label = new GUIStyle();
	}

	/// <summary>
	/// GUI rects run down from the top of the screen.
	/// </summary>
	public static class GUI {
		public static Color color = Color.white;
		public static int depth;
		public static GUISkin skin = new GUISkin();

		public static void DrawTexture(Rect position, Texture image) => Engine.drawn.Add((image, position, color));

		/// <summary>True in the frame a tap is lifted inside the rect.</summary>
		public static bool Button(Rect position, string text, GUIStyle style) => Engine.click is Vector2 c && position.Contains(new Vector2(c.x, Screen.height - c.y));
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction){ this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		/// <summary>Hits 3D colliders only.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo){
			// The ray's direction is ignored: the hit is the 3D collider whose box holds the
			// origin's x and y, where Unity casts along the ray.
			hitInfo = new RaycastHit { transform = Engine.Hit(ray.origin, true)?.transform };
			return hitInfo.transform != null;
		}
	}

	/// <summary>
	/// Orthographic, size 5, at the origin; screen y runs up from the bottom.
	/// </summary>
	public class Camera : Component {
		public static Camera main = new Camera();
		public float orthographicSize = 5;
		float halfWidth => orthographicSize * Screen.width / Screen.height;

		public Vector3 ViewportToWorldPoint(Vector3 v) => new Vector3((v.x * 2 - 1) * halfWidth, (v.y * 2 - 1) * orthographicSize, v.z);
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z));
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3((p.x / halfWidth + 1) / 2 * Screen.width, (p.y / orthographicSize + 1) / 2 * Screen.height, p.z);
		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(p), Vector3.forward);
	}
}
