// The host's asset table for Resources.Load: the prefabs whose structure the scripts read, and
// blank placeholders for the rest by folder (textures, audio clips, materials, skins, prefabs).
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Assets
{
	private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
	/// <summary>The prefabs with a structure of their own, by name.</summary>
	private static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();

	/// <summary>The same path gives the same asset, as in the engine.</summary>
	public static Object Load(string path, Type type)
	{
		Object o;
		if (!loaded.TryGetValue(path, out o)) loaded[path] = o = Make(path, type);
		return o;
	}

	private static Object Make(string path, Type type)
	{
		string name = path.Substring(path.LastIndexOf('/') + 1);
		Func<GameObject> prefab;
		if (prefabs.TryGetValue(path, out prefab)) return prefab();
		if (type == typeof(Texture2D) || path.StartsWith("Textures/")) return new Texture2D(64, 64) { name = name };
		if (type == typeof(AudioClip) || path.StartsWith("Audios/")) return new AudioClip { name = name, length = 1f };
		if (type == typeof(Material) || path.StartsWith("Materials/")) return new Material(Shader.Find("Diffuse")) { name = name };
		if (type == typeof(GUISkin) || name.StartsWith("sk")) return new GUISkin { name = name };
		return Engine.MakePrefab(name, null);
	}
}
