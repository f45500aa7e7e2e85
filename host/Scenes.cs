// The host's scene table: each scene holds only the objects the scripts look up by name, with the
// components, children, colliders, tags and inspector fields the code reads. No engine scene files.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>The scenes by build index; the first is the one the host starts with.</summary>
	public static readonly List<string> Names = new List<string> { "menu", "cub" };

	/// <summary>Its own scenes, and a level scene for any level id (lower case words joined by "_").</summary>
	public static bool Has(string name)
	{
		return Names.Contains(name) || System.Text.RegularExpressions.Regex.IsMatch(name, "^[a-z0-9]+(_[a-z0-9]+)*$");
	}

	public static void Build(string name)
	{
		switch (name)
		{
			case "menu": Menu(); break;
			case "cub": Cub(); break;
			default: Level(); break;
		}
	}

	public static GameObject Object(string name, Vector3 position, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	/// <summary>A renderer with a material of its own.</summary>
	public static MeshRenderer Renderer(GameObject go, string material)
	{
		MeshRenderer r = go.AddComponent<MeshRenderer>();
		r.sharedMaterial = new Material(Shader.Find("Diffuse")) { name = material };
		return r;
	}

	private static Camera Camera(string name, Vector3 position, Vector3 euler)
	{
		GameObject go = Object(name, position);
		go.transform.eulerAngles = euler;
		return go.AddComponent<Camera>();
	}

	private static TextMesh Text(string name, Vector3 position, Transform parent = null)
	{
		return Object(name, position, parent).AddComponent<TextMesh>();
	}

	/// <summary>A 3D menu button: its collider and script, the background "botoFons" and the text "txt".</summary>
	private static void Button(string name, Vector3 position)
	{
		GameObject go = Object(name, position);
		go.AddComponent<BoxCollider>().size = new Vector3(3f, 1.2f, 0.5f);
		Renderer(Object("botoFons", position, go.transform), "mtBotoMenu").sharedMaterial.color = new Color(0.77f, 0.66f, 0.054f, 1f);
		Text("txt", position + new Vector3(0, 0, -0.3f), go.transform);
		go.AddComponent<botoMenu>();
	}

	/// <summary>The views of the menu camera, the level grid's and the factory's, 30 m apart.</summary>
	private static readonly Vector3 C_INICI = new Vector3(0, 0, -10), C_PLAY = new Vector3(30, 0, -10), C_FACTORY = new Vector3(-30, 0, -10);

	/// <summary>The menu: the controller with the factory, the cameras, the 3D buttons of each view,
	/// the factory marble and the achievements' marble spot.</summary>
	private static void Menu()
	{
		CameraMenu camMenu = Camera("CameraMenu", C_INICI, Vector3.zero).gameObject.AddComponent<CameraMenu>();
		camMenu.posInici = C_INICI;
		camMenu.posPlay = C_PLAY;
		camMenu.posFactory = C_FACTORY;

		// the factory marble, right of the factory panel, seen by its own camera
		GameObject canica = Object("canica", new Vector3(100, 0, 0));
		canica.AddComponent<SphereCollider>();
		Renderer(Object("shape", canica.transform.position, canica.transform), "mtGlass");
		Object("canicaDust", new Vector3(100, -0.6f, 0));
		Renderer(Object("pfFactoryTrail", new Vector3(100, 0, 0.6f)), "mtTrail");
		Camera("CameraCanica", new Vector3(98.5f, 0, -5), Vector3.zero);
		Camera("CameraFons", new Vector3(98.5f, 0, -5), Vector3.zero).enabled = false;

		// the achievements' marbles fall from AchCanicaPos and stop in front of their camera
		Camera("CameraAchievement", new Vector3(0, -60, -8), Vector3.zero);
		Object("AchCanicaPos", new Vector3(0, -50, 0));
		Object("AchCanicaBillboard", new Vector3(0, -60, 0));

		GameObject controller = Object("MenuController", Vector3.zero);
		MenuController menu = controller.AddComponent<MenuController>();
		controller.AddComponent<Factory>();
		menu.goManagerEvents = Engine.MakePrefab("pfEventEscoltador", go => go.AddComponent<EventEscoltador>());

		Button("pfBotoPlay", new Vector3(0, 2.5f, 0));
		Button("pfBotoFactory", new Vector3(0, 0.5f, 0));
		Button("pfBotoOptions", new Vector3(0, -1.5f, 0));
		Button("pfBotoAchievements", new Vector3(-6, -3.5f, 0));
		Button("pfBotoGetFull", new Vector3(6, -3.5f, 0));
		Text("txtFree", new Vector3(6, -4.6f, 0)).text = "FREE";
		Button("pfBotoEnrrera", C_PLAY + new Vector3(-8.5f, 4.8f, 10));
		Text("txtLevels", C_PLAY + new Vector3(0, 5.2f, 10));
		Button("pfBotoEnrreraFactory", C_FACTORY + new Vector3(-7.5f, -5f, 10));
		Text("txtFactory", C_FACTORY + new Vector3(0, 5.2f, 10));
	}

	/// <summary>A level, the same for every level id: the marble on a floor with the hole 8 m in
	/// front of it, the camera that orbits it, the game, one of each level object around the
	/// marble and the fade.</summary>
	private static void Level()
	{
		new GameObject("Game").AddComponent<Game>();

		GameObject cam = Object("pfCanicaCamera", new Vector3(0, 4.5f, -7));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<MouseOrbitKeyboard>();

		GameObject canica = Object("pfCanicaPlayer", new Vector3(0, 0.5f, 0));
		canica.tag = "canica";
		Rigidbody rb = canica.AddComponent<Rigidbody>();
		rb.mass = 0.1f;
		rb.drag = 0.75f;
		canica.AddComponent<SphereCollider>();
		Renderer(canica, "mtGlass");
		canica.AddComponent<CanicaScript>();

		Transform esc = Object("escenari", Vector3.zero).transform;
		Renderer(Object("pfEscTerra", Vector3.zero, esc), "mtTerra");
		GameObject forat = Object("pfEscTerraForat", new Vector3(0, 0, 8), esc);
		Renderer(forat, "mtTerra");
		Renderer(Object("Inside", forat.transform.position, forat.transform), "mtForat");
		GameObject trigger = Object("forat", new Vector3(0, 0.5f, 8), forat.transform);
		trigger.tag = "forat";
		trigger.AddComponent<SphereCollider>().isTrigger = true;
		Object("Particle System", forat.transform.position, forat.transform).AddComponent<ParticleRenderer>();

		// left of the marble a floor button that switches, for 4 s, the force field ahead of it
		GameObject boto = Object("pfBoto", new Vector3(-4, 0, 0));
		BoxCollider pad = boto.AddComponent<BoxCollider>();
		pad.isTrigger = true;
		pad.center = new Vector3(0, 0.5f, 0);
		pad.size = new Vector3(2, 1, 2);
		Renderer(Object("botoGrf", boto.transform.position, boto.transform), "mtBoto");
		boto.AddComponent<AudioSource>();
		boto b = boto.AddComponent<boto>();
		b.nom = "boto1";
		b.ObjectTypeToActivate = "camp";
		b.nomObjectToActivate = "camp1";

		GameObject field = Object("pfCamp", new Vector3(-4, 0.5f, 5));
		field.AddComponent<SphereCollider>().isTrigger = true;
		Object("antena", field.transform.position, field.transform);
		camp c = field.AddComponent<camp>();
		c.Set("camp1", 300f, 2f, true, false, false, true, 4f, false, 1f, 1f, 0f);

		// right of the marble a fire that burns 2 s in every 4
		GameObject fire = Object("pfFoc", new Vector3(4, 0.5f, 0));
		fire.AddComponent<SphereCollider>().isTrigger = true;
		Object("foc", fire.transform.position, fire.transform).AddComponent<ParticleEmitter>();
		fire.AddComponent<foc>().Set("foc1", true, false, false, 0f, true, 2f, 2f, 0f);

		// behind it a mushroom, and ahead on the right the level's second chance
		GameObject bolet = Object("pfBolet", new Vector3(0, 0, -4));
		Object("sub", new Vector3(0, 0.5f, -4), bolet.transform).AddComponent<BoxCollider>().size = new Vector3(1.5f, 1, 1.5f);
		bolet.AddComponent<bounce>();
		GameObject plus = Object("pfPlus", new Vector3(3, 0.5f, 3));
		plus.tag = "plus";
		plus.AddComponent<SphereCollider>().isTrigger = true;

		new GameObject("FadeTexture").AddComponent<FadeTexture>().theTexture = Resources.Load("Textures/black") as Texture2D;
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
