// Stand-in for the Unity 4 engine (UnityEngine): time, screen, input fed by the host, scene loading,
// PlayerPrefs in memory, the log, Resources and the immediate-mode GUI, which records what it draws.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.MousePosition; } }
		public static Vector3 acceleration { get { return Engine.Acceleration; } }
		public static Touch[] touches { get { return Engine.Touches.ToArray(); } }
		/// <summary>
		/// Only button 0 can read as pressed here, unlike Unity, where buttons 1 and 2 are the
		/// right and middle mouse buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.MouseDown; }
		public static bool GetKeyDown(string key) { return Engine.KeysDown.Contains(key); }
		/// <summary>
		/// Every axis reads 0 in this stub, unlike Unity, which returns the axis value set up in
		/// its input manager.
		/// </summary>
		public static float GetAxis(string axis) { return 0; }
	}

	public static class Application
	{
		public static string loadedLevelName = string.Empty;
		/// <summary>
		/// Always false in this stub, whereas Unity gives true when the game runs inside the
		/// editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static float GetStreamProgressForLevel(string name) { return 1; }
	}

	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Output.WriteLine(message); }
	}

	public static class Resources
	{
		/// <summary>A prefab that Instantiate builds through the host's registered builder.</summary>
		public static Object Load(string name)
		{
			if (!Engine.resources.ContainsKey(name)) return null;
			GameObject prefab = Engine.objects.FirstOrDefault(o => o.prefab && o.name == name);
			if (prefab == null) { prefab = new GameObject(name); prefab.prefab = true; prefab.keep = true; prefab.activeSelfFlag = false; }
			return prefab;
		}
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset(0, 0, 0, 0);
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.identity, Vector3.one) * Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, angle), Vector3.one)
				* Matrix4x4.TRS(-(Vector3)pivot, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	public static class GUI
	{
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		/// <summary>True when this frame's tap lies in the rect, in GUI coordinates (top left) through GUI.matrix.</summary>
		public static bool Button(Rect rect, Texture image, GUIStyle style) { return Button(rect, "texture " + Name(image), style); }
		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Record("button", text, rect);
			if (!Engine.MouseDown) return false;
			Vector3 p = matrix.inverse.MultiplyPoint(new Vector3(Engine.MousePosition.x, Screen.height - Engine.MousePosition.y, 0));
			return rect.Contains(p);
		}
		public static void Label(Rect rect, string text, GUIStyle style) { Record("label", text, rect); }
		public static void DrawTexture(Rect rect, Texture image) { Record("texture", Name(image), rect); }

		static string Name(Texture t) { return t == null ? "none" : t.name; }

		static void Record(string kind, string what, Rect r)
		{
			// The rect's centre through GUI.matrix, its size scaled and the matrix's turn named apart.
			Vector3 c = matrix.MultiplyPoint(r.center), o = matrix.MultiplyPoint(Vector3.zero);
			Vector3 x = matrix.MultiplyPoint(new Vector3(1, 0, 0)) - o, y = matrix.MultiplyPoint(new Vector3(0, 1, 0)) - o;
			float w = r.width * x.magnitude / 2, h = r.height * y.magnitude / 2, angle = Mathf.Atan2(x.y, x.x) * Mathf.Rad2Deg;
			Engine.Drawn.Add(string.Format(CultureInfo.InvariantCulture, "{0} \"{1}\" at ({2:0.#}, {3:0.#}) to ({4:0.#}, {5:0.#}){6}",
				kind, what, c.x - w, c.y - h, c.x + w, c.y + h, Mathf.Abs(angle) > 0.01f ? string.Format(CultureInfo.InvariantCulture, " turned {0:0.#}", angle) : ""));
		}
	}
}
