// Stand-in for the Unity engine's physics (Unity is not on this machine): colliders as bounding spheres,
// rigidbodies that keep their velocity, and raycasts. No simulation: the host delivers contacts.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		// radius of the bounding sphere around the object's position
		public float size = 1;
	}

	public class MeshCollider : Collider { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// A force over one physics step, on a mass of 1.
		public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
	}

	public class Collision
	{
		public Collision(Collider other) { collider = other; }
		public Collider collider { get; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		// The nearest collider whose bounding sphere the ray enters.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			foreach (GameObject o in Host.objects)
			{
				Collider c = o.collider;
				if (c == null || !c.enabled || !o.activeInHierarchy)
					continue;
				Vector3 toCentre = o.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				float missSqr = toCentre.sqrMagnitude - along * along;
				if (missSqr > c.size * c.size)
					continue;
				float d = along - (float)System.Math.Sqrt(c.size * c.size - missSqr);
				if (d < 0)
					d = along + (float)System.Math.Sqrt(c.size * c.size - missSqr);
				if (d >= 0 && d < hitInfo.distance)
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * d, distance = d, collider = c };
			}
			return hitInfo.collider != null;
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2) { Host.Ignore(collider1, collider2); }
	}
}
