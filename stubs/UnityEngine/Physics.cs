// Stand-in for the Unity engine: rigidbodies, box colliders, the orthographic camera and its
// raycast. Bodies are balls of radius 0.5 that fall under gravity and rest on or slide along the
// box colliders of objects that have no Rigidbody; there is no friction.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		/// <summary>
		/// A copy starts at rest; the velocity is not one of the inspector's values.
		/// </summary>
		internal override Component Copy()
		{
			Rigidbody copy = (Rigidbody)base.Copy();
			copy.velocity = Vector3.zero;
			return copy;
		}
	}

	public class BoxCollider : Component
	{
		/// <summary>
		/// The box's full size along its own axes, centred on the transform's position.
		/// </summary>
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 Local(Vector3 world)
		{
			return Quaternion.Inverse(transform.rotation) * (world - transform.position);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	/// <summary>
	/// Orthographic and looking along +z: orthographicSize is half the screen's height in world
	/// units.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (Component c in Engine.components)
					if (c is Camera && !c.destroyed)
						return (Camera)c;
				return null;
			}
		}

		float UnitsPerPixel
		{
			get { return 2 * orthographicSize / Screen.height; }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = transform.position;
			origin.x += (position.x - Screen.width / 2f) * UnitsPerPixel;
			origin.y += (position.y - Screen.height / 2f) * UnitsPerPixel;
			return new Ray(origin, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = position - transform.position;
			return new Vector3(Screen.width / 2f + p.x / UnitsPerPixel, Screen.height / 2f + p.y / UnitsPerPixel, p.z);
		}
	}

	public static class Physics
	{
		const float radius = 0.5f;
		const float gravity = -9.81f;
		const int steps = 4;

		/// <summary>
		/// The nearest object whose BoxCollider the ray passes through.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Component c in Engine.components)
			{
				BoxCollider box = c as BoxCollider;
				if (!box)
					continue;
				Vector3 o = box.Local(ray.origin);
				Vector3 d = Quaternion.Inverse(box.transform.rotation) * ray.direction;
				float enter = 0, leave = float.MaxValue;
				for (int axis = 0; axis < 3 && enter <= leave; axis++)
				{
					float half = Get(box.size, axis) / 2, oi = Get(o, axis), di = Get(d, axis);
					if (Math.Abs(di) < 1e-6f)
					{
						if (Math.Abs(oi) > half)
							leave = -1;
						continue;
					}
					float t1 = (-half - oi) / di, t2 = (half - oi) / di;
					enter = Math.Max(enter, Math.Min(t1, t2));
					leave = Math.Min(leave, Math.Max(t1, t2));
				}
				if (enter <= leave && enter < nearest)
				{
					nearest = enter;
					hit.transform = box.transform;
				}
			}
			return hit.transform;
		}

		static float Get(Vector3 v, int axis)
		{
			return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
		}

		static Vector3 Set(Vector3 v, int axis, float value)
		{
			if (axis == 0)
				v.x = value;
			else if (axis == 1)
				v.y = value;
			else
				v.z = value;
			return v;
		}

		internal static void Step(float dt)
		{
			BoxCollider[] solid = Engine.components.OfType<BoxCollider>().Where(box => !box.rigidbody).ToArray();
			foreach (Rigidbody body in Engine.components.OfType<Rigidbody>().ToArray())
			{
				if (body.isKinematic)
					continue;
				for (int i = 0; i < steps; i++)
				{
					body.velocity.y += gravity * dt / steps;
					body.transform.position += body.velocity * (dt / steps);
					foreach (BoxCollider box in solid)
						Collide(body, box);
				}
			}
		}

		/// <summary>
		/// Pushes the ball out of the box and takes away the part of its velocity that runs into it,
		/// so that it rests on the box or slides along it.
		/// </summary>
		static void Collide(Rigidbody body, BoxCollider box)
		{
			Vector3 local = box.Local(body.transform.position);
			Vector3 closest = local;
			bool inside = true;
			for (int axis = 0; axis < 3; axis++)
			{
				float half = Get(box.size, axis) / 2, value = Get(local, axis);
				if (value < -half || value > half)
				{
					inside = false;
					closest = Set(closest, axis, Math.Max(-half, Math.Min(half, value)));
				}
			}
			Vector3 normal;
			float depth;
			if (inside)
			{
				int axis = 0;
				float least = float.MaxValue;
				for (int a = 0; a < 3; a++)
				{
					float room = Get(box.size, a) / 2 - Math.Abs(Get(local, a));
					if (room < least)
					{
						least = room;
						axis = a;
					}
				}
				normal = Set(Vector3.zero, axis, Get(local, axis) < 0 ? -1 : 1);
				depth = least + radius;
			}
			else
			{
				Vector3 away = local - closest;
				float distance = away.magnitude;
				if (distance >= radius)
					return;
				normal = away * (1 / distance);
				depth = radius - distance;
			}
			normal = box.transform.rotation * normal;
			body.transform.position += normal * depth;
			float into = Vector3.Dot(body.velocity, normal);
			if (into < 0)
				body.velocity = body.velocity - normal * into;
		}
	}
}
