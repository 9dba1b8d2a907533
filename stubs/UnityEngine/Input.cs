// Stand-in for the Unity engine (not Unity's code): input state that the host sets before each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public Vector2 position { get; internal set; }
	}

	public static class Input
	{
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static bool mouseDown;

		public static bool touchSupported { get; internal set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount => touches.Length;
		public static Vector3 mousePosition { get; internal set; }

		/// <summary>True on the one frame that button 0 goes down.</summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);

		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
	}
}
