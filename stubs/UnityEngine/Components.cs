// Stand-in for the Unity 4 engine (UnityEngine): the built-in components as plain data, with the
// screen mapping of GUITexture and an orthographic Camera. Physics is the least motion a body's
// wheels give it (Rigidbody.Move); no rendering or sound runs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { public Texture2D(string name) { this.name = name; } }
	public class Font : Object { }
	public class AudioClip : Object { public AudioClip(string name) { this.name = name; } }

	public class Material : Object
	{
		public Color color = Color.white;
		public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Material(string name) { this.name = name; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = Color.white;

		/// <summary>pixelInset moved by the viewport position, in pixels from the bottom left.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject go = Engine.ActiveObjects.FirstOrDefault(o => o.tag == "MainCamera" && o.camera);
				return go == null ? null : go.camera;
			}
		}

		// An orthographic view 10 units high.
		float PixelsPerUnit { get { return Screen.height / 10f; } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (s.x - Screen.width / 2f) / PixelsPerUnit, c.y + (s.y - Screen.height / 2f) / PixelsPerUnit, c.z + s.z);
		}

		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), Vector3.forward); }
	}

	public class Collider : Component { }

	public class WheelCollider : Component
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1, drag;
		public bool isKinematic;

		/// <summary>One physics step: the torque of the wheels under the body pushes it along its forward,
		/// drag slows it, velocity moves it, and the wheels' rpm follows. No steering, gravity or collisions.</summary>
		internal void Move(float step)
		{
			WheelCollider[] wheels = gameObject.Subtree().SelectMany(o => o.GetComponents<WheelCollider>()).ToArray();
			Vector3 forward = transform.forward;
			velocity = velocity + forward * (wheels.Sum(w => w.motorTorque / w.radius) / mass * step);
			velocity = velocity * Mathf.Max(0, 1 - drag * step);
			transform.position = transform.position + velocity * step;
			float speed = Vector3.Dot(velocity, forward);
			foreach (WheelCollider w in wheels) w.rpm = speed / (2 * (float)System.Math.PI * w.radius) * 60;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
	}

	public class Animator : Behaviour { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() { Debug.Log("[audio] play " + (clip == null ? "nothing" : clip.name)); }
		public void Stop() { }
	}

	public static class AudioListener { public static float volume = 1; }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
	}

	public static class Physics
	{
		/// <summary>The nearest active collider whose box (position and scale) a ray along z passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject go in Engine.ActiveObjects)
			{
				Collider c = go.collider;
				if (c == null) continue;
				Vector3 p = go.transform.position, s = go.transform.localScale;
				float d = (p.z - ray.origin.z) * ray.direction.z;
				if (Mathf.Abs(ray.origin.x - p.x) <= Mathf.Abs(s.x) / 2 && Mathf.Abs(ray.origin.y - p.y) <= Mathf.Abs(s.y) / 2
					&& d >= 0 && d <= distance && d < hit.distance)
					hit = new RaycastHit { collider = c, distance = d };
			}
			return hit.collider != null;
		}
	}
}
