// Test helper: one run of the start program from the logo, with what it prints.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	public readonly StringWriter Out = new StringWriter();
	public readonly GameHost Host;
	public readonly string Prefs;

	public Play(bool touch = false, string prefs = null, int? seed = null)
	{
		Prefs = prefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Host = new GameHost(Out, touch, Prefs, seed);
		Host.Boot();
	}

	public string Scene => Host.Scene;

	/// <summary>Runs host commands, one a line.</summary>
	public Play Do(params string[] commands)
	{
		foreach (string c in commands) Host.Command(c);
		return this;
	}

	/// <summary>What the show command prints.</summary>
	public string Show(string prefix = "")
	{
		int from = Out.ToString().Length;
		Host.Show(prefix);
		return Out.ToString().Substring(from);
	}

	public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	/// <summary>From the logo to the title, its Start run.</summary>
	public static Play Title(bool touch = false, string prefs = null, int? seed = null) => new Play(touch, prefs, seed).Do("run 241");

	/// <summary>From the logo through the title to the mode select.</summary>
	public static Play ModeSel(bool touch = false, string prefs = null, int? seed = null) => Title(touch, prefs, seed).Do("click", "run 47");

	/// <summary>Clicks each target in turn; a click that leaves its scene waits until the next one has started.</summary>
	public Play Route(string route, Action<string> arrived = null)
	{
		foreach (string target in route.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			string from = Scene;
			Do(target == "-" ? "click" : "click " + target);
			for (int i = 0; i < 46 && Scene == from; i++) Do("run 1");
			if (Scene != from) Do("run 1");
			arrived?.Invoke(Scene);
		}
		return this;
	}
}
