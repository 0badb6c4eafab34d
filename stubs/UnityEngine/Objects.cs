// Stand-in for the Unity engine: objects, components and the player loop (Engine), only the members
// the game's scripts and the example call. It draws nothing; what happens is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement {}
namespace UnityEngine.UI {}

namespace UnityEngine {
	public class SerializeField : Attribute {}
	public class HideInInspector : Attribute {}

	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy(Object o){
			o.destroyed = true;
			if(o is GameObject go){
				Engine.objects.Remove(go);
				foreach(var t in go.transform.children) Destroy(t.gameObject);
			}
		}

		/// <summary>
		/// As in Unity, a destroyed object equals null.
		/// </summary>
		public static bool operator ==(Object a, Object b){
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object b && this == b;
		public override int GetHashCode() => base.GetHashCode();
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value){
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new(){
			var c = new T { name = name, gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName){
			foreach(var c in components.ToArray()) Engine.Send(c, methodName);
		}

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Collider2D collider2D => GetComponent<Collider2D>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public bool CompareTag(string tag) => gameObject.tag == tag;
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	/// <summary>
	/// No rotation: position is the parent's position plus localPosition.
	/// </summary>
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform>();

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void SetParent(Transform p, bool worldPositionStays){
			parent = p;
			p.children.Add(this);
		}

		public Transform Find(string n) => children.Find(c => c.name == n);

		public void Translate(Vector3 v){
			localPosition += v;
		}
	}

	/// <summary>
	/// The player loop: the example registers a builder for each scene and runs the frames.
	/// </summary>
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		/// <summary>What OnGUI drew in the last frame.</summary>
		public static List<(Texture texture, Rect rect, Color color)> drawn = new List<(Texture, Rect, Color)>();
		internal static string sceneToLoad;
		internal static Vector2? click;

		/// <summary>
		/// One frame of 1/60 s with these touches; click is where a finger was lifted (a tap).
		/// </summary>
		public static void Frame(Touch[] touches = null, bool back = false, Vector2? click = null){
			Time.time += Time.deltaTime;
			Input.touches = touches ?? new Touch[0];
			Input.back = back;
			Engine.click = click;
			var behaviours = Behaviours();
			foreach(var b in behaviours.Where(Active).Where(b => !b.started)){
				b.started = true;
				Send(b, "Start");
			}
			if(click != null) Hit(Camera.main.ScreenToWorldPoint(click.Value), false)?.SendMessage("OnMouseUp");
			foreach(var b in behaviours.Where(Active)) Send(b, "Update");
			drawn.Clear();
			foreach(var b in behaviours.Where(Active)) Send(b, "OnGUI");
			if(sceneToLoad != null) Load();
		}

		static void Load(){
			string scene = sceneToLoad;
			sceneToLoad = null;
			foreach(var o in objects.ToArray()) Object.Destroy(o);
			scenes[scene]();
			Application.loadedLevelName = scene;
			Console.WriteLine("scene " + scene);
			foreach(var b in Behaviours()) Send(b, "Awake");
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static bool Active(MonoBehaviour b) => b.gameObject.activeInHierarchy;

		internal static void Send(Component c, string method){
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}

		/// <summary>
		/// The last made active object whose enabled collider, a box the size of its scale, holds the
		/// world point.
		/// </summary>
		internal static GameObject Hit(Vector3 p, bool only3D) => objects.LastOrDefault(o => o.activeInHierarchy
			&& (o.GetComponent<BoxCollider>()?.enabled == true || !only3D && o.GetComponent<Collider2D>()?.enabled == true)
			&& Mathf.Abs(p.x - o.transform.position.x) <= o.transform.localScale.x / 2
			&& Mathf.Abs(p.y - o.transform.position.y) <= o.transform.localScale.y / 2);
	}
}
