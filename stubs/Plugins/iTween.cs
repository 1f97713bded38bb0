// Stand-in for the iTween tween library, which no registry serves: MoveTo/From, ScaleTo/From and
// FadeTo/From with linear easing. Keys are read without regard to case; easetype and volume are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Move, Scale, Fade }
	Kind kind;
	Hashtable args;
	bool from, running;
	Vector3 startVector, endVector;
	float startAlpha, endAlpha, delay, time, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Move, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale, true); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade, false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade, true); }

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static void Launch(GameObject target, Hashtable args, Kind kind, bool from)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.from = from;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
		if (from)
		{
			// A From tween jumps to the given values at once and returns to where the object was.
			tween.endVector = tween.Vector;
			tween.endAlpha = tween.Alpha;
			tween.startVector = tween.Given(tween.endVector);
			// Only alpha or a is read; iTween's fades also take amount, which this stub ignores.
			tween.startAlpha = Number(args, "alpha", Number(args, "a", tween.endAlpha));
			tween.Apply(0);
		}
	}

	Vector3 Given(Vector3 current)
	{
		return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), Number(args, "z", current.z));
	}

	Vector3 Vector
	{
		get { return kind == Kind.Scale ? transform.localScale : transform.position; }
		set { if (kind == Kind.Scale) transform.localScale = value; else transform.position = value; }
	}

	float Alpha
	{
		get
		{
			if (guiTexture) return guiTexture.color.a;
			if (GetComponent<GUIText>()) return GetComponent<GUIText>().color.a;
			return renderer && renderer.materials.Length > 0 ? renderer.materials[0].color.a : 1;
		}
		set
		{
			// Only this object's own alpha changes in this stub, where iTween's fades also reach
			// child objects unless includechildren is false.
			if (guiTexture) guiTexture.color.a = value;
			else if (GetComponent<GUIText>()) GetComponent<GUIText>().color.a = value;
			else if (renderer) foreach (Material m in renderer.materials) m.color.a = value;
		}
	}

	void Apply(float t)
	{
		if (kind == Kind.Fade) Alpha = Mathf.Lerp(startAlpha, endAlpha, t);
		else Vector = Vector3.Lerp(startVector, endVector, t);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay - 1e-4f) return;
		if (!running && !from)
		{
			startVector = Vector;
			endVector = Given(startVector);
			startAlpha = Alpha;
			endAlpha = Number(args, "alpha", Number(args, "a", startAlpha));
		}
		running = true;
		float t = time <= 0 ? 1 : (elapsed - delay) / time;
		if (t > 1 - 1e-4f) t = 1;
		Apply(t);
		if (t < 1) return;
		Destroy(this);
		if (args.ContainsKey("onComplete"))
		{
			GameObject target = args.ContainsKey("onCompleteTarget") ? (GameObject)args["onCompleteTarget"] : gameObject;
			target.SendMessage((string)args["onComplete"]);
		}
	}
}
