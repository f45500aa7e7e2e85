using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host's commands, as a player at the screen: it finds what the last
/// frame drew and clicks it.
/// </summary>
public static class Play
{
	/// <summary>The scripts' static fields as the program starts, read before any test plays.</summary>
	private static readonly List<KeyValuePair<FieldInfo, object>> atLaunch = new List<KeyValuePair<FieldInfo, object>>();

	[ModuleInitializer]
	internal static void ReadLaunchState()
	{
		foreach (Type t in typeof(MenuController).Assembly.GetTypes())
			if (!t.ContainsGenericParameters)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly) atLaunch.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
	}

	/// <summary>A copy of a launch value that the game may fill: arrays and empty collections.</summary>
	private static object Copy(object v)
	{
		if (v is Array) return ((Array)v).Clone();
		if (v is ICollection && ((ICollection)v).Count == 0) return Activator.CreateInstance(v.GetType());
		return v;
	}

	/// <summary>A new run of the program: the scripts' static state as at launch; a new save file
	/// unless the last one is kept (a restart).</summary>
	public static void Restart(bool keepSave = false)
	{
		if (!keepSave) PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "canica-tests", Guid.NewGuid() + ".txt");
		PlayerPrefs.Reload();
		Billing.SetPaidForTest(false);
		Application.SetReachableForTest(false);
		foreach (KeyValuePair<FieldInfo, object> kv in atLaunch) kv.Key.SetValue(null, Copy(kv.Value));
	}

	/// <summary>A new save with the language chosen, as after the first start.</summary>
	public static void NewGame(string lang = "en")
	{
		Restart();
		if (lang != null) PlayerPrefs.SetString("lang", lang);
	}

	/// <summary>The menu, its camera arrived at the intro.</summary>
	public static void Launch()
	{
		Host.Start("menu");
		Run("wait 60");
	}

	public static void Menu(string lang = "en")
	{
		NewGame(lang);
		Launch();
	}

	public static void Run(string command)
	{
		Assert.True(Host.Run(command), command);
	}

	public static GuiItem Find(string text)
	{
		return GUI.Drawn.LastOrDefault(i => i.visible && i.text == text);
	}

	public static bool Shows(string text)
	{
		return Find(text) != null;
	}

	public static bool ShowsStyle(string style)
	{
		return GUI.Drawn.Any(i => i.visible && i.style == style);
	}

	private static void ClickAt(Rect r)
	{
		Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "click {0} {1}", r.center.x, r.center.y));
	}

	/// <summary>Clicks the element that shows this text, then lets the game run a while.</summary>
	public static void Click(string text, int wait = 40)
	{
		GuiItem it = Find(text);
		Assert.True(it != null, "no \"" + text + "\" on the screen:\n" + Host.Screen());
		ClickAt(it.rect);
		Run("wait " + wait);
	}

	public static void ClickStyle(string style, int wait = 40)
	{
		GuiItem it = GUI.Drawn.Last(i => i.visible && i.style == style);
		ClickAt(it.rect);
		Run("wait " + wait);
	}

	/// <summary>Clicks a 3D object where the menu camera shows it.</summary>
	public static void Click3D(string name, int wait = 80)
	{
		Vector3 p = Camera.allCameras[0].WorldToScreenPoint(GameObject.Find(name).transform.position);
		ClickAt(new Rect(p.x, UnityEngine.Screen.height - p.y, 0, 0));
		Run("wait " + wait);
	}

	public static string Lang3D(string button)
	{
		return GameObject.Find(button).transform.Find("txt").GetComponent<TextMesh>().text;
	}

	/// <summary>A level started from the host's scene table, its intro message closed.</summary>
	public static void Level(string id)
	{
		NewGame();
		Host.Start(id);
		Run("wait 40");
		Run("click 640 100");
		Run("wait 30");
	}

	/// <summary>The marble where the level's camera shows it, in GUI pixels.</summary>
	public static Vector2 Marble()
	{
		Vector3 p = GameObject.Find("pfCanicaCamera").GetComponent<Camera>().WorldToScreenPoint(GameObject.Find("pfCanicaPlayer").transform.position);
		return new Vector2(p.x, UnityEngine.Screen.height - p.y);
	}

	/// <summary>Presses on the marble and drags back (down the screen) over the frames.</summary>
	public static void Shoot(float back, int frames = 20)
	{
		Vector2 m = Marble();
		Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {0} {2} {3}", m.x, m.y, m.y + back, frames));
	}

	public static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	/// <summary>Aims at a ground direction with a power (0..1) and shoots: the drag ends where the
	/// game's aiming plane, 9 m from the camera toward the marble, shows the pull back.</summary>
	public static void ShootTowards(Vector3 direction, float power, int frames = 20)
	{
		Camera cam = GameObject.Find("pfCanicaCamera").GetComponent<Camera>();
		Vector3 marble = GameObject.Find("pfCanicaPlayer").transform.position;
		Vector3 plane = cam.transform.position + (marble - cam.transform.position).normalized * 9f;
		Vector3 end = cam.WorldToScreenPoint(plane - direction.normalized * power * 3f);
		Vector2 m = Marble();
		Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {2} {3} {4}", m.x, m.y, end.x, UnityEngine.Screen.height - end.y, frames));
	}

	/// <summary>The first level, opened from the menu's level grid, its message closed.</summary>
	public static void LevelFromGrid()
	{
		Menu();
		Click3D("pfBotoPlay", 120);
		Click("1.Straight On", 120);
		Run("click 640 700");
		Run("wait 30");
	}

	/// <summary>The mouse held at a GUI point for some frames, pressed on the first.</summary>
	public static void Hold(Vector2 p, bool down, int frames)
	{
		Input.mousePosition = new Vector3(p.x, UnityEngine.Screen.height - p.y, 0);
		Input.mouseDown[0] = down; Input.mouseHeld[0] = true;
		Host.Frames(frames);
	}

	public static void Release(Vector2 p)
	{
		Input.mousePosition = new Vector3(p.x, UnityEngine.Screen.height - p.y, 0);
		Input.mouseHeld[0] = false; Input.mouseUp[0] = true;
		Host.Frames(1);
	}
}
