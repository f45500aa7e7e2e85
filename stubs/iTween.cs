// Stand-in for the iTween tweening library: only the members the scripts call, written from their
// calls. A tween is a component on its target that runs each frame: delay, time, easeType,
// ignoretimescale; position, rotation, scale, colour or alpha, audio volume and plain values from
// -> to; onupdate gets onupdateparams or the current value and oncomplete the oncompleteparams, both called by name on
// onupdatetarget / oncompletetarget or the target. CameraFade* drive a full-screen texture drawn
// through the GUI with its alpha.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutElastic, easeInSine, easeOutSine, easeOutBack, easeInBack, easeInQuad, easeInQuart, easeOutExpo }

	private delegate void Apply(float eased, bool last);

	private string kind;
	private Hashtable args;
	private Apply apply;
	private float delay, duration = 1f, elapsed;
	private bool started, realTime;
	private EaseType ease = EaseType.easeOutExpo;
	private object CurrentValue;

	private static GameObject fade;

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, "color", args); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, "shake", args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }
	public static void AudioTo(GameObject target, Hashtable args) { Launch(target, "audio", args); }

	/// <summary>Stops every tween on the object, without their callbacks.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>()) DestroyImmediate(t);
	}

	/// <summary>Makes the fade object: the texture over the whole screen, transparent until faded.</summary>
	public static GameObject CameraFadeAdd(Texture2D texture, int depth)
	{
		// The depth argument is ignored, so the fade draws in whatever order its OnGUI runs, where
		// iTween places the fade texture at that depth.
		if (fade) return fade;
		fade = new GameObject("iTween Camera Fade");
		CameraFade f = fade.AddComponent<CameraFade>();
		f.texture = texture;
		f.alpha = 0f;
		return fade;
	}
	public static void CameraFadeDestroy() { if (fade) Destroy(fade); fade = null; }
	/// <summary>To the alpha "amount".</summary>
	public static void CameraFadeTo(Hashtable args) { if (fade) Launch(fade, "fade", args); }
	/// <summary>From the alpha "amount" back to clear.</summary>
	public static void CameraFadeFrom(Hashtable args)
	{
		if (!fade) return;
		fade.GetComponent<CameraFade>().alpha = ToFloat(args["amount"]);
		Hashtable to = (Hashtable)args.Clone();
		to["amount"] = 0f;
		Launch(fade, "fade", to);
	}

	private class CameraFade : MonoBehaviour
	{
		public Texture2D texture;
		public float alpha;
		private void OnGUI()
		{
			Color c = GUI.color;
			GUI.color = new Color(c.r, c.g, c.b, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
			GUI.color = c;
		}
	}

	private static void Launch(GameObject target, string kind, Hashtable args)
	{
		if (kind != "value")
			foreach (iTween old in target.GetComponents<iTween>())
				if (old.kind == kind) DestroyImmediate(old);
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		if (args.ContainsKey("time")) t.duration = ToFloat(args["time"]);
		if (args.ContainsKey("delay")) t.delay = ToFloat(args["delay"]);
		// A name not in EaseType, such as easeInOutQuad, which iTween itself accepts, makes
		// Enum.Parse throw here.
		if (args.ContainsKey("easeType")) t.ease = args["easeType"] is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)args["easeType"]) : (EaseType)args["easeType"];
		if (args.ContainsKey("ignoretimescale")) t.realTime = (bool)args["ignoretimescale"];
	}

	private static float ToFloat(object o) { return Convert.ToSingle(o); }

	private void Update()
	{
		// With ignoretimescale each frame counts as 1/Engine.C_FPS seconds whatever time really
		// passed, where iTween measures the real time between frames.
		float dt = realTime ? 1f / Engine.C_FPS : Time.deltaTime;
		if (!started)
		{
			delay -= dt;
			if (delay > 0f) return;
			started = true;
			apply = Prepare();
			dt = 0f;
		}
		elapsed += dt;
		bool last = elapsed >= duration;
		float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
		apply(last ? 1f : Ease(ease, t), last);
		if (args.ContainsKey("onupdate")) Callback("onupdate", "onupdatetarget", args.ContainsKey("onupdateparams") ? args["onupdateparams"] : CurrentValue);
		if (!last) return;
		DestroyImmediate(this);
		if (args.ContainsKey("oncomplete")) Callback("oncomplete", "oncompletetarget", args["oncompleteparams"]);
	}

	private void Callback(string method, string targetKey, object value)
	{
		GameObject target = args[targetKey] as GameObject ?? gameObject;
		if (value != null) target.SendMessage((string)args[method], value);
		else target.SendMessage((string)args[method]);
	}

	/// <summary>Reads the start values now (after the delay) and returns what sets the value at a point of the curve.</summary>
	private Apply Prepare()
	{
		Transform tr = transform;
		bool local = args.ContainsKey("isLocal") && (bool)args["isLocal"];
		switch (kind)
		{
			case "move":
			{
				Vector3 from = local ? tr.localPosition : tr.position, to = from;
				if (args.ContainsKey("position")) to = args["position"] is Transform ? ((Transform)args["position"]).position : (Vector3)args["position"];
				if (args.ContainsKey("x")) to.x = ToFloat(args["x"]);
				if (args.ContainsKey("y")) to.y = ToFloat(args["y"]);
				if (args.ContainsKey("z")) to.z = ToFloat(args["z"]);
				return (e, last) => { Vector3 v = from + (to - from) * e; if (local) tr.localPosition = v; else tr.position = v; };
			}
			case "scale":
			{
				Vector3 from = tr.localScale, to = args["scale"] is Transform ? ((Transform)args["scale"]).localScale : (Vector3)args["scale"];
				return (e, last) => tr.localScale = from + (to - from) * e;
			}
			case "rotate":
			{
				Vector3 from = local ? tr.localEulerAngles : tr.eulerAngles;
				Vector3 to = args["rotation"] is Transform ? ((Transform)args["rotation"]).eulerAngles : (Vector3)args["rotation"];
				// each angle the short way round
				Vector3 d = new Vector3(Mathf.Repeat(to.x - from.x + 180f, 360f) - 180f, Mathf.Repeat(to.y - from.y + 180f, 360f) - 180f, Mathf.Repeat(to.z - from.z + 180f, 360f) - 180f);
				return (e, last) => { Quaternion q = Quaternion.Euler(from + d * e); if (local) tr.localRotation = q; else tr.rotation = q; };
			}
			case "shake":
			{
				Quaternion rest = tr.localRotation;
				Vector3 amount = (Vector3)args["amount"];
				return (e, last) =>
				{
					float left = 1f - elapsed / Math.Max(duration, 1e-4f);
					tr.localRotation = last ? rest : rest * Quaternion.Euler(Vector3.Scale(amount, new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f))) * left);
				};
			}
			case "color":
			{
				Renderer[] rs = gameObject.GetComponentsInChildren<Renderer>();
				Color[] from = new Color[rs.Length];
				for (int i = 0; i < rs.Length; i++) from[i] = rs[i].material != null ? rs[i].material.color : Color.white;
				return (e, last) =>
				{
					for (int i = 0; i < rs.Length; i++)
					{
						if (!rs[i] || rs[i].material == null) continue;
						Color to = args.ContainsKey("color") ? (Color)args["color"] : from[i];
						if (args.ContainsKey("a")) to.a = ToFloat(args["a"]);
						rs[i].material.color = from[i] + (to - from[i]) * e;
					}
				};
			}
			case "audio":
			{
				AudioSource src = args["audiosource"] as AudioSource ?? audio;
				float from = src.volume, to = args.ContainsKey("volume") ? ToFloat(args["volume"]) : from;
				float pFrom = src.pitch, pTo = args.ContainsKey("pitch") ? ToFloat(args["pitch"]) : pFrom;
				return (e, last) => { src.volume = from + (to - from) * e; src.pitch = pFrom + (pTo - pFrom) * e; };
			}
			case "fade":
			{
				CameraFade f = GetComponent<CameraFade>();
				float from = f.alpha, to = ToFloat(args["amount"]);
				return (e, last) => f.alpha = from + (to - from) * e;
			}
			default: // value
			{
				object a = args["from"], b = args["to"];
				if (a is Vector3) return (e, last) => CurrentValue = (Vector3)a + ((Vector3)b - (Vector3)a) * e;
				if (a is Vector2) return (e, last) => CurrentValue = (Vector2)a + ((Vector2)b - (Vector2)a) * e;
				if (a is Color) return (e, last) => CurrentValue = (Color)a + ((Color)b - (Color)a) * e;
				if (a is Rect)
				{
					Rect ra = (Rect)a, rb = (Rect)b;
					return (e, last) => CurrentValue = new Rect(ra.x + (rb.x - ra.x) * e, ra.y + (rb.y - ra.y) * e, ra.width + (rb.width - ra.width) * e, ra.height + (rb.height - ra.height) * e);
				}
				float fa = ToFloat(a), fb = ToFloat(b);
				return (e, last) => CurrentValue = fa + (fb - fa) * e;
			}
		}
	}

	/// <summary>The curves: t from 0 to 1 gives 0 to 1, some going past on the way.</summary>
	private static float Ease(EaseType type, float t)
	{
		const float back = 1.70158f;
		switch (type)
		{
			case EaseType.spring: return 1f - Mathf.Exp(-6f * t) * Mathf.Cos(3f * Mathf.PI * t);
			case EaseType.easeOutElastic: return t <= 0f ? 0f : Mathf.Pow(2f, -10f * t) * Mathf.Sin((t * 10f - 0.75f) * (2f * Mathf.PI / 3f)) + 1f;
			case EaseType.easeInSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
			case EaseType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2f);
			case EaseType.easeOutBack: { float u = t - 1f; return 1f + (back + 1f) * u * u * u + back * u * u; }
			case EaseType.easeInBack: return (back + 1f) * t * t * t - back * t * t;
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeInQuart: return t * t * t * t;
			case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
			default: return t;
		}
	}
}
