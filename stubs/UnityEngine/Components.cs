// Stand-in for Unity's built-in components (colliders, physics raycast, camera, renderer, audio, UI text): plain data the scripts read and set.
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal bool holds(Vector2 point, Vector2 margin)
		{
			Vector3 centre = transform.position;
			return System.Math.Abs(point.x - centre.x - offset.x) <= (size.x + margin.x) / 2
				&& System.Math.Abs(point.y - centre.y - offset.y) <= (size.y + margin.y) / 2;
		}

		internal bool overlaps(BoxCollider2D other)
		{
			Vector3 c = other.transform.position;
			return holds(new Vector2(c.x + other.offset.x, c.y + other.offset.y), other.size);
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// The newest enabled box of an active object that holds the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = Object.FindObjectsOfType<BoxCollider2D>().LastOrDefault(b => b.enabled && b.holds(origin, Vector2.zero)) };
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); } }

		/// <summary>
		/// The position comes back unchanged in this stub, so screen and world coordinates are the
		/// same, unlike Unity, which maps through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
	}
}
