// The start program's scenes: what each scene holds, read from the scripts (there are no Unity scene files).
// Art and sound are blank placeholders named as the scripts look them up.
using UnityEngine;
using UnityEngine.UI;

public partial class GameHost
{
	void Build(string name)
	{
		output.WriteLine("scene: " + name);
		switch (name)
		{
			case "logo": Logo(); break;
			case "title": Title(); break;
			case "modesel": ModeSel(); break;
			case "pracsel": PracSel(); break;
			case "vsres": VSRes(); break;
			case "plcnsel": PlCnSel(); break;
			case "comsel": ComSel(); break;
			case "zankisel": ZankiSel(); break;
			case "tagsel": TagSel(); break;
			case "charasel": CharaSel(); break;
			case "areasel": AreaSel(); break;
			case "toursel": TourSel(); break;
			case "readyi":
			case "readyii":
			case "readyiii": Ready(name); break;
			case "option": Option(); break;
			case "howto": Howto(); break;
			case "game": Game(); break;
			case "continue": Continue(); break;
			case "tournament": Tournament(); break;
			case "tourres": TourRes(); break;
			case "staffri":
			case "staffrii":
			case "staffriii": StaffRoll(name); break;
			default:
				output.WriteLine("  (the host can't build " + name + " yet: it loads empty)");
				return;
		}
		Fade();
	}

	/// <summary>What the scripts load from Resources: the prefabs and the blank art.</summary>
	static void RegisterResources()
	{
		RegisterPrefabs();
		RegisterGameArt();
	}

	static GameObject Make(string name, float x = 0f, float y = 0f, Transform parent = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	static SpriteRenderer Picture(GameObject go, string sprite)
	{
		SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
		sr.sprite = new Sprite(sprite);
		return sr;
	}

	static Text Label(string name, float x, float y, string text = "")
	{
		Text t = Make(name, x, y).AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>A clickable box, 0.6 by 0.3 world units unless told otherwise, with a placeholder picture.</summary>
	static GameObject Button(string tag, float x, float y, string name = null, float w = 0.6f, float h = 0.3f)
	{
		GameObject go = Make(name ?? tag, x, y, null, tag);
		Picture(go, "button_" + (name ?? tag));
		go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
		return go;
	}

	/// <summary>The tiled background that a menu's controller script sits on and scrolls.</summary>
	static T Controller<T>(string picture = "menu_backg") where T : Component, new()
	{
		GameObject go = Make("backg");
		Picture(go, picture);
		return go.AddComponent<T>();
	}

	/// <summary>The full-screen overlay that FadeChange darkens and clears.</summary>
	static void Fade()
	{
		GameObject go = Make("Fade");
		SpriteRenderer sr = Picture(go, "fade");
		sr.sortingOrder = 1000;
		sr.size = new Vector2(3.84f, 2.4f);
		go.AddComponent<FadeChange>();
	}

	void Logo()
	{
		Make("Rogo").AddComponent<RogoTimer>();
		Picture(Make("RogoImage"), "rogo");
	}

	void Title()
	{
		Controller<Title_ButtonCtrl>("title_backg");
		Picture(Make("TitleLogo", 0f, 0.5f), "title_logo");
		Label("TapScreen", 0f, -0.4f);
		Label("Copyright", 0f, -1.05f);
		GameObject privacy = Make("PrivacyLink", 1.5f, -1.05f);
		privacy.AddComponent<Text>().text = "Privacy Policy";
		privacy.AddComponent<BoxCollider2D>().size = new Vector2(0.7f, 0.15f);
		privacy.AddComponent<Title_PrivacyLink>();
		if (GameObject.Find("SoundManager") == null) SoundManagerObject();
	}

	/// <summary>The sound manager with its two sources and placeholder clips: 15 BGM tracks and 27 effects.</summary>
	static void SoundManagerObject()
	{
		GameObject go = Make("SoundManager");
		SoundManager sm = go.AddComponent<SoundManager>();
		sm.bgmSource = go.AddComponent<AudioSource>();
		sm.seSource = go.AddComponent<AudioSource>();
		for (int i = 0; i < sm.bgmtrack.Length; i++) sm.bgmtrack[i] = new AudioClip("bgm_" + i);
		for (int i = 0; i < sm.setrack.Length; i++) sm.setrack[i] = new AudioClip("se_" + i);
	}

	void ModeSel() => Menu<ModeSel_ButtonCtrl>(5);
}
