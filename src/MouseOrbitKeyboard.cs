using UnityEngine;

/// <summary>
/// The level camera: it orbits the marble at a height angle and a distance. A drag turns the view
/// (FlagRotacio), two fingers or the wheel zoom (FlagZoom). At the end of the level it looks at the
/// hole and pulls back, then hands the level to the summary.
/// </summary>
public class MouseOrbitKeyboard : MonoBehaviour
{
	public const uint C_PLAY = 0;
	public const uint C_PAUSE = 1;
	public const uint C_RETURN = 2;

	/// <summary>Degrees turned by a drag across the whole screen.</summary>
	private const float cVelRotacio = 360f;
	private const float cAltMin = 10f, cAltMax = 80f;
	private const float cDistMin = 3f, cDistMax = 20f;
	/// <summary>Metres of zoom a pixel of pinch, and a step of the wheel.</summary>
	private const float cVelZoomPinch = 0.02f, cVelZoomWheel = 2f;
	private const float cFriccio = 4f;
	/// <summary>At the end the camera pulls back to this distance and height angle.</summary>
	private const float cDistFi = 12f, cAltFi = 50f;
	/// <summary>The game draws the arrows this far from the camera.</summary>
	private const float cDistFletxa = 9f;

	public float angleX = 0f;
	public float angleY = 30f;
	public float distance = 8f;

	private bool flagRotacio;
	private bool flagZoom;
	private uint estat = C_PLAY;
	private bool flagTargetPos;
	private Vector3 targetPos;
	private Vector3 focus;
	private Vector3 mousePosAnt;
	private float pinchAnt;
	private bool flagFadeOut;

	private Game game;
	private GameObject canica;
	private CanicaScript canicaScript;

	void Awake()
	{
		game = GameObject.Find("Game").GetComponent<Game>();
		canica = GameObject.Find("pfCanicaPlayer");
		canicaScript = canica.GetComponent<CanicaScript>();
		focus = canica.transform.position;
		Place();
	}

	public bool FlagRotacio
	{
		get { return flagRotacio; }
		set
		{
			if (value && !flagRotacio)
				mousePosAnt = MouseTouch.GetPositionNotAdapt();
			flagRotacio = value;
		}
	}

	public bool FlagZoom
	{
		get { return flagZoom; }
		set
		{
			if (value && !flagZoom)
				pinchAnt = Pinch();
			flagZoom = value;
		}
	}

	public uint Estat
	{
		get { return estat; }
		set { estat = value; }
	}

	/// <summary>Looks at the hole until the level ends.</summary>
	public void SetEstatFi(Vector3 _pos)
	{
		targetPos = _pos;
		flagTargetPos = true;
	}

	/// <summary>Follows the marble again.</summary>
	public void SetTargetPosFalse()
	{
		flagTargetPos = false;
	}

	/// <summary>The camera's forward on the ground plane.</summary>
	public Vector3 GetDirPla()
	{
		Vector3 v = transform.forward;
		v.y = 0;
		return v.normalized;
	}

	/// <summary>
	/// How far below the arrows' point the marble's foot shows: the radius scaled to the arrows'
	/// distance from the camera.
	/// </summary>
	public float GetFletxaOffsetY()
	{
		return -canicaScript.radi * cDistFletxa / distance;
	}

	private static float Pinch()
	{
		if (Input.touchCount < 2)
			return 0f;
		return Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
	}

	void Update()
	{
		if (estat != C_PLAY)
			return;
		Vector3 mousePos = MouseTouch.GetPositionNotAdapt();
		if (flagRotacio)
		{
			angleX += (mousePos.x - mousePosAnt.x) / Screen.width * cVelRotacio;
			angleY = Mathf.Clamp(angleY - (mousePos.y - mousePosAnt.y) / Screen.height * cVelRotacio * 0.5f, cAltMin, cAltMax);
		}
		mousePosAnt = mousePos;
		if (flagZoom)
		{
			float pinch = Pinch();
			distance -= (pinch - pinchAnt) * cVelZoomPinch;
			pinchAnt = pinch;
		}
		distance -= Input.GetAxis("Mouse ScrollWheel") * cVelZoomWheel;
		distance = Mathf.Clamp(distance, cDistMin, cDistMax);
	}

	void LateUpdate()
	{
		if (estat == C_PAUSE)
			return;
		if (estat == C_RETURN)
		{
			distance = Mathf.Lerp(distance, cDistFi, Time.deltaTime * cFriccio);
			angleY = Mathf.Lerp(angleY, cAltFi, Time.deltaTime * cFriccio);
			if (!flagFadeOut && Mathf.Abs(distance - cDistFi) < 0.1f && Mathf.Abs(angleY - cAltFi) < 0.5f)
			{
				flagFadeOut = true;
				game.EstatFadeOut();
			}
		}
		focus = Vector3.Lerp(focus, flagTargetPos ? targetPos : canica.transform.position, Time.deltaTime * cFriccio);
		Place();
		game.UpdateFletxaAntPos(transform.position, GetFletxaOffsetY());
	}

	private void Place()
	{
		Quaternion q = Quaternion.Euler(angleY, angleX, 0);
		transform.rotation = q;
		transform.position = focus - q * Vector3.forward * distance;
	}

	/// <summary>The camera draws nothing of its own in play.</summary>
	public void fGui()
	{
	}

	/// <summary>The camera's read-outs, in the test build.</summary>
	public void fGuiTest()
	{
		if (Shared.flagTest)
			GUI.Label(new Rect(10, 120, 600, 40), "CAM X: " + angleX + " Y: " + angleY + " DIST: " + distance + " ESTAT: " + estat, "statsTxt");
	}
}
