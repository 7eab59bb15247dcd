// Stand-in for Unity's physics (Collider, BoxCollider, Rigidbody, Physics.Raycast): boxes without
// rotation, bodies moved by their velocity; contacts are delivered by the host (EngineHost.Touch).
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public enum ForceMode
	{
		Force = 0,
		Impulse = 1
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce (float x, float y, float z, ForceMode mode)
		{
			// A force acts for one physics step of 0.02 s; an impulse at once (mass 1).
			float factor = mode == ForceMode.Force ? 0.02f : 1f;
			velocity += new Vector3 (x, y, z) * factor;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// The nearest enabled collider of an active object whose box the ray enters within the
		// distance; a box that holds the ray's start is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			Vector3 dir = direction.normalized;
			bool found = false;
			foreach (Collider col in Engine.colliders) {
				if (!col.enabled || !col.gameObject.activeInHierarchy) {
					continue;
				}
				BoxCollider box = col as BoxCollider;
				Vector3 scale = col.transform.lossyScale;
				Vector3 center = col.transform.position + (box == null ? Vector3.zero : Vector3.Scale (box.center, scale));
				Vector3 half = Vector3.Scale (box == null ? Vector3.one : box.size, scale) / 2f;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				if (!Slab (origin.x, dir.x, center.x, Math.Abs (half.x), ref near, ref far)
				    || !Slab (origin.y, dir.y, center.y, Math.Abs (half.y), ref near, ref far)
				    || !Slab (origin.z, dir.z, center.z, Math.Abs (half.z), ref near, ref far)) {
					continue;
				}
				if (near <= 0 || near > far || near > maxDistance || (found && near >= hitInfo.distance)) {
					continue;
				}
				hitInfo.collider = col;
				hitInfo.distance = near;
				found = true;
			}
			return found;
		}

		static bool Slab (float origin, float dir, float center, float half, ref float near, ref float far)
		{
			if (Math.Abs (dir) < 1e-6f) {
				return origin >= center - half && origin <= center + half;
			}
			float t1 = (center - half - origin) / dir;
			float t2 = (center + half - origin) / dir;
			near = Math.Max (near, Math.Min (t1, t2));
			far = Math.Min (far, Math.Max (t1, t2));
			return true;
		}
	}
}
