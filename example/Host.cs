// The host's part of Unity for the game's scripts: starts the engine stand-in at 1280x800, creates
// the ad manager once, builds the scenes (Scenes.cs) and plays the game from typed commands.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class Host
{
	readonly TextWriter output;
	/// <summary>
	/// Each Tap and Hold takes the next id and none is reused, so removing a tap's finger never
	/// removes a held one.
	/// </summary>
	int nextFinger;
	/// <summary>
	/// -1 while no enabled camera Animator is being timed; otherwise the Time.time of the first
	/// frame it was seen enabled.
	/// </summary>
	float animatorOnSince = -1;
	/// <summary>
	/// Maps the object name given to hold to its finger id; holding the same name twice keeps only
	/// the newer id, and release then removes only that finger.
	/// </summary>
	readonly System.Collections.Generic.Dictionary<string, int> held = new System.Collections.Generic.Dictionary<string, int>();

	public Host(TextWriter output)
	{
		this.output = output;
		Engine.Output = output;
		Engine.Reset(1280, 800);
		Scenes.Register();
		new GameObject("AdsManager").AddComponent<OBMENOAdsManager>();
		// The first scene goes through the same command path as typed input, so it gets its frame
		// as a typed load does.
		Run("load NewMenu");
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse the same in every locale; text that is not a number
	/// throws FormatException, which Program reports.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public void Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		// rest keeps inner spaces, so a name of several words such as Main Camera reaches Named
		// whole.
		string rest = line.Trim().Substring(words[0].Length).Trim();
		// Compared after the command to tell whether the command loaded a scene.
		int loads = Engine.Loads;
		switch (words[0])
		{
			case "load": Application.LoadLevel(rest); Frame(); break;
			// Seconds become whole frames by rounding: with a FrameTime of 0.02, wait 1 runs 50
			// frames; zero or a negative time runs none.
			case "wait": for (int i = (int)Math.Round(Number(rest) / Engine.FrameTime); i > 0; i--) Frame(); break;
			// With exactly two words after tap they are screen pixels; otherwise the rest names an
			// object whose screen point is used.
			case "tap": Tap(words.Length == 3 ? new Vector3(Number(words[1]), Number(words[2]), 0) : PointOf(Named(rest))); break;
			case "hold": Hold(words); break;
			case "release":
				// With no name every held finger is released; ToList copies the keys because held
				// changes inside the loop.
				foreach (string name in held.Keys.Where(k => words.Length == 1 || k == words[1]).ToList())
				{
					Engine.Touches.RemoveAll(t => t.fingerId == held[name]);
					held.Remove(name);
				}
				Frame();
				break;
			case "swipe": Pointer(Named(words[1]), new Vector3(Number(words[2]), Number(words[3]), 0), false); break;
			case "drag": Pointer(Named(words[1]), new Vector3(Number(words[2]), Number(words[3]), 0), true); break;
			case "key": Engine.KeysDown.Add(rest); Frame(); break;
			case "tilt": Engine.Acceleration = new Vector3(Number(rest), 0, 0); Frame(); break;
			case "hit": Contact("OnCollisionEnter", new Collision(Named(rest))); break;
			// enter passes the named object's collider, where hit wraps the object itself in a
			// Collision.
			case "enter": Contact("OnTriggerEnter", Named(rest).collider); break;
			case "show": Show(); break;
			case "inspect": Inspect(Named(rest)); break;
			case "prefs": foreach (var p in PlayerPrefs.values) output.WriteLine(p.Key + " " + p.Value); break;
			default: output.WriteLine("unknown command: " + words[0]); break;
		}
		// A scene that a tap, key or contact loaded gets its first frame, as `load` gives it.
		if (loads != Engine.Loads && words[0] != "load" && words[0] != "wait") Frame();
	}

	/// <summary>One frame, and the camera intro's animation event one second after its Animator starts.</summary>
	void Frame()
	{
		Engine.Step();
		Camera camera = Camera.main;
		Animator animator = camera == null ? null : camera.GetComponent<Animator>();
		// A missing camera or disabled Animator resets the timer, so the second counts from the
		// latest time it was enabled.
		if (animator == null || !animator.enabled) { animatorOnSince = -1; return; }
		// The 1e-4 margin lets summed frame times that land just under one second still fire the
		// event on that frame.
		if (animatorOnSince < 0) animatorOnSince = Time.time;
		else if (Time.time >= animatorOnSince + 1 - 1e-4f) { animatorOnSince = -1; camera.SendMessage("DisableAnimatorController"); }
	}

	/// <summary>A frame in whose physics step the truck meets something.</summary>
	void Contact(string message, object what)
	{
		GameObject truck = Named("truck");
		// Queued rather than sent now, so the message arrives inside the physics part of
		// Engine.Step; the truck is looked up first, so a missing truck throws before any frame
		// runs.
		Engine.Contacts.Add(() => truck.SendMessage(message, what));
		Frame();
	}

	/// <summary>The active object of that name, else a hidden one.</summary>
	public static GameObject Named(string name)
	{
		// GameObject.Find sees only active objects; the fallback takes the first object of that
		// name in Engine.AllObjects.
		GameObject go = GameObject.Find(name) ?? Engine.AllObjects.FirstOrDefault(o => o.name == name);
		if (go == null) throw new ArgumentException("no object named " + name);
		return go;
	}

	static Vector3 PointOf(GameObject go)
	{
		// A GUITexture's point is the centre of its screen rect; other objects project their world
		// position through the main camera and drop the depth.
		if (go.guiTexture) return go.guiTexture.GetScreenRect().center;
		Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
		return new Vector3(p.x, p.y, 0);
	}

	/// <summary>The GUITexture in front under a point, else the collider a ray from the camera meets.</summary>
	static GameObject Under(Vector3 point)
	{
		// Among overlapping enabled GUITextures the one with the highest z wins, as z orders the
		// GUI layers; only when none covers the point is a 100-unit ray cast.
		GameObject front = Engine.ActiveObjects.Where(o => o.guiTexture && o.guiTexture.enabled && o.guiTexture.GetScreenRect().Contains(point))
			.OrderByDescending(o => o.transform.position.z).FirstOrDefault();
		RaycastHit hit;
		if (front == null && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(point), out hit, 100f)) front = hit.collider.gameObject;
		return front;
	}

	void Tap(Vector3 point)
	{
		Engine.MousePosition = point;
		Engine.MouseDown = true;
		// The touch is in Input.touches with phase Began and OnMouseDown has been sent during the
		// single frame; OnMouseUp follows it and the touch is removed, so a tap lasts one frame.
		int finger = nextFinger++;
		Engine.Touches.Add(new Touch { fingerId = finger, position = point, phase = TouchPhase.Began });
		GameObject target = Under(point);
		if (target) target.SendMessage("OnMouseDown");
		Frame();
		if (target) target.SendMessage("OnMouseUp");
		Engine.Touches.RemoveAll(t => t.fingerId == finger);
	}

	void Hold(string[] words)
	{
		Vector3 point = PointOf(Named(words[1]));
		// An optional pixel offset moves the touch from the object's point: hold steering 50 0
		// touches 50 pixels right of its centre.
		if (words.Length >= 4) point = point + new Vector3(Number(words[2]), Number(words[3]), 0);
		// The id is recorded before the next line's increment uses it.
		held[words[1]] = nextFinger;
		Engine.Touches.Add(new Touch { fingerId = nextFinger++, position = point, phase = TouchPhase.Began });
		Engine.MousePosition = point;
		Engine.MouseDown = true;
		Frame();
	}

	/// <summary>swipe (moved by an offset) and drag (moved to a point, with OnMouseDrag): no button press.</summary>
	void Pointer(GameObject go, Vector3 move, bool drag)
	{
		Engine.MousePosition = PointOf(go);
		go.SendMessage("OnMouseDown");
		Frame();
		// From a start of (640, 400), swipe gear 0 100 ends at (640, 500) while drag gear 0 100
		// ends at (0, 100); neither adds a touch.
		Engine.MousePosition = drag ? move : Engine.MousePosition + move;
		if (drag) { go.SendMessage("OnMouseDrag"); Frame(); }
		go.SendMessage("OnMouseUp");
		Frame();
	}

	void Show()
	{
		output.WriteLine(string.Format(CultureInfo.InvariantCulture, "time {0:0.##}, timeScale {1}, volume {2}", Time.time, Time.timeScale, AudioListener.volume));
		foreach (GameObject go in Engine.ActiveObjects)
		{
			string line = go.name;
			if (go.guiTexture) line += " " + go.guiTexture.GetScreenRect();
			if (go.GetComponent<GUIText>()) line += " \"" + go.GetComponent<GUIText>().text + "\"";
			output.WriteLine(line);
		}
		foreach (string drawn in Engine.Drawn) output.WriteLine("drawn: " + drawn);
	}

	void Inspect(GameObject go)
	{
		output.WriteLine(go.name + (go.activeInHierarchy ? "" : " (hidden)"));
		foreach (Component c in go.GetComponents<Component>())
		{
			// Walks from the component's own type up to the first of the three Unity base types,
			// listing each type's declared members once under that type's name.
			for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
				// Unity types list only their public instance members.
				if (t.Namespace == "UnityEngine") flags &= ~(BindingFlags.NonPublic | BindingFlags.Static);
				// Backing fields of auto-properties have '<' in their names and are skipped, since
				// the property itself is listed; constants are skipped too.
				foreach (FieldInfo f in t.GetFields(flags).Where(f => !f.Name.Contains("<") && !f.IsLiteral))
					output.WriteLine("  " + t.Name + "." + f.Name + " = " + Format(f.GetValue(f.IsStatic ? null : c)));
				// Indexers are skipped, as reading them needs an argument.
				foreach (PropertyInfo p in t.GetProperties(flags).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
					output.WriteLine("  " + t.Name + "." + p.Name + " = " + Format(p.GetValue(c)));
			}
		}
	}

	static string Format(object value)
	{
		// A destroyed Unity object compares false and prints as null.
		if (value == null || (value is Object && !(Object)value)) return "null";
		if (value is float) return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
		// Strings are IEnumerable but print whole; other collections print recursively, so a float
		// array of 1.5 and 2 prints as [1.5, 2].
		if (value is string || !(value is IEnumerable)) return value.ToString();
		return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
	}
}
