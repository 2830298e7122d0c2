// Stand-in for the Unity engine: vectors, colours, random numbers, input, time, the camera's ray and
// the box colliders it hits. Not a physics engine.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(d * a.x, d * a.y, d * a.z); }
		/// <summary>
		/// Any index other than 0 or 1 gives z here, unlike Unity, which throws outside 0 to 2.
		/// </summary>
		public float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector gives non-finite parts here, unlike Unity, which returns the zero vector.
		/// </summary>
		public Vector3 normalized { get { return (1 / magnitude) * this; } }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		/// <summary>Set by a host or a test for a repeatable run.</summary>
		public static int seed { set { generator = new System.Random(value); } }
		/// <summary>max is left out.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
		/// <summary>Both ends can come out.</summary>
		public static float Range(float min, float max) { return min + (max - min) * generator.Next(0x1000001) / 0x1000000; }
	}

	public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow, Escape, Mouse0 }

	public static class Input
	{
		/// <summary>Screen pixels from the bottom left; the host moves it.</summary>
		public static Vector3 mousePosition;
		public static bool GetKey(KeyCode key) { return Engine.held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
		/// <summary>By name: "left", "right", "up", "down".</summary>
		public static bool GetKeyUp(string name) { return Engine.up.Contains(Enum.Parse<KeyCode>(name + "Arrow", true)); }
	}

	public static class Time
	{
		/// <summary>
		/// This is always one sixtieth of a second here, unlike Unity, where it is the measured
		/// length of each frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 60; } }
	}

	public static class Application
	{
		public static void Quit() { Engine.Say("quit"); Engine.Quit = true; }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	/// <summary>An axis-aligned box around its transform's position.</summary>
	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		/// <summary>The nearest hit of the ray on an active box collider.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents(typeof(BoxCollider))))
			{
				Vector3 middle = box.transform.position + box.center;
				// Unlike Unity, a box that the ray starts inside is hit at the ray's origin, and
				// box rotation and scale are ignored.
				float enter = 0, leave = float.MaxValue;
				for (int axis = 0; axis < 3 && enter <= leave; axis++)
				{
					float low = middle[axis] - box.size[axis] / 2, high = middle[axis] + box.size[axis] / 2;
					float from = ray.origin[axis], way = ray.direction[axis];
					if (Math.Abs(way) < 1e-9f) { if (from < low || from > high) enter = float.MaxValue; continue; }
					float t1 = (low - from) / way, t2 = (high - from) / way;
					enter = Math.Max(enter, Math.Min(t1, t2));
					leave = Math.Min(leave, Math.Max(t1, t2));
				}
				if (enter <= leave && enter < nearest) nearest = enter;
			}
			if (nearest == float.MaxValue) return false;
			hitInfo.point = ray.origin + nearest * ray.direction;
			return true;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The active camera tagged "MainCamera".</summary>
		public static Camera main
		{
			// A disabled camera is still returned here, whereas Unity's Camera.main takes only an
			// enabled one.
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>Perspective, 60 degrees of vertical field of view, over the host's fixed screen.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 ahead = transform.forward;
			Vector3 right = Vector3.Cross(Vector3.up, ahead).normalized;
			Vector3 up = Vector3.Cross(ahead, right);
			float perPixel = (float)Math.Tan(30 * Mathf.Deg2Rad) / (Engine.ScreenHeight / 2f);
			Vector3 way = ahead + ((position.x - Engine.ScreenWidth / 2f) * perPixel) * right + ((position.y - Engine.ScreenHeight / 2f) * perPixel) * up;
			return new Ray(transform.position, way.normalized);
		}
	}
}
