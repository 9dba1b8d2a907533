// Stand-in for the Unity engine (not Unity's code): UI text, scene management and the event system namespace.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		/// <summary>The scene loads at the end of this frame.</summary>
		public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);

		public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>Only imported by the scripts; no events are sent.</summary>
	public class EventSystem : Behaviour
	{
	}
}
