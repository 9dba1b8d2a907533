// The start program: plays the engine's part, runs frames at 60 to a second of game time and takes typed commands.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public partial class GameHost
{
	readonly TextWriter output;
	readonly Dictionary<string, float> held = new Dictionary<string, float>();
	readonly List<Transform> touched = new List<Transform>();

	/// <summary>Waits out each frame's sixtieth of a second, for a player at the keyboard.</summary>
	public bool paced;

	public GameHost(TextWriter output, bool touch = false, string prefsPath = null, int? seed = null)
	{
		this.output = output;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Input.touchSupported = touch;
		Application.platform = touch ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		Application.output = output;
		PlayerPrefs.path = prefsPath ?? "playerprefs.txt";
		if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
		Engine.sceneBuilder = Build;
		RegisterResources();
	}

	public string Scene => Engine.sceneName;

	/// <summary>Loads the first scene, logo.</summary>
	public void Boot() => Engine.Boot("logo");

	/// <summary>Runs one command line; false when it is quit.</summary>
	public bool Command(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0])
		{
			case "run":
				Run(w.Length > 1 ? int.Parse(w[1]) : 1);
				break;
			case "click":
				if (w.Length > 1) Click(w[1]); else ClickEmpty();
				break;
			case "hold":
			case "touch":
				int frames;
				List<string> names = w.Skip(1).ToList();
				if (names.Count > 0 && int.TryParse(names[^1], out frames)) names.RemoveAt(names.Count - 1);
				else frames = 1;
				if (w[0] == "hold") Hold(names, frames); else Touch(names, frames);
				break;
			case "show":
				Show(w.Length > 1 ? w[1] : "");
				break;
			case "quit":
				return false;
			default:
				output.WriteLine("unknown command: " + w[0] + " (run N, click [NAME|TAG], hold KEY[=VALUE]... N, touch NAME... N, show [PREFIX], quit)");
				break;
		}
		return true;
	}

	/// <summary>Runs frames with the keys and touches now held.</summary>
	public void Run(int frames)
	{
		Stopwatch clock = Stopwatch.StartNew();
		for (int i = 0; i < frames; i++)
		{
			Step(null);
			if (paced)
			{
				int wait = (int)((i + 1) * 1000 / Game_HPVCtrl.GAMEFPS - clock.ElapsedMilliseconds);
				if (wait > 0) Thread.Sleep(wait);
			}
		}
	}

	void Step(Vector2? click)
	{
		Input.buttons.Clear();
		Input.axes.Clear();
		foreach (KeyValuePair<string, float> k in held)
		{
			if (k.Key.Contains("Arrow")) Input.axes[k.Key] = k.Value;
			else Input.buttons.Add(k.Key);
		}
		List<Vector2> points = touched.Where(t => t != null).Select(Point).ToList();
		if (click.HasValue)
		{
			points.Add(click.Value);
			Input.mousePosition = Camera.WorldToScreenPoint(click.Value);
		}
		Input.touches = Input.touchSupported ? points.Select(p => new UnityEngine.Touch { position = Camera.WorldToScreenPoint(p) }).ToArray() : new UnityEngine.Touch[0];
		Input.mouseDown = click.HasValue;
		Engine.Step();
		Input.mouseDown = false;
	}

	/// <summary>Button 0 goes down for one frame on an object, found by name or tag, at the centre of its collider.</summary>
	public void Click(string target)
	{
		Transform t = FindTarget(target);
		if (t == null) { output.WriteLine("nothing to click: " + target); Step(null); return; }
		Step(Point(t));
	}

	/// <summary>Button 0 goes down for one frame where no collider is.</summary>
	public void ClickEmpty()
	{
		for (float y = -1.1f; y <= 1.1f; y += 0.05f)
			for (float x = -1.8f; x <= 1.8f; x += 0.05f)
				if (Physics2D.OverlapPoint(new Vector2(x, y)) == null) { Step(new Vector2(x, y)); return; }
		Step(null);
	}

	/// <summary>Holds buttons (Large) and axes (Arrow_X=-1) for some frames, then lets them go.</summary>
	public void Hold(IEnumerable<string> keys, int frames)
	{
		foreach (string k in keys)
		{
			string[] kv = k.Split('=');
			held[kv[0]] = kv.Length > 1 ? float.Parse(kv[1], CultureInfo.InvariantCulture) : 1f;
		}
		Run(frames);
		held.Clear();
	}

	/// <summary>Holds a touch on each named object for some frames (a touch device's on-screen pad).</summary>
	public void Touch(IEnumerable<string> targets, int frames)
	{
		foreach (string name in targets)
		{
			Transform t = FindTarget(name);
			if (t == null) output.WriteLine("nothing to touch: " + name); else touched.Add(t);
		}
		Run(frames);
		touched.Clear();
	}

	/// <summary>The object or one of its parents has a name that starts with the prefix.</summary>
	static bool Named(Transform t, string prefix) => t != null && (t.gameObject.name.StartsWith(prefix) || Named(t.parent, prefix));

	static Transform FindTarget(string target)
	{
		GameObject named = GameObject.Find(target);
		if (named != null) return named.transform;
		foreach (GameObject go in Engine.objects)
			if (!go.destroyed && go.activeInHierarchy && go.tag == target) return go.transform;
		return null;
	}

	static Vector2 Point(Transform t)
	{
		BoxCollider2D box = t.gameObject.GetComponent<BoxCollider2D>();
		if (box == null || !box.enabled) return t.position;
		Rect r = box.WorldRect();
		return new Vector2((r.xMin + r.xMax) / 2, (r.yMin + r.yMax) / 2);
	}

	/// <summary>Prints the scene, each active Text, each shown sprite with its size and what the sound sources play.</summary>
	public void Show(string prefix)
	{
		output.WriteLine("scene " + Scene + ", frame " + Engine.frameCount);
		foreach (GameObject go in Engine.objects.ToArray())
		{
			if (go.destroyed || !go.activeInHierarchy || !Named(go.transform, prefix)) continue;
			Text text = go.GetComponent<Text>();
			if (text != null && text.enabled && text.text != "") output.WriteLine("  text " + go.name + ": " + text.text.Replace("\n", " / "));
			SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
			FadeChange fade = go.GetComponent<FadeChange>();
			if (sr != null && sr.enabled && sr.sprite != null && fade == null)
				output.WriteLine("  sprite " + go.name + ": " + sr.sprite.name
					+ (sr.size.x != 1f || sr.size.y != 1f ? " size " + sr.size.x.ToString("0.##", CultureInfo.InvariantCulture) + "x" + sr.size.y.ToString("0.##", CultureInfo.InvariantCulture) : "")
					+ (sr.flipX ? " flipX" : "") + (sr.flipY ? " flipY" : "")
					+ (sr.color.r != 1f || sr.color.g != 1f || sr.color.b != 1f ? " color " + sr.color : ""));
			if (fade != null && prefix == "") output.WriteLine("  fade: " + sr.color.a.ToString("0.##", CultureInfo.InvariantCulture));
			SoundManager sm = go.GetComponent<SoundManager>();
			foreach (AudioSource a in go.components.OfType<AudioSource>())
			{
				output.WriteLine("  sound " + (sm == null ? go.name : a == sm.bgmSource ? "bgm" : "se") + ": " + (a.isPlaying ? a.clip.name + " volume " + a.volume.ToString("0.###", CultureInfo.InvariantCulture) + (a.loop ? " loop" : "") : "silent")
					+ (a.oneShots.Count > 0 ? ", played " + string.Join(" ", a.oneShots.Select(s => s.clip.name + "@" + s.volume.ToString("0.###", CultureInfo.InvariantCulture))) : ""));
				a.oneShots.Clear();
			}
		}
	}
}
