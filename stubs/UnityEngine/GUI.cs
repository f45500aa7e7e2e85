// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI. Nothing is rendered; each call
// records what it draws (kind, screen rectangle after groups, scroll views and GUI.matrix, text,
// style name, texture name, colour alpha) in the frame's list, which the host prints. A Button
// returns true when the mouse is released inside it in that frame (the first such button takes the click).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIContent
	{
		public string text = string.Empty, tooltip = string.Empty;
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
	}

	/// <summary>A style is known by its name here; nothing is drawn with it.</summary>
	public class GUIStyle
	{
		public string name = string.Empty;
		public GUIStyle(string name) { this.name = name; }
		/// <summary>A style by name from the current skin, as IMGUI takes a string for a style.</summary>
		public static implicit operator GUIStyle(string name) { return GUI.skin.GetStyle(name); }
	}

	public class GUISkin : Object
	{
		private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		/// <summary>A skin asset holds any style the code names; a name seen first gets a plain style.</summary>
		public GUIStyle GetStyle(string name)
		{
			GUIStyle s;
			if (!styles.TryGetValue(name ?? string.Empty, out s)) styles[name ?? string.Empty] = s = new GUIStyle(name);
			return s;
		}
	}

	/// <summary>One recorded element of the frame's GUI.</summary>
	public class GuiItem
	{
		public string kind, text, style, texture;
		public Rect rect;
		public float alpha;
		public bool visible;
		public override string ToString()
		{
			string s = string.Format("{0} [{1:F0},{2:F0} {3:F0}x{4:F0}]", kind, rect.x, rect.y, rect.width, rect.height);
			if (!string.IsNullOrEmpty(text)) s += " \"" + text.Replace("\n", "\\n") + "\"";
			if (!string.IsNullOrEmpty(texture)) s += " tex:" + texture;
			if (!string.IsNullOrEmpty(style)) s += " style:" + style;
			if (alpha < 1f) s += string.Format(" a:{0:F2}", alpha);
			return s;
		}
	}

	public static class GUI
	{
		private static GUISkin defaultSkin = new GUISkin { name = "default" };
		private static GUISkin current;
		public static GUISkin skin { get { return current ?? defaultSkin; } set { current = value; } }
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;

		/// <summary>What the last frame drew, in order.</summary>
		public static List<GuiItem> Drawn = new List<GuiItem>();
		private static List<GuiItem> drawing = new List<GuiItem>();
		private static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		private static readonly Stack<Rect> clips = new Stack<Rect>();
		private static Vector2 offset;
		private static Rect clip;
		private static bool clickTaken;

		internal static void Reset() { Drawn = new List<GuiItem>(); drawing = new List<GuiItem>(); current = null; color = Color.white; matrix = Matrix4x4.identity; }
		internal static void BeginFrame()
		{
			drawing = new List<GuiItem>();
			clickTaken = false;
		}
		internal static void EndFrame() { Drawn = drawing; }
		/// <summary>Each script's OnGUI starts from the default state, as in the engine.</summary>
		internal static void BeginCall()
		{
			current = null; color = Color.white; matrix = Matrix4x4.identity; enabled = true;
			offsets.Clear(); clips.Clear();
			offset = Vector2.zero;
			clip = new Rect(-1e6f, -1e6f, 2e6f, 2e6f);
		}

		/// <summary>The screen rectangle of a GUI rectangle: group offset, then GUI.matrix.</summary>
		private static Rect ToScreen(Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + offset.x, r.y + offset.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.xMax + offset.x, r.yMax + offset.y, 0));
			return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
		}
		private static GuiItem Record(string kind, Rect r, string text, GUIStyle style, Texture tex)
		{
			Rect s = ToScreen(r);
			GuiItem it = new GuiItem
			{
				kind = kind, rect = s, text = text, style = style != null ? style.name : null,
				texture = tex ? tex.name : null, alpha = color.a, visible = s.Overlaps(clip) || (s.width == 0 && clip.Contains(s.position))
			};
			drawing.Add(it);
			return it;
		}
		/// <summary>The mouse released this frame inside the element, and no earlier element took it.</summary>
		private static bool Clicked(GuiItem it)
		{
			if (clickTaken || !enabled || !Input.GetMouseButtonUp(0) || !it.visible) return false;
			Vector2 p = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (!it.rect.Contains(p) || !clip.Contains(p)) return false;
			clickTaken = true;
			return true;
		}

		public static void Label(Rect r, string text) { Record("Label", r, text, null, null); }
		public static void Label(Rect r, string text, GUIStyle style) { Record("Label", r, text, style, null); }
		public static void Label(Rect r, Texture image) { Record("Label", r, null, null, image); }
		public static void Label(Rect r, GUIContent c) { Record("Label", r, c.text, null, null); }
		public static void Label(Rect r, GUIContent c, GUIStyle style) { Record("Label", r, c.text, style, null); }
		public static void Box(Rect r, string text) { Record("Box", r, text, null, null); }
		public static void Box(Rect r, string text, GUIStyle style) { Record("Box", r, text, style, null); }
		public static void Box(Rect r, Texture image) { Record("Box", r, null, null, image); }
		public static bool Button(Rect r, string text) { return Clicked(Record("Button", r, text, null, null)); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Clicked(Record("Button", r, text, style, null)); }
		public static bool Button(Rect r, GUIContent c) { return Clicked(Record("Button", r, c.text, null, null)); }
		public static bool Button(Rect r, GUIContent c, GUIStyle style) { return Clicked(Record("Button", r, c.text, style, null)); }
		public static void DrawTexture(Rect r, Texture image) { Record("Texture", r, null, null, image); }
		/// <summary>No keyboard reaches the GUI here: the text stays as it was.</summary>
		public static string TextField(Rect r, string text, int maxLength, GUIStyle style) { Record("TextField", r, text, style, null); return text; }
		public static string TextArea(Rect r, string text, int maxLength, GUIStyle style) { Record("TextArea", r, text, style, null); return text; }

		public static void BeginGroup(Rect r) { Push(r, Vector2.zero); }
		public static void EndGroup() { Pop(); }
		public static Vector2 BeginScrollView(Rect r, Vector2 scroll, Rect view) { Push(r, scroll); return scroll; }
		public static void EndScrollView() { Pop(); }

		/// <summary>A group: later rectangles are relative to it (less the scroll) and clipped by it.</summary>
		private static void Push(Rect r, Vector2 scroll)
		{
			offsets.Push(offset); clips.Push(clip);
			Rect s = ToScreen(r);
			float x = Math.Max(s.x, clip.x), y = Math.Max(s.y, clip.y);
			clip = new Rect(x, y, Math.Max(0, Math.Min(s.xMax, clip.xMax) - x), Math.Max(0, Math.Min(s.yMax, clip.yMax) - y));
			offset = new Vector2(offset.x + r.x - scroll.x, offset.y + r.y - scroll.y);
		}
		private static void Pop()
		{
			if (offsets.Count == 0) return;
			offset = offsets.Pop(); clip = clips.Pop();
		}
	}
}
