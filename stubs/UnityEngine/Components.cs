// Stand-in for the Unity engine (UnityEngine): the built-in components and assets the scripts use.
// Nothing is drawn or heard: renderers, materials, textures, text meshes, particle emitters
// and audio sources keep their state; the camera projects for real over Screen.width x Screen.height.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Material(Shader shader) { }
		public Material(Material source)
		{
			name = source.name;
			foreach (KeyValuePair<string, Color> kv in source.colors) colors[kv.Key] = kv.Value;
		}
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string p, Color c) { colors[p] = c; }
		public Color GetColor(string p) { Color c; return colors.TryGetValue(p, out c) ? c : Color.white; }
	}

	public enum TextureFormat { RGB24 = 3, RGBA32 = 4, RGB = 3 }

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	/// <summary>A texture that holds its pixels. Nothing is rendered, so ReadPixels reads a blank (black) screen.</summary>
	public class Texture2D : Texture
	{
		private Color[] pixels;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width; this.height = height;
			pixels = Enumerable.Repeat(Color.white, width * height).ToArray();
		}
		public Color GetPixel(int x, int y)
		{
			x = Mathf.Clamp(x, 0, width - 1); y = Mathf.Clamp(y, 0, height - 1);
			return pixels[y * width + x];
		}
		public Color GetPixelBilinear(float u, float v)
		{
			float fx = u * width - 0.5f, fy = v * height - 0.5f;
			int x0 = Mathf.FloorToInt(fx), y0 = Mathf.FloorToInt(fy);
			float tx = fx - x0, ty = fy - y0;
			Color a = Color.Lerp(GetPixel(x0, y0), GetPixel(x0 + 1, y0), tx), b = Color.Lerp(GetPixel(x0, y0 + 1), GetPixel(x0 + 1, y0 + 1), tx);
			return Color.Lerp(a, b, ty);
		}
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = c; }
		public void SetPixels(Color[] c) { if (c.Length == pixels.Length) pixels = (Color[])c.Clone(); }
		/// <summary>Copies a rectangle of the screen into the texture at (destX, destY); the screen is blank here.</summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.black);
		}
		public void Apply() { }
	}

	public class Renderer : Component
	{
		private Material[] mats = new Material[0];
		private bool instanced;
		public bool enabled = true;
		public Material sharedMaterial
		{
			get { return mats.Length > 0 ? mats[0] : null; }
			set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; }
		}
		public Material[] sharedMaterials { get { return mats; } set { mats = value ?? new Material[0]; } }
		/// <summary>As in the engine: the first read makes this renderer's own copies of its materials.</summary>
		public Material material
		{
			get { Instance(); return sharedMaterial; }
			set { sharedMaterial = value; }
		}
		public Material[] materials
		{
			get { Instance(); return mats; }
			set { mats = value ?? new Material[0]; instanced = false; }
		}
		private void Instance()
		{
			if (instanced) return;
			instanced = true;
			mats = mats.Select(m => m == null ? null : new Material(m) { name = m.name + " (Instance)" }).ToArray();
		}
	}
	public class MeshRenderer : Renderer { }

	public enum ParticleRenderMode { Billboard = 0, Stretch = 3, SortedBillboard = 2, HorizontalBillboard = 4, VerticalBillboard = 5 }
	public class ParticleRenderer : Renderer
	{
		public ParticleRenderMode particleRenderMode;
	}

	/// <summary>Keeps the count of live particles: each lives minEnergy..maxEnergy seconds; while emit is
	/// on it spawns minEmission..maxEmission a second.</summary>
	public class ParticleEmitter : Component
	{
		public bool enabled = true;
		public bool emit = true;
		public float minEmission = 10f, maxEmission = 10f, minEnergy = 3f, maxEnergy = 3f, minSize = 0.1f, maxSize = 0.1f;
		public Vector3 localVelocity, worldVelocity, rndVelocity;
		private readonly List<float> lives = new List<float>();
		private float owed;
		public void Emit() { Emit(Mathf.RoundToInt(Random.Range(minEmission, maxEmission))); }
		public void Emit(int count) { for (int i = 0; i < count; i++) lives.Add(Random.Range(minEnergy, maxEnergy)); }
		public void ClearParticles() { lives.Clear(); owed = 0; }
		internal override void Tick(float dt)
		{
			for (int i = lives.Count - 1; i >= 0; i--) if ((lives[i] -= dt) <= 0) lives.RemoveAt(i);
			if (!emit || !enabled) return;
			owed += Random.Range(minEmission, maxEmission) * dt;
			int n = (int)owed;
			owed -= n;
			Emit(n);
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
		public float characterSize = 1f, lineSpacing = 1f, offsetZ;
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds; the host's placeholders say how long.</summary>
		public float length = 1f;
	}

	/// <summary>Keeps what it plays and for how long; no sound.</summary>
	public class AudioSource : Component
	{
		public bool enabled = true;
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, panLevel, minDistance = 1f, maxDistance = 500f;
		public bool loop, mute, playOnAwake = true, ignoreListenerVolume;
		private bool playing;
		private float startTime;
		/// <summary>The clips played with PlayOneShot, newest last (what a listener would have heard).</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		public bool isPlaying { get { return playing && clip != null && (loop || Time.realtimeSinceStartup - startTime < clip.length / Math.Max(Math.Abs(pitch), 0.01f)); } }
		public float time { get { return isPlaying ? Time.realtimeSinceStartup - startTime : 0f; } set { startTime = Time.realtimeSinceStartup - value; } }
		public void Play() { playing = true; startTime = Time.realtimeSinceStartup; }
		public void Play(ulong delay) { Play(); }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void PlayOneShot(AudioClip c) { oneShots.Add(c); }
		public void PlayOneShot(AudioClip c, float volumeScale) { oneShots.Add(c); }
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	/// <summary>A perspective (or orthographic) camera over its viewport of Screen.width x Screen.height.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth, orthographicSize = 5f;
		public bool orthographic;
		public Rect rect = new Rect(0, 0, 1, 1);
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;

		public static Camera main { get { return allCameras.FirstOrDefault(c => c.CompareTag("MainCamera")); } }
		/// <summary>The enabled cameras of active objects, in the order they were made.</summary>
		public static Camera[] allCameras
		{
			get { return Engine.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).ToArray(); }
		}
		public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
		public float pixelWidth { get { return pixelRect.width; } }
		public float pixelHeight { get { return pixelRect.height; } }
		public float aspect { get { return pixelHeight > 0 ? pixelWidth / pixelHeight : 1f; } }
		private float HalfH(float z) { return orthographic ? orthographicSize : z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }

		/// <summary>Pixels from the bottom left of the screen; z is the distance along the view.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float hh = HalfH(l.z), hw = hh * aspect;
			Rect px = pixelRect;
			if (Math.Abs(hh) < 1e-8f) return new Vector3(px.center.x, px.center.y, l.z);
			return new Vector3(px.x + (l.x / hw + 1f) * 0.5f * px.width, px.y + (l.y / hh + 1f) * 0.5f * px.height, l.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Rect px = pixelRect;
			float hh = HalfH(s.z), hw = hh * aspect;
			Vector3 l = new Vector3(((s.x - px.x) / px.width * 2f - 1f) * hw, ((s.y - px.y) / px.height * 2f - 1f) * hh, s.z);
			return transform.position + transform.rotation * l;
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 a = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
			Vector3 b = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane + 1f));
			return new Ray(orthographic ? a : transform.position, b - (orthographic ? a : transform.position));
		}
	}
}
