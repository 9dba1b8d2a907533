// Stand-in for the Unity engine (not Unity's code): the frame loop that the host drives.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// One frame: 2D trigger messages, Start for scripts not yet started, Update in the order the
	/// objects were made, then the objects destroyed this frame go and a scene asked for loads.
	/// </summary>
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<GameObject> pendingDestroy = new HashSet<GameObject>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static string pendingScene;
		static bool building;

		internal static string sceneName = "";
		internal static int frameCount;

		/// <summary>Builds the objects of a scene; called with the scene's name when it loads.</summary>
		internal static Action<string> sceneBuilder;

		internal static void Register(GameObject go) => objects.Add(go);

		internal static void Awake(MonoBehaviour mb)
		{
			// While a scene is being built, Awake is held back and sent only after the builder
			// returns, unlike Unity, which calls Awake on each active object as it is created.
			if (building || mb.awoken || !mb.gameObject.activeInHierarchy) return;
			mb.awoken = true;
			mb.Send("Awake");
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb) Awake(mb);
			foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
		}

		internal static void Destroy(GameObject go) => pendingDestroy.Add(go);

		static bool Dying(GameObject go) => go.destroyed || pendingDestroy.Contains(go) || (go.transform.parent is not null && Dying(go.transform.parent.gameObject));

		internal static void LoadScene(string name) => pendingScene = name;

		/// <summary>Clears every object, kept ones too, and loads the first scene.</summary>
		internal static void Boot(string first)
		{
			foreach (GameObject go in objects.ToArray()) go.keepOnLoad = false;
			pendingDestroy.Clear();
			frameCount = 0;
			Load(first);
		}

		static void Load(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && !go.transform.Root().gameObject.keepOnLoad) Remove(go);
			touching.Clear();
			pendingScene = null;
			sceneName = name;
			int first = objects.Count;
			building = true;
			try { sceneBuilder?.Invoke(name); }
			finally { building = false; }
			foreach (GameObject go in objects.Skip(first).ToArray())
				if (go.transform.parent is null) AwakeTree(go);
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			go.transform.parent?.children.Remove(go.transform);
			objects.Remove(go);
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject go) => go.components.OfType<MonoBehaviour>().ToArray();

		internal static void Step()
		{
			frameCount++;
			Triggers();
			foreach (GameObject go in objects.ToArray())
				foreach (MonoBehaviour mb in Scripts(go))
					if (!go.destroyed && go.activeInHierarchy && mb.enabled && !mb.started)
					{
						mb.started = true;
						mb.Send("Start");
					}
			foreach (GameObject go in objects.ToArray())
				foreach (MonoBehaviour mb in Scripts(go))
					if (!go.destroyed && go.activeInHierarchy && mb.enabled && mb.started) mb.Send("Update");
			foreach (GameObject go in pendingDestroy.ToArray()) Remove(go);
			pendingDestroy.Clear();
			if (pendingScene != null) Load(pendingScene);
		}

		/// <summary>Lanes 17 and 18 are separate physics layers that never meet.</summary>
		static bool LanesApart(int a, int b) => (a == 17 && b == 18) || (a == 18 && b == 17);

		/// <summary>The enabled boxes of the active objects, in the order the objects were made.</summary>
		internal static IEnumerable<BoxCollider2D> Boxes()
		{
			foreach (GameObject go in objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is BoxCollider2D b && b.enabled) yield return b;
		}

		static void Triggers()
		{
			List<BoxCollider2D> boxes = Boxes().ToList();
			Rect[] rects = boxes.Select(b => b.WorldRect()).ToArray();
			List<(BoxCollider2D, BoxCollider2D)> now = new List<(BoxCollider2D, BoxCollider2D)>();
			// Only layers 17 and 18 are kept apart here, unlike Unity, where the project's layer
			// collision matrix decides which layers meet.
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].gameObject != boxes[j].gameObject && !LanesApart(boxes[i].gameObject.layer, boxes[j].gameObject.layer)
						&& rects[i].Overlaps(rects[j]))
						now.Add((boxes[i], boxes[j]));
			foreach ((BoxCollider2D a, BoxCollider2D b) in now)
			{
				// Any two overlapping enabled boxes get messages, with no isTrigger or Rigidbody2D
				// check, and OnTriggerExit2D is never sent; Unity needs a trigger and a
				// Rigidbody2D and sends Exit when contact ends.
				string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				foreach (MonoBehaviour mb in Scripts(a.gameObject))
					if (!Dying(a.gameObject) && !Dying(b.gameObject)) mb.Send(message, b);
				foreach (MonoBehaviour mb in Scripts(b.gameObject))
					if (!Dying(a.gameObject) && !Dying(b.gameObject)) mb.Send(message, a);
			}
			touching = new HashSet<(BoxCollider2D, BoxCollider2D)>(now);
		}
	}

	internal struct Rect
	{
		internal float xMin, yMin, xMax, yMax;

		internal bool Contains(Vector2 p) => p.x >= xMin && p.x <= xMax && p.y >= yMin && p.y <= yMax;

		internal bool Overlaps(Rect o) => xMin < o.xMax && o.xMin < xMax && yMin < o.yMax && o.yMin < yMax;
	}
}
