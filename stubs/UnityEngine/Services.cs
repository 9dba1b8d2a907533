// Stand-in for the Unity engine (not Unity's code): saved settings, resources, the platform and sound sources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Integer settings kept in a text file of "key=value" lines, read on first use and written by Save.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string file = "playerprefs.txt";

		internal static string path
		{
			get => file;
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] kv = line.Split('=', 2);
					if (kv.Length == 2 && int.TryParse(kv[1], out int v)) values[kv[0]] = v;
				}
			return values;
		}

		public static int GetInt(string key, int defaultValue) => Values().TryGetValue(key, out int v) ? v : defaultValue;

		public static void SetInt(string key, int value) => Values()[key] = value;

		public static void Save() => File.WriteAllLines(file, Values().Select(kv => kv.Key + "=" + kv.Value));
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		internal static readonly Dictionary<string, Sprite[]> folders = new Dictionary<string, Sprite[]>();

		/// <summary>A prefab that the host registered under this path.</summary>
		public static Object Load(string path) => prefabs.TryGetValue(path.TrimEnd('/'), out Object o) ? o : null;

		/// <summary>The placeholder sprites of a folder, empty when it holds none.</summary>
		public static T[] LoadAll<T>(string path) where T : Object
		{
			if (typeof(T) != typeof(Sprite)) return new T[0];
			return folders.TryGetValue(path.TrimEnd('/'), out Sprite[] s) ? s.Cast<T>().ToArray() : new T[0];
		}

		/// <summary>Registers blank sprites under a folder.</summary>
		internal static void AddSprites(string folder, IEnumerable<string> names) => folders[folder] = names.Select(n => new Sprite(n)).ToArray();
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
	}

	public static class Application
	{
		/// <summary>Where OpenURL writes: there is no browser here.</summary>
		internal static TextWriter output = Console.Out;

		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.LinuxPlayer;

		public static void OpenURL(string url) => output.WriteLine("open url: " + url);
	}

	public class AudioClip : Object
	{
		internal AudioClip(string name)
		{
			this.name = name;
		}
	}

	/// <summary>A sound source that records what it plays; there is no sound device.</summary>
	public class AudioSource : Component
	{
		internal readonly List<(AudioClip clip, float volume)> oneShots = new List<(AudioClip, float)>();

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = clip != null;

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip, float volumeScale) => oneShots.Add((clip, volumeScale));
	}
}
