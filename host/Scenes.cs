// The host's scene table: each scene holds only the objects the scripts look up by name, with the
// components, children, colliders, tags and inspector fields the code reads. No engine scene files.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>The scenes by build index; the first is the one the host starts with.</summary>
	public static readonly List<string> Names = new List<string> { "cub" };

	public static bool Build(string name)
	{
		switch (name)
		{
			case "cub": Cub(); return true;
			default: return false;
		}
	}

	private static GameObject Camera(string name, Vector3 position, Vector3 lookAt)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Camera>();
		go.transform.position = position;
		go.transform.LookAt(lookAt);
		return go;
	}

	/// <summary>cub_girant's test scene: the cube it turns, a camera on it and the script's object.</summary>
	private static void Cub()
	{
		GameObject cub = new GameObject("cub");
		cub.AddComponent<MeshRenderer>();
		cub.AddComponent<BoxCollider>();
		Camera("Main Camera", new Vector3(0, 0, -5), Vector3.zero).tag = "MainCamera";
		new GameObject("cub_girant").AddComponent<cub_girant>().guiSkin = Resources.Load("skCanicas") as GUISkin;
	}
}
