// Stand-in for the Unity engine (not Unity's code): objects, components and the transform tree.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public string name
		{
			get { return this is Component c && c.owner is not null ? c.owner.name : objectName; }
			set { if (this is Component c && c.owner is not null) c.owner.name = value; else objectName = value; }
		}

		/// <summary>The GameObject itself, or the one a component sits on.</summary>
		static GameObject Owner(Object obj) => obj as GameObject ?? (obj as Component)?.gameObject;

		/// <summary>Removes a GameObject, its children and components at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			// In this stub, destroying a component removes its whole GameObject. Unity removes
			// only that component.
			GameObject go = Owner(obj);
			if (go is not null) Engine.Destroy(go);
		}

		/// <summary>Keeps a root GameObject when the next scene loads.</summary>
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = Owner(obj);
			if (go is not null) go.transform.Root().gameObject.keepOnLoad = true;
		}

		/// <summary>A copy of a GameObject with its children and components, in the current scene.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject go = Owner(original);
			GameObject copy = go.Clone(null);
			copy.name = go.name + "(Clone)";
			Engine.AwakeTree(copy);
			// This stub returns the GameObject even when a component was passed in. Unity returns
			// the copied component.
			return copy;
		}

		static bool IsNull(Object o) => o is null || o.destroyed;

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o ? this == o : other is null && IsNull(this);

		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;

		public Transform transform => owner.transform;

		public T GetComponent<T>() where T : class => owner.GetComponent<T>();

		/// <summary>Copies the state of a prefab's component into this copy.</summary>
		internal virtual void CopyFrom(Component source)
		{
			for (Type t = GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(source);
					f.SetValue(this, v is Array a ? a.Clone() : v);
				}
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Calls the script's message method, public or private, when it has one.</summary>
		internal void Send(string message, params object[] args)
		{
			if (!messages.TryGetValue((GetType(), message), out MethodInfo m))
			{
				for (Type t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
						x => x.Name == message && x.GetParameters().Length == args.Length);
				messages[(GetType(), message)] = m;
			}
			if (m == null) return;
			try { m.Invoke(this, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keepOnLoad;
		internal readonly bool isPrefab;

		public Transform transform { get; }
		public string tag { get; internal set; } = "Untagged";
		public int layer { get; set; }

		internal GameObject(string name, bool prefab = false)
		{
			this.name = name;
			isPrefab = prefab;
			transform = new Transform { owner = this };
			components.Add(transform);
			if (!prefab) Engine.Register(this);
		}

		internal bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value && !isPrefab) Engine.AwakeTree(this);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		internal T AddComponent<T>() where T : Component, new()
		{
			T c = new T { owner = this };
			components.Add(c);
			if (!isPrefab && c is MonoBehaviour mb) Engine.Awake(mb);
			return c;
		}

		/// <summary>The first active object of the scene with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, activeSelf = activeSelf };
			copy.transform.CopyFrom(transform);
			if (parent is not null) copy.transform.SetParent(parent, false);
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.owner = copy;
				n.CopyFrom(c);
				copy.components.Add(n);
			}
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 p = parentTransform is null ? new Vector3(1f, 1f, 1f) : parentTransform.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		/// <summary>World position: the local position scaled and moved by every parent.</summary>
		public Vector3 position
		{
			get
			{
				if (parentTransform is null) return localPosition;
				Vector3 o = parentTransform.position, s = parentTransform.lossyScale;
				// Parent rotation plays no part here. Unity's world position also applies it.
				return new Vector3(o.x + s.x * localPosition.x, o.y + s.y * localPosition.y, o.z + s.z * localPosition.z);
			}
			set
			{
				if (parentTransform is null) { localPosition = value; return; }
				Vector3 o = parentTransform.position, s = parentTransform.lossyScale;
				localPosition = new Vector3(Div(value.x - o.x, s.x), Div(value.y - o.y, s.y), Div(value.z - o.z, s.z));
			}
		}

		static float Div(float a, float b) => b == 0f ? 0f : a / b;

		/// <summary>Setting the parent keeps the world position and scale, as Unity does.</summary>
		public Transform parent
		{
			get => parentTransform;
			set => SetParent(value, true);
		}

		internal void SetParent(Transform value, bool worldStays)
		{
			Vector3 world = position, scale = lossyScale;
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
			if (!worldStays) return;
			position = world;
			Vector3 p = value is null ? new Vector3(1f, 1f, 1f) : value.lossyScale;
			localScale = new Vector3(Div(scale.x, p.x), Div(scale.y, p.y), Div(scale.z, p.z));
		}

		internal Transform Root() => parentTransform is null ? this : parentTransform.Root();

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		/// <summary>A direct child by name, or null.</summary>
		public Transform Find(string name)
		{
			// Only a plain child name matches in this stub. Unity's Transform.Find also follows
			// paths of names split by '/'.
			foreach (Transform c in children) if (c.gameObject.name == name) return c;
			return null;
		}

		internal override void CopyFrom(Component source)
		{
			Transform t = (Transform)source;
			localPosition = t.localPosition;
			localScale = t.localScale;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
