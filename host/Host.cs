// The host: does the part of the engine's player. It starts a scene, runs frames of game time,
// feeds the typed commands in as input and prints the screen: the IMGUI elements of the last frame
// and, for the active cameras, the objects with a TextMesh or a collider at their screen points
// (with their rotation).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	public const string C_HELP = "commands: wait N | click X Y | drag X1 Y1 X2 Y2 [frames] | key NAME | wheel STEPS | load SCENE | quit";

	/// <summary>A fresh engine with the host's tables, then the scene and its first frame.</summary>
	public static void Start(string scene)
	{
		Engine.Reset();
		Engine.BuildScene = Scenes.Build;
		Engine.HasScene = Scenes.Has;
		Engine.SceneNames = Scenes.Names;
		Engine.LoadAsset = Assets.Load;
		if (!Engine.LoadScene(scene)) throw new ArgumentException("no scene " + scene + " (" + string.Join(", ", Scenes.Names) + ")");
		Frames(1);
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
	}

	private static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>The mouse at a GUI point (top left origin), in pixels from the bottom left.</summary>
	private static void Mouse(float x, float y, bool down, bool held, bool up)
	{
		Input.mousePosition = new Vector3(x, UnityEngine.Screen.height - y, 0);
		Input.mouseDown[0] = down; Input.mouseHeld[0] = held; Input.mouseUp[0] = up;
	}

	/// <summary>Runs one typed command; false for an unknown one.</summary>
	public static bool Run(string line)
	{
		string[] a = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return true;
		switch (a[0])
		{
			case "wait":
				Frames(a.Length > 1 ? int.Parse(a[1]) : 1);
				return true;
			case "click":
				Mouse(F(a[1]), F(a[2]), true, true, false); Frames(1);
				Mouse(F(a[1]), F(a[2]), false, false, true); Frames(1);
				return true;
			case "drag":
			{
				float x1 = F(a[1]), y1 = F(a[2]), x2 = F(a[3]), y2 = F(a[4]);
				int n = a.Length > 5 ? Math.Max(1, int.Parse(a[5])) : 10;
				Mouse(x1, y1, true, true, false); Frames(1);
				for (int i = 1; i <= n; i++) { Mouse(x1 + (x2 - x1) * i / n, y1 + (y2 - y1) * i / n, false, true, false); Frames(1); }
				Mouse(x2, y2, false, false, true); Frames(1);
				return true;
			}
			case "key":
			{
				KeyCode k = (KeyCode)Enum.Parse(typeof(KeyCode), a[1], true);
				Input.keysDown.Add(k); Input.keysHeld.Add(k); Frames(1);
				Input.keysHeld.Remove(k); Input.keysUp.Add(k); Frames(1);
				return true;
			}
			case "wheel":
				Input.axes["Mouse ScrollWheel"] = F(a[1]); Frames(1);
				return true;
			case "load":
				Engine.LoadScene(a[1]);
				Frames(1);
				return true;
			case "quit":
				Application.Quit();
				return true;
			default:
				return false;
		}
	}

	/// <summary>The screen as text.</summary>
	public static string Screen()
	{
		StringBuilder sb = new StringBuilder();
		sb.AppendFormat(CultureInfo.InvariantCulture, "--- {0}  frame {1}  t={2:F2}s ---\n", Application.loadedLevelName, Time.frameCount, Time.time);
		foreach (GuiItem it in GUI.Drawn.Where(i => i.visible && i.alpha > 0)) sb.Append("  ").Append(it).Append('\n');
		foreach (Camera cam in Camera.allCameras)
			foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Select(t => ((Transform)t).gameObject))
			{
				TextMesh tm = go.GetComponent<TextMesh>();
				if (tm == null && go.collider == null) continue;
				Vector3 p = cam.WorldToScreenPoint(go.transform.position);
				if (p.z <= 0 || !cam.pixelRect.Contains(p)) continue;
				sb.AppendFormat(CultureInfo.InvariantCulture, "  3D {0} @ {1:F0},{2:F0} rot {3} ({4})", go.name, p.x, UnityEngine.Screen.height - p.y, go.transform.eulerAngles, cam.name);
				if (tm != null) sb.Append(" \"").Append(tm.text.Replace("\n", "\\n")).Append('"');
				sb.Append('\n');
			}
		return sb.ToString();
	}
}
