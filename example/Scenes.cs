using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene from the game's classes, as Unity would from its scene files; serialized fields
/// are set by name, as the inspector does. Art and sound are blank placeholders with a name.
/// </summary>
public static class Scenes {
	public static void Register(){
		Engine.scenes["Loading"] = () => Add<LoadingScene>(Game(null).gameObject, "garrotecLogo", new Texture2D(512, 256) { name = "logo" });
		Engine.scenes["Home"] = Home;
		Engine.scenes["Galeri"] = Galeri;
		Engine.scenes["Soal"] = Soal;
		Engine.scenes["Memory"] = Memory;
		Engine.scenes["Laporan"] = Laporan;
	}

	static void Home(){
		Add<BackClose>(Game(null).gameObject);
		string[] menu = { "Galeri", "Soal", "Memory", "Laporan" };
		for(int i = 0; i < menu.Length; i++){
			Add<Navigation>(Button(menu[i], -6 + 4 * i, 2), "nextScene", menu[i]);
		}
		var upgraded = Obj("UpgradedText", -6, -2);
		Add<TextMesh>(upgraded, "text", "Versi lengkap");
		upgraded.SetActive(false);
		Add<Upgrade>(Button("Upgrade", -6, -2), "UpgradedText", upgraded);
		Add<OpenLinkApps>(Button("Link", -2, -2), "link", "https://example.com/apps");
		Add<ShareVia>(Button("Share", 2, -2));
		// The locked item is an extra link, so that every other part stays open in the free version.
		var more = Button("MoreApps", 6, -2);
		Add<OpenLinkApps>(more, "link", "https://example.com/more");
		Add<LockUnfull>(more, "spLock", new Sprite { name = "lock" });
	}

	/// <summary>
	/// Three slots side by side: the previous picture, the one shown and the next.
	/// </summary>
	static void Galeri(){
		Game("Home");
		var slots = new GameObject[3];
		for(int i = 0; i < slots.Length; i++){
			slots[i] = Obj("Slot" + i, 12 * (i - 1), 0, 6);
			slots[i].AddComponent<SpriteRenderer>();
		}
		Add<SliderManager>(Obj("Slider"), "objectGambar", slots, "gambar", Assets<Sprite>("gambar", 20),
			"nextTexture", new Texture2D(64, 64) { name = "next" }, "prevTexture", new Texture2D(64, 64) { name = "prev" });
	}

	static void Soal(){
		Game("Home");
		var soal = Obj("Soal").AddComponent<GenerateSoal>();
		var pilihan = new KlikJawab[3];
		for(int i = 0; i < pilihan.Length; i++){
			var o = Button("Pilihan" + i, -5 + 5 * i, -1);
			pilihan[i] = Add<KlikJawab>(o, "soal", soal, "anim", o.AddComponent<Animator>(), "id", i);
		}
		Set(soal, "gambar", Assets<Sprite>("gambar", 10), "suaraGambar", Assets<AudioClip>("gambar", 10), "sour", soal.gameObject.AddComponent<AudioSource>(),
			"benarClip", new AudioClip { name = "benar" }, "salahClip", new AudioClip { name = "salah" }, "pilihan", pilihan);
	}

	static void Memory(){
		var sm = Game("Home");
		var popup = Obj("Popup", 0, 0, 4);
		var anim = popup.AddComponent<Animator>();
		anim.events["PopupRupi"] = new[] { "playSuara", "PlayPartikel", "endScene" };
		Add<AnimHandleerGame3>(popup, "manager", sm, "clip", new AudioClip { name = "tepuk" }, "sour", popup.AddComponent<AudioSource>(),
			"particle", new[] { Obj("Partikel", 0, 0, 1, popup).AddComponent<ParticleSystem>() });
		var level = Obj("Level");
		var faces = Assets<Sprite>("kartu", 24);
		var holder = level.AddComponent<SpriteHolder>();
		for(int i = 0; i < faces.Length; i++){
			Set(holder, "texture" + (i + 1).ToString("00"), faces[i]);
		}
		Add<Level>(level, "animhandling", anim, "sour", level.AddComponent<AudioSource>(), "salahClip", new AudioClip { name = "salah" }, "benarClip", new AudioClip { name = "benar" });
		for(int i = 0; i < 12; i++){
			var card = Obj("Kartu" + (i + 1), -4.5f + 3 * (i % 4), 3 - 3 * (i / 4), 2.5f);
			card.tag = "Picture";
			card.AddComponent<BoxCollider>();
			card.AddComponent<Animator>();
			card.AddComponent<PictureAction>();
			Obj("Front", 0, 0, 1, card).AddComponent<SpriteRenderer>();
		}
	}

	/// <summary>
	/// Two pages side by side, the quiz's and the memory game's, of seven rows each; the arrows
	/// below them.
	/// </summary>
	static void Laporan(){
		Game("Home");
		var pages = new GameObject[2];
		for(int p = 0; p < pages.Length; p++){
			pages[p] = Obj(p == 0 ? "LaporanBermain" : "LaporanMemory", 17 * p, 0);
			TextMesh[] tanggal = new TextMesh[7], persen = new TextMesh[7], jumMain = new TextMesh[7];
			var bar = new GameObject[7];
			for(int i = 0; i < bar.Length; i++){
				float y = 3.6f - 1.1f * i;
				tanggal[i] = Obj("Tanggal" + i, -7, y, 1, pages[p]).AddComponent<TextMesh>();
				bar[i] = Obj("Bar" + i, 0, y, 0.8f, pages[p]);
				Add<SpriteRenderer>(bar[i], "sprite", new Sprite { name = "bar" });
				persen[i] = Obj("Persen" + i, 3.5f, y, 1, pages[p]).AddComponent<TextMesh>();
				jumMain[i] = Obj("Main" + i, 6.5f, y, 1, pages[p]).AddComponent<TextMesh>();
			}
			var laporan = p == 0 ? pages[p].AddComponent<LaporanBermain>() : (Component)pages[p].AddComponent<LaporanMemory>();
			Set(laporan, "tanggal", tanggal, "persen", persen, "jumMain", jumMain, "bar", bar);
		}
		var slide = Obj("Slide").AddComponent<SlideLaporan>();
		var arrows = new[] { Button("Prev", 0, -4.2f), Button("Next", 0, -4.2f) };
		Set(slide, "bagianLaporan", pages, "prev", arrows[0], "next", arrows[1]);
		for(int i = 0; i < arrows.Length; i++){
			Add<KlikNextPrevLaporan>(arrows[i], "tipe", i, "laporan", slide);
			Add<PositioningPrevNext>(arrows[i], "tipe", i);
		}
	}

	/// <summary>
	/// The object "Game" with the fading SceneManager, and BackNavig to the given scene.
	/// </summary>
	static SceneManager Game(string back){
		var go = Obj("Game");
		var sm = Add<SceneManager>(go, "transitionBG", new Texture2D(1, 1) { name = "fade" });
		if(back != null) Add<BackNavig>(go, "toScene", back, "scManager", sm);
		return sm;
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float scale = 1, GameObject parent = null){
		var go = new GameObject(name);
		if(parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y);
		go.transform.localScale = new Vector3(scale, scale, 1);
		return go;
	}

	/// <summary>
	/// A tappable sprite three units wide, its sprite named after it.
	/// </summary>
	static GameObject Button(string name, float x, float y){
		var go = Obj(name, x, y, 3);
		Add<SpriteRenderer>(go, "sprite", new Sprite { name = name.ToLowerInvariant() });
		Add<BoxCollider2D>(go, "size", new Vector2(3, 3));
		return go;
	}

	static T[] Assets<T>(string name, int count) where T : UnityEngine.Object, new() => Enumerable.Range(1, count).Select(i => new T { name = name + i.ToString("00") }).ToArray();

	static T Add<T>(GameObject go, params object[] fields) where T : Component, new() => Set(go.AddComponent<T>(), fields);

	/// <summary>
	/// Sets fields by name and value, private ones too.
	/// </summary>
	static T Set<T>(T c, params object[] fields){
		for(int i = 0; i < fields.Length; i += 2){
			var f = c.GetType().GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			f.SetValue(c, f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, fields[i + 1]) : fields[i + 1]);
		}
		return c;
	}
}
