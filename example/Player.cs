using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's part: a finger, the back key and the eyes, one typed command at a time.
/// </summary>
public static class Player {
	public static void Run(string command){
		string[] w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch(w.FirstOrDefault()){
		case "wait":
			for(int i = 0; i < Math.Round(Number(w[1]) * 60); i++) Engine.Frame();
			break;
		case "tap":
			var at = w.Length == 3 ? new Vector2(Number(w[1]), Number(w[2])) : Where(w[1]);
			if(at is Vector2 p){
				Finger(TouchPhase.Began, p);
				Finger(TouchPhase.Ended, p, p);
			}
			break;
		case "swipe":
			float d = w[1] == "left" ? -150 : 150;
			Finger(TouchPhase.Began, new Vector2(400 - d, 240));
			Finger(TouchPhase.Moved, new Vector2(400, 240));
			Finger(TouchPhase.Ended, new Vector2(400 + d, 240));
			break;
		case "back":
			Engine.Frame(back: true);
			break;
		case "show":
			Show();
			break;
		case null:
			break;
		default:
			Console.WriteLine("commands: wait S, tap NAME, tap X Y, swipe left, swipe right, back, show");
			break;
		}
	}

	/// <summary>One frame with one finger; click is set where a tap is lifted.</summary>
	static void Finger(TouchPhase phase, Vector2 at, Vector2? click = null) => Engine.Frame(new[] { new Touch { phase = phase, position = at } }, click: click);

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// The screen point of the named object, else of the GUI texture of that name drawn last frame.
	/// </summary>
	static Vector2? Where(string name){
		var o = GameObject.Find(name);
		if(o != null) return Camera.main.WorldToScreenPoint(o.transform.position);
		foreach(var (texture, r, _) in Engine.drawn){
			if(texture.name == name) return new Vector2(r.x + r.width / 2, Screen.height - r.y - r.height / 2);
		}
		Console.WriteLine("nothing named " + name + " on the screen");
		return null;
	}

	static void Show(){
		foreach(var o in Engine.objects.Where(o => o.activeInHierarchy)){
			var t = o.transform;
			string line = FormattableString.Invariant($"{o.name} at ({t.position.x:0.##}, {t.position.y:0.##}) scale ({t.localScale.x:0.##}, {t.localScale.y:0.##})");
			line += Part("sprite", o.GetComponent<SpriteRenderer>()?.sprite?.name) + Part("text", o.GetComponent<TextMesh>()?.text) + Part("anim", o.GetComponent<Animator>()?.state);
			Console.WriteLine(line);
		}
		foreach(var (texture, r, color) in Engine.drawn){
			Console.WriteLine(FormattableString.Invariant($"gui {texture.name} rect ({r.x:0}, {r.y:0}, {r.width:0}, {r.height:0}) alpha {color.a:0.00}"));
		}
	}

	static string Part(string label, string value) => value == null ? "" : " " + label + " \"" + value + "\"";
}
