// Stand-in for the Unity engine (not Unity's code): sprites, renderers and the camera. Nothing is drawn.
namespace UnityEngine
{
	public class Sprite : Object
	{
		/// <summary>A blank placeholder sprite with a name.</summary>
		internal Sprite(string name)
		{
			this.name = name;
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public bool flipX { get; set; }
		public bool flipY { get; set; }
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

		/// <summary>The drawn width and height, as a tiled gauge uses it.</summary>
		public Vector2 size { get; set; } = new Vector2(1f, 1f);
	}

	/// <summary>An orthographic camera at the origin: the screen is 384 by 240 pixels, 100 to a world unit.</summary>
	public class Camera : Component
	{
		internal const float Width = 384f, Height = 240f, PixelsPerUnit = 100f;

		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - Width / 2) / PixelsPerUnit, (p.y - Height / 2) / PixelsPerUnit, 0f);

		internal static Vector3 WorldToScreenPoint(Vector2 p) => new Vector3(p.x * PixelsPerUnit + Width / 2, p.y * PixelsPerUnit + Height / 2, 0f);
	}
}
