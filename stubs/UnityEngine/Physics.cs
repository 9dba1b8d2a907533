// Stand-in for the Unity engine (not Unity's code): 2D box colliders and point queries.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 offset { get; set; }
		public Vector2 size { get; set; } = new Vector2(1f, 1f);

		/// <summary>The box in world space: offset and size scaled by the transform and its parents.</summary>
		internal Rect WorldRect()
		{
			Vector3 p = transform.position, s = transform.lossyScale;
			float cx = p.x + offset.x * s.x, cy = p.y + offset.y * s.y;
			float hw = System.Math.Abs(size.x * s.x) / 2, hh = System.Math.Abs(size.y * s.y) / 2;
			return new Rect { xMin = cx - hw, xMax = cx + hw, yMin = cy - hh, yMax = cy + hh };
		}
	}

	public struct LayerMask
	{
		int mask;

		public static implicit operator int(LayerMask m) => m.mask;

		public static implicit operator LayerMask(int mask) => new LayerMask { mask = mask };
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point) => OverlapPoint(point, ~0);

		/// <summary>The first enabled box, in the order the objects were made, that holds the point and whose layer is in the mask.</summary>
		public static Collider2D OverlapPoint(Vector2 point, int layerMask)
		{
			foreach (BoxCollider2D b in Engine.Boxes())
				if ((layerMask & (1 << b.gameObject.layer)) != 0 && b.WorldRect().Contains(point)) return b;
			return null;
		}
	}
}
