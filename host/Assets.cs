// The host's asset table for Resources.Load: the prefabs whose structure the scripts read, and
// blank placeholders for the rest by folder (textures, audio clips, materials, skins, prefabs).
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Assets
{
	private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

	/// <summary>The prefabs with a structure the scripts read, by path.</summary>
	private static readonly Dictionary<string, Action<GameObject>> prefabs = new Dictionary<string, Action<GameObject>>
	{
		// a marble that falls for the achievements camera and stops, with the plane "pla" it shows
		{ "pfCanicaAchievement", go =>
			{
				Rigidbody rb = go.AddComponent<Rigidbody>();
				rb.drag = 10f;
				go.AddComponent<SphereCollider>();
				Scenes.Renderer(Scenes.Object("pla", Vector3.zero, go.transform), "mtPla");
			}
		},
		{ "pfFactoryTrail", go => Scenes.Renderer(go, "mtTrail") },
		// the aiming arrow: a tail and a head of two materials each, colour and shade
		{ "pfFletxa", go =>
			{
				foreach (string part in new[] { "fletxaCua", "fletxaPunta" })
					Scenes.Renderer(Scenes.Object(part, Vector3.zero, go.transform), "mtFletxa").sharedMaterials = new[] { new Material(Shader.Find("Diffuse")) { name = "mtFletxa" }, new Material(Shader.Find("Diffuse")) { name = "mtFletxaOmbra" } };
			}
		},
		{ "pfImpuls", go => { go.AddComponent<ParticleEmitter>(); go.AddComponent<impuls>(); } },
		{ "pfCanicaGlow", go => Scenes.Renderer(go, "mtGlow") },
		// the force field's rings
		{ "pfAnell", go => Scenes.Renderer(go, "mtAnell") },
		{ "pfAnellIn", go => Scenes.Renderer(go, "mtAnell") },
		{ "pfContactShock", go => go.AddComponent<ContactShock>() },
	};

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
		Action<GameObject> prefab;
		if (prefabs.TryGetValue(path, out prefab)) return Engine.MakePrefab(name, prefab);
		if (type == typeof(Texture2D) || path.StartsWith("Textures/")) return new Texture2D(64, 64) { name = name };
		if (type == typeof(AudioClip) || path.StartsWith("Audios/")) return new AudioClip { name = name, length = 1f };
		if (type == typeof(Material) || path.Contains("Materials/")) return new Material(Shader.Find("Diffuse")) { name = name };
		if (type == typeof(GUISkin) || name.StartsWith("sk")) return new GUISkin { name = name };
		if (path.StartsWith("Canica/")) return Engine.MakePrefab(name, go => CanicaPart(go, path));
		return Engine.MakePrefab(name, null);
	}

	/// <summary>A part of the factory's marble: shapes and trails show a material (the empty one,
	/// pfNothing, none), dusts emit particles.</summary>
	private static void CanicaPart(GameObject go, string path)
	{
		if (go.name == "pfNothing") return;
		if (path.StartsWith("Canica/Dusts/")) go.AddComponent<ParticleEmitter>();
		else Scenes.Renderer(go, go.name);
	}
}
