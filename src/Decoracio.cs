using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A level theme: its sky, ambient light, marble glow and grid icon, and its own versions of the
/// scene materials, found under Decoracions/ by the theme id and the material name.
/// </summary>
public class Decoracio
{
	private string id;
	private string sky;
	private Color ambient;
	private Color glowCanica;
	private Texture2D icon;
	private Material matSky;
	private Dictionary<string, Material> arMaterials = new Dictionary<string, Material>();

	/// <summary>The ambient comes as 0..1, the glow as 0..255.</summary>
	public Decoracio(string _id, string _nom, string _sky, float _ambientR, float _ambientG, float _ambientB, float _glowR, float _glowG, float _glowB)
	{
		id = _id;
		sky = _sky;
		ambient = new Color(_ambientR, _ambientG, _ambientB, 1);
		glowCanica = Shared.ColorToFloat(_glowR, _glowG, _glowB);
	}

	/// <summary>Loads the sky for a level of this theme.</summary>
	public void LoadResources()
	{
		if (matSky == null)
			matSky = Resources.Load("Decoracions/" + sky, typeof(Material)) as Material;
	}

	/// <summary>The theme's version of a scene material, else the material itself.</summary>
	public Material GetMaterial(Material _mat)
	{
		string name = _mat.name.Replace(" (Instance)", string.Empty);
		Material mat;
		if (!arMaterials.TryGetValue(name, out mat))
		{
			mat = Resources.Load("Decoracions/" + id + "/" + name, typeof(Material)) as Material;
			arMaterials[name] = mat;
		}
		return mat != null ? mat : _mat;
	}

	public Material GetSky()
	{
		return matSky;
	}

	public Color GetAmbient()
	{
		return ambient;
	}

	public Color GetGlowCanica()
	{
		return glowCanica;
	}

	public Texture2D GetIcon()
	{
		if (icon == null)
			icon = Resources.Load("Textures/Decoracions/ico" + id) as Texture2D;
		return icon;
	}
}
