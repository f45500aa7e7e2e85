/*
 * Runs one level of a Unity physics game in which the player presses on the canica, drags to aim
 * and releases to shoot it. Awake sets up the static subsystems, the camera, the canica and four
 * arrow instances. Start then calls LoadFase, which applies the level's deco materials, physics
 * settings and GUI resources and sets flagLoadFase, so that Update, FixedUpdate and OnGUI begin
 * working. Update drives a state machine held in estat (moving, waiting for a turn, aiming, end,
 * fade to summary), estatGui selects what fGui draws, and estatAd tracks a banner's lifecycle.
 * Overlays such as messages, the pause menu and the summary slide using one iTween value stored in
 * vTweeen. Shot counts flow through ShotAdd and ShotRemove into numCanicas, which the end-of-level
 * summary animation and AchCheckout consume.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Awake registers this instance with Shared.ImInGame, and public methods such as SetEstatTorn,
/// SetEstatProces, SetCamEstatFi, EstatFadeOut, OpenToast and SetMissatge let other code move it
/// between states.
/// </summary>
public class Game : MonoBehaviour {   
	/// <summary>
	/// While true, fGui dims the whole screen and shows the clock box; it is cleared at the end of
	/// Start and set again by Reload, NextFase and Menu just before a scene load.
	/// </summary>
	private bool flagWaitShow = true;
	/// <summary>
	/// Cleared by the first summary button pressed, so Reload, Menu or NextFase runs only once even
	/// if OnGUI reports further clicks before the scene changes.
	/// </summary>
	private bool flagActiu = true;
	/// <summary>
	/// World distance from the camera, along the direction to the canica, at which the aiming
	/// arrows are placed, so they keep a steady on-screen size whatever the zoom.
	/// </summary>
	private const float distFletxa = 9f;
	/// <summary>
	/// Used as the stick dead zone, as the gap between the canica's radius and the arrow, as the
	/// minimum gamepad arrow length before a cancel, and as the per-canica time step in the summary
	/// animation.
	/// </summary>
	private const float fletxaMarge = 0.1f;
	/// <summary>
	/// Subtracted from the arrow length together with the radius and margin, so the scaled tail
	/// plus tip spans the drag distance.
	/// </summary>
	private const float fletxaPuntaLlarg = 0.3f;
	/// <summary>
	/// Values for estat: PROCES while the canica moves, TORN while waiting for a shot, SELECCIONADA
	/// while aiming, PAUSE under the menu, FI and FADE_OUT as one-frame steps into the end
	/// sequence, and their *_PROCES values as idle waits after them.
	/// </summary>
	private const uint C_PROCES = 0, C_TORN = 1, C_SELECCIONADA = 2, C_PAUSE = 3, C_FI = 4, C_FI_PROCES = 5, C_FADE_OUT = 6, C_FADE_OUT_PROCES = 7;
	private const uint C_AD = 8;
	/// <summary>
	/// Banner states for estatAd: INIT waits for BannerLoaded or BannerFailed, SHOW or FAILED last
	/// cTimeAd seconds before BannerHide moves them to HIDE or HIDE_BOTO_REMOVE_ADS, and DESTROYED
	/// is set before leaving the scene.
	/// </summary>
	private const uint C_A_NO_ADS = 0, C_A_INIT = 1, C_A_SHOW = 2, C_A_FAILED = 3, C_A_DESTROYED = 4, C_A_HIDE = 5, C_A_HIDE_BOTO_REMOVE_ADS = 6;
    /// <summary>
    /// Values for estatGui; fGui draws specific content only for MENU, CANICA_STOP and SUMMARY, and
    /// draws nothing extra for the other values.
    /// </summary>
    public const uint C_G_NORMAL = 0, C_G_MENU = 1, C_G_FADE_IN = 2, C_G_FADE_OUT = 3, C_G_KILL = 4, C_G_CANICA_STOP = 5, C_G_SUMMARY = 6, C_G_PLUS = 7, C_G_PLUS_ALREADY = 8, C_G_AD = 9;
    /// <summary>
    /// Reused as label and button widths, as the vertical step between the right-hand buttons, and
    /// as the y and height of the ad countdown label.
    /// </summary>
    private const float ample = 120f, alti = 20f;
    /// <summary>
    /// Force multiplier for a flat shot; fGui also uses it as the width of the shots label.
    /// </summary>
    private const float powerParam = 180f;
	private const float powerParamAngle = 110f;
	/// <summary>
	/// The drag vector is clamped to powerMagnitudeMax world units, which also maps to 100% power;
	/// above powerMagnitudeAngle (half of it) the angled arrow is shown.
	/// </summary>
	private const float powerMagnitudeMax = 3f, powerMagnitudeAngle = 1.5f;
	private const int marginScreen = 20;
	public const float impulsEnergy = 0.8f;
	public const float impulsVel = 7f, impulsVelRand = 3f, impulsEmission = 200f;
	/// <summary>
	/// Seconds a loaded or failed banner stays before BannerHide runs; the HUD counts down from
	/// this value.
	/// </summary>
	private const float cTimeAd = 8f;
	private GameObject camGo;
	private Camera cam;
	private MouseOrbitKeyboard camScript;
	/// <summary>
	/// Starting pixel size of the canica icon that shrinks into its slot during the summary
	/// animation.
	/// </summary>
	private const float canicaSummaryFrom = 160f;

	private GameObject canica;
	private CanicaScript canicaScript;
	private Vector3 posCanica;

    private GameObject goFi;
    private GameObject canicaGlow;
    private GameObject esc;
	/// <summary>
	/// fletxa points along the drag; fletxaAngle is its blue copy tilted 45 degrees; fletxaDavant
	/// sits on the opposite side, showing where the shot goes; fletxaAnt is the grey copy of the
	/// last shot's fletxaDavant.
	/// </summary>
	private GameObject fletxa, fletxaPunta, fletxaCua;
	private GameObject fletxaAngle, fletxaAngleCua, fletxaAnglePunta;
	private GameObject fletxaDavant, fletxaDavantCua, fletxaDavantPunta;
	private GameObject fletxaAnt, fletxaAntCua, fletxaAntPunta;
	/// <summary>
	/// Offset of the last shot's front arrow from posFletxa, without the camera's Y offset, so
	/// UpdateFletxaAntPos can rebuild it from a new reference point.
	/// </summary>
	private Vector3 vFletxaAntOffset;
	private GameObject impulsGo;
	private impuls impulsScript;
	
	private GameObject explo;

	/// <summary>
	/// Right-stick angle in degrees, measured by Atan2 from the stick's X axis.
	/// </summary>
	private float angleInput;
	
	/// <summary>
	/// Extra distance that pushes fletxaDavant beyond the tail length, away from the canica.
	/// </summary>
	private const float desplFletxaDavant = 1;
	/// <summary>
	/// The *Ant copies are saved by MenuOpen and restored by MenuClose.
	/// </summary>
	private uint estatGui = C_G_FADE_IN, estatGuiAnt = C_G_FADE_IN;
    private Texture2D txFade;
	private Texture2D txUnlock;
	private Texture2D txClose;
    private Texture2D txFons;
    /// <summary>
    /// circleSelect is the fixed selection ring and circleSelectAnim the pulsing inner ring; their
    /// alpha eases toward circleAlphaEnd.
    /// </summary>
    private Texture2D circleSelect, circleSelectAnim;
    private float circleAlpha, circleAlphaEnd;
    private float circleScale, timeCircleScale;
    /// <summary>
    /// Current value of the slide tween; only y is used, as the vertical offset of the message box,
    /// the pause menu and the summary panel.
    /// </summary>
    private Vector3 vTweeen = new Vector3();
	
	private float timeFiFase;
	private int shots;
	
	private Vector3 posMouseTouch, mousePos3D;
    /// <summary>
    /// powerPosIni is the aim origin (posFletxa while aiming) and powerVect the clamped drag vector
    /// whose length sets the shot power.
    /// </summary>
    private Vector3 powerPosIni, powerPosFi, powerVect;
    /// <summary>
    /// porc is power in the range 0..1; powerQty is the tail length left after the radius and
    /// margins are removed.
    /// </summary>
    private float porc, powerQty;
    private float timeSelected;
	/// <summary>
	/// A release sooner than this many seconds after selection is treated as a cancel rather than a
	/// shot.
	/// </summary>
	private float timeSelectedMin = 0.15f;
    /// <summary>
    /// Result text chosen in C_FADE_OUT and typed out letter by letter in the summary.
    /// </summary>
    private string summaryMissatge = "";
	private string strIdFaseMissatge = "0";
	/// <summary>
	/// Shared string key under which the test-mode message index is kept between sessions.
	/// </summary>
	private static string cStrIdFaseMissatge = "IdFaseShowMessageTest";

    /// <summary>
    /// flagPlusUsed limits the plus (step back) button to one use per level load.
    /// </summary>
    private bool flagAngle = false, flagPlusUsed = false;
	
	/// <summary>
	/// Gates Update, FixedUpdate and most of OnGUI until LoadFase has run.
	/// </summary>
	public bool flagLoadFase;
	/// <summary>
	/// Ensures AchCheckout records results only once per level load, whichever summary path reaches
	/// it first.
	/// </summary>
	private bool flagAchCheckout = true;
	
	private uint estat = C_FADE_OUT, estatAnt = C_FADE_OUT;
	
	private uint estatAd = C_A_NO_ADS;

    protected string rutaXml = "Assets/xml/";
	private bool flagStopped;
	
	/// <summary>
	/// Blue marks the angled arrows, red the flat front arrow and grey the previous shot; each has
	/// a darker shadow tone for the arrow's second material.
	/// </summary>
	private Color fletxaBlau = new Color(0f, 0.5f, 1);
	private Color fletxaBlauOmbra = new Color(0f, 0.26f, 0.6f);
	private Color fletxaVermella = new Color(1, 0f, 0);
	private Color fletxaVermellaOmbra = new Color(0.5f, 0f, 0f);
	private Color fletxaGris = new Color(0.753f, 0.620f, 0.620f);
	private Color fletxaGrisOmbra = new Color(0.447f, 0.35f, 0.35f);
	
	/// <summary>
	/// Stops the level's opening message from being shown again; only the test key resets it.
	/// </summary>
	private bool flagMessageInitShowed;
	
	/// <summary>
	/// Scratch fields shared by many methods and overwritten freely; read one only right after
	/// setting it in the same method.
	/// </summary>
	private GameObject gHelp;
	private Transform tHelp;
	protected Vector3 vHelp, pHelp;
	private Quaternion qHelp;
	private Rect rHelp;
	private string sHelp, sHelp2;
	private float fHelp;
	private int iHelp;
	private Color colHelp;
	int i;
	Vector2 posCanicaScreen;
	Vector3 posFletxa;
	
	/// <summary>
	/// Set by GetComponent&lt;Game&gt;() to this same component; its object is the target of the
	/// delay tween in StartAnimCanicas.
	/// </summary>
	private Game game;

    private GUISkin guiSkin;
	private bool flagMissatge;
    private string missatge;
    private Texture2D missatgeTx;
    /// <summary>
    /// Pixel height of the message box, computed from its texture and text by
    /// Shared.GetMissatgeHeight.
    /// </summary>
    private float missatgeAlt;
	/// <summary>
	/// Makes the power percentage pulse as a hint; set only for fases 0, 1 and 9 and cleared by the
	/// first selection.
	/// </summary>
	private bool flagMissatgeAboutPower;

	private Vector2 guiShotsOffset = new Vector2(10, 10);
	private Texture2D guiShots, txPlusInactive;
	private Texture2D canicaPle, canicaBuit;
    /// <summary>
    /// numCanicas is the result for the current shot count from Fases.NumCanicas; numCanicasSummary
    /// is the slot being animated in the summary.
    /// </summary>
    private int numCanicas, numCanicasSummary;
    /// <summary>
    /// Time of the next letter and number of letters of summaryMissatge shown so far.
    /// </summary>
    private float timeLletresMissatge;
    private int numLletresMissatge;
    private float pxCanicaSummary;
    private Color colorCanicasSummary;
    /// <summary>
    /// Set when the summary animation has reached the last won canica.
    /// </summary>
    private bool flagAnimEnd;
    private Vector2 posIniCanicas = new Vector2(182, 9), shotsCountOffset = new Vector2(74, 2), shotsBestOffset = new Vector2(154, 2), shotsMinOffset = new Vector2(532, 2);
    private string guiShotsTextBest;
    private string guiShotsTextMin;
    private string guiShotsTextLose;

    /// <summary>
    /// Time the banner was loaded or failed; the start of the cTimeAd countdown.
    /// </summary>
    private float timeLastAd;

    /// <summary>
    /// Random integer 0, 1 or 2 (upper bound exclusive); 2 shows the social link button in place of
    /// the remove-ads button.
    /// </summary>
    private uint idMessageTopRight;
    
    /// <summary>
    /// When true, a clock icon is drawn beside the toast.
    /// </summary>
    private bool flagTimer;

    private bool toastFlagActive;
	/// <summary>
	/// Selection radius in pixels around the canica's screen position, reset in LoadFase to
	/// Screen.height / 8 with integer division (720 gives 90).
	/// </summary>
	private static float distSel = 60;
    /// <summary>
    /// Lerp rate for the toast slide; with Lerp(current, end, dt * 2) the toast covers about 2*dt
    /// of the remaining distance each frame.
    /// </summary>
    private const float toastFriccioSlerp = 2f;
    /// <summary>
    /// Seconds after OpenToast before the toast's target is switched back to hidden.
    /// </summary>
    private const float cToastTime = 3f;
    private float toastTime;
	private static Texture2D timerTx, toastTx, toastTxOk, toastTxFalse, toastTxUp, toastTxDown, toastTxFoc, toastTxPortal, toastTxBolt, toastTxCamp, toastTxTeletransport, toastTxBoto, toastTxPropulsor;
	private string toastTipus = "";
	/// <summary>
	/// toastPosY eases toward toastPosYEnd each GUI pass; Hide lies one box plus margin above the
	/// top edge, Show one margin below it.
	/// </summary>
	private static float toastPosY = toastPosYHide, toastPosYEnd = toastPosYHide;
	private static float toastPosYHide = -Shared.mToastInterruptorBox - Shared.mToastInterruptorMargin;
	private static float toastPosYShow = Shared.mToastInterruptorMargin;
	
	/// <summary>
	/// FPS counter for the test overlay: values are averaged over updateInterval seconds before the
	/// text is refreshed.
	/// </summary>
	public float updateInterval = 0.5F;
    private float accum=0; // FPS accumulated over the interval
    private int frames=0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
    private string sFrameRate = "0.0";
    private string sFrameRateAccum = "";
	private float fps;
	
	private void Awake()
    {
		Lang.Init();
		flagLoadFase = false;
		MenuController.flagFaseLoadedFirstTime = true;
		
		Shared.ImInGame(this);
		
		// Frozen until LoadFase sets timeScale back to 1, so no physics or scaled time runs while
		// the scene is being set up.
		Time.timeScale = 0;
		
		// The static subsystems are initialised here, before any code below queries Fases or
		// Shared.
		Shared.Init();

        Toast.Init();
        Alerts.Init();
		Fases.Init();
        Achs.Init();
        Stats.Init();
		
		// Deco resources must be loaded before LoadFase swaps materials through GetMaterial.
		Fases.GetDeco().LoadResources();
		
		camGo = GameObject.Find("pfCanicaCamera");

		cam = camGo.GetComponent<Camera>();
		// The camera stays off until LoadFase turns it on, so nothing renders before the materials
		// are swapped.
		cam.enabled = false;
		camScript = camGo.GetComponent<MouseOrbitKeyboard>();

		canica = GameObject.Find("pfCanicaPlayer");
		canicaScript = canica.GetComponent<CanicaScript>();
		
		txFade = Resources.Load("Textures/black") as Texture2D;
		txUnlock = Resources.Load("Textures/Gui/Unlock") as Texture2D;
		txFons = Resources.Load("Textures/Gui/summaryFons") as Texture2D;

        // Chooses once per level which top-right promotion DrawBotoRemoveAdsGame shows.
        idMessageTopRight = (uint)UnityEngine.Random.Range(0, 3);
				
		Audio.InitGame(gameObject);
		Audio.SetCanica(camGo);
		Audio.PlayMusicLoops("game");

		GameObject goFletxa = Resources.Load("pfFletxa") as GameObject;
		GameObject goImpuls = Resources.Load("pfImpuls") as GameObject;
		
		// vHelp still holds its default zero vector here, so the effect starts at the origin; it
		// is moved onto the canica while aiming.
		impulsGo = Object.Instantiate(goImpuls, vHelp, Quaternion.identity) as GameObject;
		impulsScript = impulsGo.GetComponent<impuls>();
		impulsScript.Init();
		impulsScript.Emitir(false);
		impulsScript.Reset();

		
		if(goFletxa!=null){

			// All four arrows are copies of one prefab, parked at y = 1000 out of view until
			// aiming positions them.
			vHelp = new Vector3(0, 1000, 0);

			fletxa = Object.Instantiate(goFletxa, vHelp, Quaternion.identity) as GameObject;
			fletxaCua = fletxa.transform.Find("fletxaCua").gameObject;
			fletxaPunta = fletxa.transform.Find("fletxaPunta").gameObject;

			fletxaAngle = Object.Instantiate(goFletxa, vHelp, Quaternion.identity) as GameObject;
			fletxaAngleCua = fletxaAngle.transform.Find("fletxaCua").gameObject;
			fletxaAnglePunta = fletxaAngle.transform.Find("fletxaPunta").gameObject;

			fletxaDavant = Object.Instantiate(goFletxa, vHelp, Quaternion.identity) as GameObject;
			fletxaDavantCua = fletxaDavant.transform.Find("fletxaCua").gameObject;
			fletxaDavantPunta = fletxaDavant.transform.Find("fletxaPunta").gameObject;

			fletxaAnt = Object.Instantiate(goFletxa, vHelp, Quaternion.identity) as GameObject;
			fletxaAntCua = fletxaAnt.transform.Find("fletxaCua").gameObject;
			fletxaAntPunta = fletxaAnt.transform.Find("fletxaPunta").gameObject;
			
			FletxaTint(fletxaAngle, fletxaBlau, fletxaBlauOmbra);
			FletxaTint(fletxaAnt, fletxaGris, fletxaGrisOmbra);
			// Going through the FlagAngle setter also tints fletxaDavant blue.
			if(Fases.GetFlagAngleAccepted())
				FlagAngle = true;
			
			// The previous-shot arrow stays hidden until other code enables it.
			SetFletxaAntRendererEnabled(false);
        }
		
		// Restores the test message index; Shared.GetString supplies "0" when the key is missing.
		strIdFaseMissatge = Shared.GetString(cStrIdFaseMissatge, "0");
    }

    void Start()
    {
        // Only version 0 runs the Shared ad hook; other versions go straight to loading.
        switch (Shared.version)
        {
			case 0:
				Shared.ChartBoost("GAME (function Start)");
				break;
        }
		
		LoadFase();
		
		// Cleared only after LoadFase, so the wait overlay covers the whole setup.
		flagWaitShow = false;
	}

    private void BannerHide()
    {
        // Moves a shown banner to HIDE and a failed one to HIDE_BOTO_REMOVE_ADS; other states are
        // left as they are. Version 0 only.
        switch (Shared.version)
        {
			case 0:
	            switch (estatAd)
	            {
	                case C_A_SHOW: EstatAd = C_A_HIDE; break;
	                case C_A_FAILED: EstatAd = C_A_HIDE_BOTO_REMOVE_ADS; break;
	            }
				break;
        }
    }

    private void BannerDestroy()
    {
        switch (Shared.version)
        {
			case 0:
            	EstatAd = C_A_DESTROYED;
				break;
        }
    }
	
	private void LoadFase ()
	{
		// Set first so Update and OnGUI begin on the next frame with the state prepared below.
		flagLoadFase = true;

		cam.enabled = true;
		
		Time.timeScale = 1;
		
		canicaScript.FaseLoaded();
		
		esc = GameObject.Find("escenari");

		Material[] hMats;
		Material hMat;
		int i;

		// Visits only the direct children of "escenari", replacing each material with the deco's
		// version; the array is written back because Renderer.materials returns a copy.
		foreach (Transform hTransform in esc.transform)
        {
			gHelp = hTransform.gameObject;

			if(gHelp.GetComponent("Renderer") != null)
			{
				hMats = gHelp.renderer.materials;
				for(i=0; i<hMats.Length; i++)
				{
					hMats[i] = Fases.GetDeco().GetMaterial(hMats[i]);
				}
				gHelp.renderer.materials = hMats;
			}

			// Objects named pfEscTerraForat... keep a separately rendered "Inside" child that the
			// direct-children loop above does not reach, so its material is swapped here.
			if(gHelp.name.Length >= 15 && gHelp.name.Substring(0, 15) == "pfEscTerraForat")
			{
				tHelp = gHelp.transform.Find("Inside");
				if(tHelp != null && tHelp.GetComponent("Renderer") != null)
				{
					hMat = tHelp.renderer.material;
					hMat = Fases.GetDeco().GetMaterial(hMat);
					tHelp.renderer.material = hMat;
				}
			}
		}

		RenderSettings.skybox = Fases.GetDeco().GetSky();
		RenderSettings.ambientLight = Fases.GetDeco().GetAmbient();

		guiSkin = Resources.Load("skCanicas") as GUISkin;
		
		GameObject goGlow = Resources.Load("pfCanicaGlow") as GameObject;
		
		vHelp = new Vector3(0, 1000, 0);
		canicaGlow = Object.Instantiate(goGlow, vHelp, Quaternion.identity) as GameObject;
		canicaGlow.renderer.material.color = Fases.GetDeco().GetGlowCanica();
		// Fades the glow out, which also sets EstatGui to C_G_NORMAL; the assignment below
		// overrides that with C_G_FADE_IN.
		SetMirilla(false);
		
		explo = Resources.Load("pfExplo") as GameObject;

        circleSelect = Resources.Load("Textures/circleSelect") as Texture2D;
        circleSelectAnim = Resources.Load("Textures/circleSelect") as Texture2D;
		txClose = Resources.Load("Textures/close") as Texture2D;

        EstatGui = C_G_FADE_IN;

        // Replaces any earlier camera fade with a black one and fades from fully black to clear in
        // one second.
        iTween.CameraFadeDestroy();
        txFade = Resources.Load("Textures/black") as Texture2D;
        iTween.CameraFadeAdd(txFade, 99999);

        Hashtable hParams = new Hashtable();
        hParams.Add("time", 1f);
        hParams.Add("amount", 1f);
        hParams.Add("easeType", iTween.EaseType.linear);
        hParams.Add("oncompletetarget", gameObject);
		iTween.CameraFadeFrom(hParams);

        Estat = C_PROCES;
		shots = 0;
		// Adding zero shots still runs Fases.NumCanicas, so numCanicas holds the result for zero
		// shots.
		ShotAdd(0);
		
        fFletxaAlpha(0);

        guiSkin = Resources.Load("skCanicas") as GUISkin;
        game = GetComponent<Game>();

        guiShots = Resources.Load("Textures/guiShots") as Texture2D;
		txPlusInactive = Resources.Load("Textures/Gui/botoPlusInactive") as Texture2D;
		canicaPle = Resources.Load("Textures/canicaPle") as Texture2D;
		canicaBuit = Resources.Load("Textures/canicaBuit") as Texture2D;

		guiShotsTextBest = Fases.ShotsBest();
		guiShotsTextMin = Fases.ShotsMin();
		guiShotsTextLose = Fases.ShotsLose();

		numCanicas = 0;
		flagAchCheckout = true;

		timerTx = Resources.Load("Textures/Missatges/clock") as Texture2D;
		toastTxOk = Resources.Load("Textures/ok") as Texture2D;
		toastTxFalse = Resources.Load("Textures/Missatges/interruptorCross") as Texture2D;
		toastTxUp = Resources.Load("Textures/Missatges/interruptorUp") as Texture2D;
		toastTxDown = Resources.Load("Textures/Missatges/interruptorDown") as Texture2D;
		toastTxFoc = Resources.Load("Textures/Missatges/interruptorFoc") as Texture2D;
		toastTxPortal = Resources.Load("Textures/Missatges/interruptorPortal") as Texture2D;
		toastTxBolt = Resources.Load("Textures/Missatges/interruptorBolt") as Texture2D;
		toastTxCamp = Resources.Load("Textures/Missatges/interruptorCamp") as Texture2D;
		toastTxTeletransport = Resources.Load("Textures/Missatges/interruptorTeletransport") as Texture2D;
		toastTxBoto = Resources.Load("Textures/Missatges/interruptorBoto") as Texture2D;
		toastTxPropulsor = Resources.Load("Textures/Missatges/interruptorPropulsor") as Texture2D;
		toastPosY =	toastPosYHide;
		toastPosYEnd = toastPosYHide;
		
		// Physics settings are global, so each level load sets them again; a fixed step of 0.005 s
		// gives 200 physics steps per second.
		Physics.gravity = new Vector3(0, -9.81f, 0);
		Physics.bounceThreshold = 2f;
		Physics.sleepVelocity = 0.15f;
		Physics.sleepAngularVelocity = 0.14f;
		Physics.maxAngularVelocity = 7f;
		Physics.minPenetrationForPenalty = 0f;
		Physics.solverIterationCount = 6;
		
		Time.fixedDeltaTime = 0.005f;
		Time.maximumDeltaTime = 0.33333f;
		
		distSel = Screen.height / 8;
		
		// The opening message is shown at most once unless the test key resets the flag.
		if(Fases.GetFlagMissatgeInit() && !flagMessageInitShowed)
		{
			flagMessageInitShowed = true;
			SetMissatge(Resources.Load(Fases.GetMissatgeInitTx()) as Texture2D, Fases.GetMissatgeInit());
		}
		
		switch(Fases.IdFase)
		{
			case 0:
			case 1:
			case 9:
				flagMissatgeAboutPower = true;
				break;
		}
		
		// Banners start at INIT only for version 0 with Shared.flagBanners; otherwise they go
		// straight to FAILED, which starts the cTimeAd countdown.
		EstatAd = C_A_NO_ADS;
        switch (Shared.version)
        {
			case 0:
	            if (Shared.flagBanners)
	                EstatAd = C_A_INIT;
	            else
		            BannerFailed();
				break;
        }
    }

    /// <summary>
    /// The setter ignores repeated values and has no side effects, so it behaves as a plain
    /// assignment; Estat and EstatGui follow the same pattern.
    /// </summary>
    private uint EstatAd
    {
		set
        {
			if(value != estatAd)
			{
				estatAd = value;
			}
		}
	  	get { return estatAd; }
    }

    /// <summary>
    /// Public callback for a loaded banner; starts the cTimeAd countdown.
    /// </summary>
    public void BannerLoaded()
    {
        EstatAd = C_A_SHOW;
        timeLastAd = Time.time;
    }

    public void BannerFailed()
    {
        EstatAd = C_A_FAILED;
        timeLastAd = Time.time;
    }
	
	/// <summary>
	/// Prefs are saved before LoadLevel reloads the current scene by index, so stats survive the
	/// reload.
	/// </summary>
	private void Reload()
	{
        flagWaitShow = true;
        BannerDestroy();
		Stats.AddPartidaReload();
		PlayerPrefs.Save();
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Records the current fase, then loads the scene named by Fases.IdStrFase.
	/// </summary>
	public void NextFase()
	{
        flagWaitShow = true;
        BannerDestroy();
        Fases.SetIdFaseFoliShow(Fases.IdFase);
		Stats.AddPartidaNextFase();
		Audio.ChangeMusicGameLoop();

		PlayerPrefs.Save();
		Application.LoadLevel(Fases.IdStrFase);
	}
	
	private void Menu(uint _estatOnStart)
	{
        flagWaitShow = true;
        BannerDestroy();
		Fases.SetEstatMenuOnStart(_estatOnStart);
		// Time.timeScale persists across scene loads, and the pause menu sets it to 0, so it is
		// restored before the menu scene opens.
		Time.timeScale = 1;
		Audio.ChangeMusicGameLoop();
		
		PlayerPrefs.Save();
		Application.LoadLevel("menu");
	}
	
	/// <summary>
	/// Tweens the glow's alpha over 0.25 s and switches EstatGui between C_G_CANICA_STOP (selection
	/// ring drawn) and C_G_NORMAL.
	/// </summary>
	private void SetMirilla (bool flag)
	{
		Hashtable t = new Hashtable();
		
		t.Add("time", 0.25f);
		
		if (flag)
		{
			t.Add("a", 1f);
			EstatGui = C_G_CANICA_STOP;
		}
		else{
			t.Add("a", 0f);
			EstatGui = C_G_NORMAL;
		}
		
		iTween.ColorTo(canicaGlow, t);
	}

    public uint Estat
    {
		set
        {
			if(value != estat)
			{
				estat = value;
			}
		}
	  	get { return estat; }
    }

    public uint EstatGui
    {
		set
        {
			if(value != estatGui)
			{
				estatGui = value;
			}
		}
	  	get { return estatGui; }
    }

	public void SetMissatgeTxt(string sTx, string txt){
		SetMissatge(Resources.Load("Textures/Missatges/" + sTx) as Texture2D, txt);
	}

    /// <summary>
    /// Slides vTweeen.y from 0 to -(height + margin); DrawMissatge draws at screenH + y, so with
    /// height 200 and margin 10 the box rises from the bottom edge to sit 10 px above it.
    /// </summary>
    public void SetMissatge(Texture2D tx, string txt)
    {
        flagMissatge = true;
        missatgeTx = tx;
        missatge = txt;
        missatgeAlt = Shared.GetMissatgeHeight(missatgeTx, missatge);
        TweeenValueY(0, - missatgeAlt - Shared.boxMargin, "");
    }
	
	/// <summary>
	/// Starts a turn by showing the glow and, unless a message is open, fading the selection ring
	/// in; closing a message fades the ring in later.
	/// </summary>
	public void SetEstatTorn(){
		SetMirilla(true);
		if(!flagMissatge)
			circleAlphaEnd = 1.0f;
		Estat = C_TORN;
	}

	/// <summary>
	/// Ends the turn by hiding the glow and fading the ring out.
	/// </summary>
	public void SetEstatProces(){
		SetMirilla(false);
        circleAlphaEnd = 0.0f;
		Estat = C_PROCES;
	}
	
	void FixedUpdate()
	{
		if(flagLoadFase)
			Audio.FixedUpdate();
	}
	
	void Update () 
	{
		if(Shared.flagTest)
		{
			if(Input.GetKeyUp (KeyCode.T))
			{
				Shared.BuyCaniCoinsTest();
			}
			
			if(Input.GetKeyUp (KeyCode.Keypad0))
			{
				// Test keys: Keypad0 previews the opening message of the fase typed in the test
				// field and stores that index; the arrows step the index, never below 0.
				iHelp = System.Convert.ToInt32(strIdFaseMissatge);
				if(Fases.GetFlagMissatgeInit(iHelp))
				{
					flagMessageInitShowed = false;
					SetMissatge(Resources.Load(Fases.GetMissatgeInitTx(iHelp)) as Texture2D, Fases.GetMissatgeInit(iHelp));
				}
				Shared.SetString(cStrIdFaseMissatge, strIdFaseMissatge);
			}
			
			if(Input.GetKeyDown(KeyCode.LeftArrow))
			{
				iHelp = System.Convert.ToInt32(strIdFaseMissatge);
				if(iHelp>0)
					iHelp--;
				else
					iHelp = 0;
				strIdFaseMissatge = iHelp.ToString();
			}
			
			if(Input.GetKeyDown(KeyCode.RightArrow))
			{
				iHelp = System.Convert.ToInt32(strIdFaseMissatge);
				iHelp++;
				strIdFaseMissatge = iHelp.ToString();
			}
		}
		
		if(flagLoadFase)
		{
			Toast.Updatee();
            Alerts.Updatee();

            switch (Shared.version)
            {
				case 0:
	                switch (estatAd)
	                {
	                    // A banner still not loaded 6 s after level load is treated as failed.
	                    case C_A_INIT: if (Time.timeSinceLevelLoad > 6f) { Shared.Log("AD FAILED CAUSE + 6 seconds"); BannerFailed(); } break;
	                    case C_A_SHOW:
	                    case C_A_FAILED:
	                        if (Time.time - timeLastAd >= cTimeAd)
	                            BannerHide();
	                        break;
	                }
					break;
            }
			
			// Escape on the summary exits through Toast, anywhere else opens the pause menu, and
			// does nothing while the menu is already open.
			if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (EstatGui == C_G_SUMMARY)
                {
                    Toast.ExitGame();
                }
                else if (EstatGui != C_G_MENU)
                {
                    MenuOpen();
                }
			}

			if(Shared.flagTest)
			{
				if(Input.GetKeyUp (KeyCode.P))
				{
					canicaScript.StepBack ();
				}
			}
		
			posCanica = canica.transform.position;

			// An open message blocks the state machine; any press slides it down past the bottom
			// edge (y 50 from screenH), and the tween's C_MISSATGE_FI callback clears
			// flagMissatge.
			if(flagMissatge)
			{
                if (MouseTouch.GetPress() || Input.GetButtonDown("Shot") || Input.GetButtonDown("Fire1"))
                {
                    TweeenValueY(vTweeen.y, 50, "C_MISSATGE_FI");
					circleAlphaEnd = 1.0f;
                }
			}
			else
			{
				switch(estat)
				{
					case C_PROCES:
						CameraRotationZoom();
						break;

					case C_TORN:
						if(Input.GetKeyUp (KeyCode.B))
						{
							// B key steps the canica back; the shot is removed only when StepBack
							// reports success.
							if (canicaScript.StepBack ())
								ShotRemove(1);
						}
							
						CameraRotationZoom();

						// Keeps the glow on the canica and orients it by the camera's rotation so
						// it faces the view.
						canicaGlow.transform.position = posCanica;
						canicaGlow.transform.LookAt(
										canicaGlow.transform.position
                                         +
						                 cam.transform.rotation 
						                 * Vector3.back, 
						                 cam.transform.rotation 
						                 * Vector3.up);
						// Aiming starts only when the press lands within distSel pixels of the
						// canica's screen position.
						if(MouseTouch.GetPressPosition(ref posMouseTouch))
						{
							posCanicaScreen = cam.WorldToScreenPoint(posCanica);
							fHelp = Vector2.Distance(posMouseTouch, posCanicaScreen);

							if(fHelp<distSel)
							{
								powerPosIni = posCanica;
								timeSelected=0f;
								circleAlphaEnd = 0.0f;
	                            camScript.FlagRotacio = false;
								
								Audio.EstatCanica = Audio.C_ENERGY;
								Estat = C_SELECCIONADA;
								flagMissatgeAboutPower = false;
								impulsScript.Reset();
								fFletxaAlpha (0.5f);
								CanicaSeleccionada();	
							}
						}
						// A gamepad trigger or right stick past the dead zone also starts aiming,
						// with the same setup as a touch.
						if(Input.GetAxis("TriggerRight") > fletxaMarge || new Vector3(Input.GetAxis("Horizontal2"), 0, Input.GetAxis("Vertical2")).magnitude > fletxaMarge)
						{
							powerPosIni = posCanica;
							timeSelected=0f;
							circleAlphaEnd = 0.0f;
                            camScript.FlagRotacio = false;
							
							Audio.EstatCanica = Audio.C_ENERGY;
							Estat = C_SELECCIONADA;
							flagMissatgeAboutPower = false;
							impulsScript.Reset();
							fFletxaAlpha (0.5f);
							CanicaSeleccionada();	
						}
						// Resets MouseTouch's state each frame while waiting for a turn.
						MouseTouch.EstatNormal();
						break;
					
					case C_SELECCIONADA:
						if(MouseTouch.GetCancel())
						{
							ShotCancel();
						}
						else
						{
							// Accumulates hold time so a quick tap can be told apart from a real
							// shot on release.
							timeSelected += Time.deltaTime;
							
							CanicaSeleccionada();
						}
						break;
					
					case C_PAUSE:
						break;
					
					// One-frame transition: switches music, sends the camera back and waits in
					// C_FI_PROCES until EstatFadeOut is called.
					case C_FI:					
						Audio.SetFlagCanica(false);
						
						Audio.PlayMusicLoops("menu");
						Audio.PlayOneShot(Audio.summary, 3);
						
						camScript.Estat = MouseOrbitKeyboard.C_RETURN;

						Estat = C_FI_PROCES;
						EstatGui = C_G_FADE_OUT;

						break;
					
					case C_FI_PROCES:
						break;
					
					// One-frame transition that fades the camera over 2 s and picks the result
					// text: 10 canicas is best, 0 is lose, otherwise "not improved" unless this is
					// the first result for the fase or the shot count improved on it.
					case C_FADE_OUT:
						Hashtable hParams = new Hashtable();
						hParams.Add("time", 2f);
						hParams.Add("amount", fletxaPuntaLlarg);
						hParams.Add("easeType", iTween.EaseType.easeInQuart);
						iTween.CameraFadeTo(hParams);
						
						Estat = C_FADE_OUT_PROCES;
						summaryMissatge = Lang.Get(Lang.tSummaryMsgLose);
						
						if(numCanicas == 10)
							summaryMissatge = Lang.Get(Lang.tSummaryMsgBestResult);
						else if(numCanicas > 0)
						{
							summaryMissatge = Lang.Get(Lang.tSummaryMsgNotImproved);
							if(Fases.GetNumCanicasFase() == 0)
								summaryMissatge = Lang.Get(Lang.tSummaryMsgWinSome);
							else if(Fases.isNumCanicasImproved(shots))
								summaryMissatge = Lang.Get(Lang.tSummaryMsgImproved);
						}
						
						// The summary panel slides from below the screen up to y = 140.
						TweeenValueY(Shared.screenH, 140);
						EstatGui = C_G_SUMMARY;
						StartAnimCanicas();
						break;
					
					case C_FADE_OUT_PROCES:
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Returns to the waiting turn: hides the arrows and impulse effect, pauses the canica sound
	/// and shows the ring again.
	/// </summary>
	public void ShotCancel()
	{
		Audio.EstatCanica = Audio.C_PAUSE;
        circleAlphaEnd = 1.0f;
		camScript.SetTargetPosFalse();
		fFletxaAlpha(0);
		
		Estat = C_TORN;
	}

    /// <summary>
    /// Places the previous-shot arrow distFletxa from _pos toward the canica, like posFletxa in
    /// CanicaSeleccionada, then reapplies the stored offset.
    /// </summary>
    public void UpdateFletxaAntPos(Vector3 _pos, float _offsetY)
    {
        vHelp = posCanica - _pos;
        vHelp.Normalize();
        posFletxa = _pos + vHelp * distFletxa;
        posFletxa.y += _offsetY;

        fletxaAnt.transform.position = posFletxa + vFletxaAntOffset;
    }

	/// <summary>
	/// Runs every frame while aiming: builds powerVect from the stick or pointer, lays out the
	/// arrows and effect, and fires or cancels on release.
	/// </summary>
	private void CanicaSeleccionada()
	{
        vHelp = (posCanica - cam.transform.position);
        vHelp.Normalize();
        // posFletxa is distFletxa along the camera-to-canica line, so the arrows are drawn near
        // the camera in front of the canica.
        posFletxa = cam.transform.position + vHelp * distFletxa;
        powerPosIni = posFletxa;

        // Horizontal plane through posFletxa; the pointer ray is cut against it to read the drag
        // on the ground plane.
        Plane hPlane = new Plane(Vector3.up, posFletxa);

        if (Shared.inputControl == Shared.C_MANDO)
        {
            // Stick (0, 1) gives atan2(1, 0) = 90 degrees, so the rotation below by angleInput -
            // 90 is 0 and the aim follows camScript.GetDirPla().
            angleInput = Mathf.Rad2Deg * Mathf.Atan2(Input.GetAxis("Vertical2"), Input.GetAxis("Horizontal2"));
            powerVect = Quaternion.Euler(0, angleInput, 0) * camGo.transform.forward;
            vHelp = new Vector3(Input.GetAxis("Horizontal2"), 0f, Input.GetAxis("Vertical2"));
            // Power is the stick deflection times powerMagnitudeMax, so full deflection equals the
            // maximum drag of 3 units.
            powerQty = vHelp.magnitude * powerMagnitudeMax;

            qHelp = new Quaternion();
            powerVect = Quaternion.Euler(0, angleInput - 90, 0) * camScript.GetDirPla();
            qHelp.SetLookRotation(powerVect);
            fletxa.transform.rotation = qHelp;
            powerVect.Normalize();
            powerVect *= powerQty;

            if (powerVect.magnitude > powerMagnitudeAngle)
            {
                fFletxaAngleAlpha(0.5f);
            }
            else
            {
                fFletxaAngleAlpha(0.0f);
            }

            powerQty -= canicaScript.radi + fletxaMarge + fletxaPuntaLlarg;
            if (powerQty < 0)
                powerQty = 0;

            fletxaCua.transform.localScale = new Vector3(1, 1, powerQty);
            fletxaDavantCua.transform.localScale = fletxaCua.transform.localScale;

            // Letting the stick fall back shortens the tail below fletxaMarge, and that cancels
            // the aim.
            if(powerQty < fletxaMarge)
            {
                ShotCancel();
            }
        }
        else
        { 
            posMouseTouch = MouseTouch.GetPositionNotAdapt();
            mousePos3D = 
                new Vector3(posMouseTouch.x, posMouseTouch.y, 1);

            Ray hRay = cam.ScreenPointToRay(mousePos3D);

            float enter;

            if (hPlane.Raycast(hRay, out enter))
            {
                powerPosFi = hRay.GetPoint(enter);

                // The drag is measured from posFletxa to the pointer's hit on the plane and
                // clamped: a 5-unit drag becomes length 3, that is 100%.
                powerVect = powerPosFi - powerPosIni;
                if (powerVect.magnitude > powerMagnitudeMax)
                {
                    powerVect.Normalize();
                    powerVect *= powerMagnitudeMax;
                }

                if(powerVect.magnitude > powerMagnitudeAngle)
                {
                    fFletxaAngleAlpha(0.5f);
                }
                else
                {
                    fFletxaAngleAlpha(0.0f);
                }

                qHelp = new Quaternion();
                qHelp.SetLookRotation(powerVect);
                fletxa.transform.rotation = qHelp;
                powerQty = powerVect.magnitude;

                powerQty -= canicaScript.radi + fletxaMarge + fletxaPuntaLlarg;
                if (powerQty < 0)
                    powerQty = 0;

                fletxaCua.transform.localScale = new Vector3(1, 1, powerQty);
                fletxaDavantCua.transform.localScale = fletxaCua.transform.localScale;
            }
        }

		vHelp = powerPosIni + powerVect;
		
		// fletxa is pushed along its own forward by radius plus margin, so it starts just past the
		// canica's edge on the drag side.
		Vector3 vPos = fletxa.transform.forward;
		vPos *= canicaScript.radi + fletxaMarge;
		fletxa.transform.position = posFletxa + vPos;
		
		// fletxaDavant goes to the opposite side, past the whole tail plus desplFletxaDavant,
		// raised by the camera's arrow offset; with the angle on it is also tilted 45 degrees
		// about posFletxa.
		fletxaDavant.transform.position = posFletxa - fletxa.transform.forward * (powerQty + canicaScript.radi + fletxaMarge + fletxaPuntaLlarg + desplFletxaDavant);
		fletxaDavant.transform.Translate(0, camScript.GetFletxaOffsetY(), 0);
		fletxaDavant.transform.rotation = fletxa.transform.rotation;
		if(FlagAngle)
			fletxaDavant.transform.RotateAround(posFletxa, fletxaAngle.transform.right, 45f);
		
		// The angled arrow copies fletxa, drops 0.2 units and tilts 45 degrees, previewing the
		// angled shot.
		fletxaAngle.transform.position = fletxa.transform.position;
		fletxaAngle.transform.Translate(0, -0.2f, 0);
		fletxaAngle.transform.rotation = fletxa.transform.rotation;
		fletxaAngle.transform.RotateAround(posFletxa, fletxaAngle.transform.right, 45f);
		
		// A drag of 2.25 units gives porc 0.75, shown as 75% and used for the effect, the sound
		// pitch and the force.
		porc = powerVect.magnitude/powerMagnitudeMax;
		
		impulsGo.transform.position = posCanica;
		impulsGo.transform.rotation = fletxa.transform.rotation;
		impulsScript.Porc(porc);
		
		Audio.CanicaPitch(porc);
		
		// A release is a mouse or touch release, the Shot button coming up, or the right trigger
		// passing 0.25.
		if (
				MouseTouch.GetRelease() ||
				Input.GetButtonUp("Shot") ||
				Input.GetAxis("TriggerRight")>0.25f
			)
		{
			camScript.SetTargetPosFalse();
			camScript.FlagRotacio = false;
			if (timeSelected > timeSelectedMin)
			{
				Stats.AddShot ();
				ShotAdd(1);
				
				// Saves the front arrow as the previous-shot arrow and stores its offset without
				// the camera's Y offset.
				vFletxaAntOffset = fletxaDavant.transform.position - posFletxa;
				vFletxaAntOffset.y -= camScript.GetFletxaOffsetY();
				fletxaAnt.transform.position = fletxaDavant.transform.position;
				fletxaAnt.transform.rotation = fletxaDavant.transform.rotation;
				fletxaAntCua.transform.localScale = fletxaDavantCua.transform.localScale;
				SetFletxaAntRendererEnabled(false);
				
				// The force points against the arrow's forward, opposite the drag: a flat shot at
				// porc 0.5 gets magnitude 0.5 * 180 = 90.
				if(FlagAngle)
					vHelp = fletxaAngle.transform.forward * powerParamAngle;
				else
					vHelp = fletxa.transform.forward * powerParam;
				
				canicaScript.Dispara(vHelp * -porc);

				fFletxaAlpha(0);
				Estat = C_PROCES;
				SetMirilla(false);
			}
			else
			{
				ShotCancel();
			}
		}
	}
	
	private void CameraRotationZoom()
	{
		// Two fingers disable rotation and enable zoom only when MouseTouch is in its normal
		// state; one finger rotates between press and release.
		if(MouseTouch.GetTwoFingers())
		{
            camScript.FlagRotacio = false;
			if(MouseTouch.GetEstat() == MouseTouch.C_ESTAT_NORMAL)
			{
                camScript.FlagZoom = true;
			}
		}
		else
		{
			camScript.FlagZoom = false;
			if(MouseTouch.GetPress())
			{
                camScript.FlagRotacio = true;
			}
			
			if(MouseTouch.GetRelease())
			{
                camScript.FlagRotacio = false;
			}
		}
	}

	/// <summary>
	/// Enters C_FI, turns the camera toward go, lays the parent's "Particle System" flat, and
	/// counts a hole in one when this is the first shot.
	/// </summary>
	public void SetCamEstatFi(GameObject go)
	{
		Estat = C_FI;
		camScript.SetEstatFi(go.transform.position);
		goFi = go.transform.parent.gameObject;
		goFi.transform.Find("Particle System").gameObject.GetComponent<ParticleRenderer>().particleRenderMode = ParticleRenderMode.HorizontalBillboard;
		if(shots == 1)
			Stats.AddHoleInOne();
	}
	
	public void EstatFadeOut()
	{
		Estat = C_FADE_OUT;
	}

	public void fExplosio(Vector3 pos)
	{
        Instantiate(explo, pos, Quaternion.identity);
	}
	
	/// <summary>
	/// Only zero versus non-zero matters: zero hides the flat and front arrows, the angle arrow and
	/// the impulse effect, and anything else shows them.
	/// </summary>
	private void fFletxaAlpha (float alf)
	{
		if(alf == 0)
		{
			fletxaCua.renderer.enabled = false;
			fletxaPunta.renderer.enabled = false;
			fletxaDavantCua.renderer.enabled = false;
			fletxaDavantPunta.renderer.enabled = false;
			impulsScript.Emitir(false);
		}
		else
		{
			fletxaCua.renderer.enabled = true;
			fletxaPunta.renderer.enabled = true;
			fletxaDavantCua.renderer.enabled = true;
			fletxaDavantPunta.renderer.enabled = true;
			impulsScript.Emitir(true);
		}
		
		if(alf==0)
			fFletxaAngleAlpha(0);
	}
	
	/// <summary>
	/// The angled arrow is shown only while the angle mode is on.
	/// </summary>
	private void fFletxaAngleAlpha (float alf)
	{
		if(alf == 0)
		{
			fletxaAngleCua.renderer.enabled = false;
			fletxaAnglePunta.renderer.enabled = false;
		}
		else if(FlagAngle)
		{
			fletxaAngleCua.renderer.enabled = true;
			fletxaAnglePunta.renderer.enabled = true;
		}
	}	
	
	public GameObject getCamera ()
	{
		return camGo;
	}

	public GameObject getCanica ()
	{
		return canica;
	}

	/// <summary>
	/// Pauses at once: drops any message, saves both states, slides the menu down from above the
	/// screen and darkens the view; the tweens ignore timeScale, so they still run at timeScale 0.
	/// </summary>
	public void MenuOpen()
	{
		flagMissatge = false;
		camScript.Estat = MouseOrbitKeyboard.C_PAUSE;
		estatAnt = Estat;
		Estat = C_PAUSE;
		estatGuiAnt = EstatGui;
		EstatGui = C_G_MENU;
        TweeenValueY(-Shared.screenH, Shared.menuMarginTop);
		Time.timeScale = 0;
		
		Hashtable t = new Hashtable();
		
		t.Add("time", 0.3f);
		t.Add("amount", 0.4f);
		t.Add("ignoretimescale", true);
		t.Add("easeType", iTween.EaseType.linear);
		iTween.CameraFadeTo(t);
	}

	/// <summary>
	/// Restores the states saved by MenuOpen, resumes time and fades the darkening out.
	/// </summary>
	public void MenuClose()
	{
		camScript.Estat = MouseOrbitKeyboard.C_PLAY;
		Estat = estatAnt;
		EstatGui = estatGuiAnt;
		
		Time.timeScale = 1;

		Hashtable t = new Hashtable();

		t.Add("time", 0.3f);
		t.Add("amount", 0f);
		t.Add("ignoretimescale", true);
		t.Add("easeType", iTween.EaseType.linear);
		iTween.CameraFadeTo(t);
	}
	
	void OnGUI () 
	{
		if(flagLoadFase)
		{
			// fGuiTest runs before Shared.SetMatrix, so it draws in raw screen pixels, while the
			// later calls use Shared's scaled GUI matrix.
			camScript.fGuiTest();

			Shared.SetMatrix();
			
			camScript.fGui();
			fGui ();
		}
        else
        {
            // Before LoadFase only a black full-screen texture is drawn.
            GUI.DrawTexture(new Rect(0, 0, Shared.screenW, Shared.screenH), txFade);
        }
		
		Toast.OnGuii();
        Alerts.OnGuii();
	}
	
	public void fGui()
	{
		GUI.color = Color.black;
        GUI.skin = guiSkin;
		
		if(Shared.flagTest && !Shared.flagTestClean)
		{
			
			// Test overlay with power and input readings, an FPS average, the message index field
			// and Audio's own controls.
			GUI.Label (new Rect(10, Shared.screenH-40, 800, 40), "BEST: " + guiShotsTextBest + " LOSE: " + guiShotsTextLose + " POWER: " + powerQty + " VECT: " + powerVect.magnitude + " JOY: " + Input.GetAxis("TriggerRight") + "ANGLE: " + angleInput, "statsTxt");

            timeleft -= Time.deltaTime;
            // Sums 1/deltaTime samples, scaled by timeScale, and averages them every
            // updateInterval; below 10 the text is red, below 30 yellow, otherwise green.
            accum += Time.timeScale/Time.deltaTime
                    ;
            ++frames;
            sFrameRateAccum += (int)(1.0f / Time.deltaTime) + "/";


            // Interval ended - update GUI text and start new interval
            if(timeleft <= 0.0)
            {
                // display two fractional digits (f2 format)
                fps = accum/frames;
                sFrameRateAccum = "";
                sFrameRate = string.Format("{0:F2} FPS", fps);
                timeleft = updateInterval;
                accum = 0.0F;
                frames = 0;
            }

            if (fps < 10)
                GUI.color = Color.red;
            else if (fps < 30)
                GUI.color = Color.yellow;
            else
                GUI.color = Color.green;

				GUI.Label(new Rect(10, Shared.screenH-60, 200, 40), sFrameRate, "statsTxt");
				
			GUI.color = Color.white;

            rHelp = new Rect(Shared.screenW - 100, Shared.screenH - 30, 100, 30);
            GUI.Box(rHelp, "");
            rHelp.y -= 2f;
            rHelp.x += 10f;
            strIdFaseMissatge = GUI.TextField(rHelp, strIdFaseMissatge, 3, "arialBlack");

			Audio.OnGuii();
		}
		
		fHelp = 0;
		// Moves the shots number right or left for languages whose "shots" label has a different
		// length.
		switch(Lang.GetLang())
		{
			case "ca":
				fHelp = -22;
				break;
			case "pt":
				fHelp = 50;
				break;
			case "de":
				fHelp = 48;
				break;
		}
		
		// Each label is drawn in black, offset by 3 px, and then in white on top to give a drop
		// shadow.
		GUI.color = Color.black;
        GUI.Label(new Rect(7, 3, powerParam, 50), Lang.Get(Lang.tShots) + ": ");
		GUI.Label(new Rect(140 + fHelp, 4, ample, 80), shots.ToString(), "big");
        GUI.Label(new Rect(Shared.screenW * 0.5f - 250 + 3, 13, 500, 50), Fases.GetFaseName(), "faseTitol");
		
		GUI.color = Color.white;
        GUI.Label(new Rect(4, 0, powerParam, 50), Lang.Get(Lang.tShots) + ": ");
		GUI.Label(new Rect(136 + fHelp, 0, ample, 80), shots.ToString(), "big");
        GUI.Label(new Rect(Shared.screenW * 0.5f - 250, 10, 500, 50), Fases.GetFaseName(), "faseTitol");
		
		if(estat == C_SELECCIONADA || flagMissatgeAboutPower)
		{
			if(flagMissatgeAboutPower)
				GUI.color = new Color(1, 1, 1, Mathf.Sin(Time.time * 6) * 0.5f + 0.5f);
			GUI.Label (new Rect (10, 60, 150+20, 32+40), Mathf.Round(porc*100) + "%", "potencia");
			if(flagMissatgeAboutPower)
				GUI.color = Color.white;
		}
		
		if(toastTipus != "")
		{
			float hMarge = Shared.mToastInterruptorMargin;
			fHelp = Shared.mToastInterruptorBox;
			// Eases toward the target each GUI pass, so OpenToast and the 3 s timeout only change
			// toastPosYEnd.
			toastPosY = Mathf.Lerp(toastPosY, toastPosYEnd, Time.deltaTime * toastFriccioSlerp);
			GUI.BeginGroup(new Rect(Shared.screenW * 0.5f - fHelp * 0.5f, toastPosY, fHelp, fHelp));
			GUI.Box(new Rect(0, 0, fHelp, fHelp), "");
			fHelp = Shared.mToastInterruptorW;
			GUI.DrawTexture(new Rect(hMarge, hMarge, fHelp, fHelp), toastTx);
            bool flagUp = false;
            // "portal" and "boto" toasts show an up or down arrow; other types show a check mark
            // when active and a cross when not.
            if (toastTipus == "portal" || toastTipus == "boto")
                flagUp = true;
			if(toastFlagActive)
			{
                if (flagUp)
                {
						GUI.DrawTexture(new Rect(hMarge + fHelp - toastTxUp.width, hMarge, toastTxUp.width, toastTxUp.height), toastTxUp);
                }
                else
                {
						GUI.DrawTexture(new Rect(hMarge + fHelp - toastTxOk.width, hMarge + fHelp - toastTxOk.height, toastTxOk.width, toastTxOk.height), toastTxOk);
                }
			}
			else
			{
                if (flagUp)
                {
						GUI.DrawTexture(new Rect(hMarge + fHelp - toastTxDown.width, hMarge + fHelp - toastTxDown.height, toastTxDown.width, toastTxDown.height), toastTxDown);
                }
                else
                {
						GUI.DrawTexture(new Rect(hMarge, hMarge, fHelp, fHelp), toastTxFalse);
				}
			}
			GUI.EndGroup();
            if (flagTimer)
            {
					GUI.DrawTexture(new Rect(Shared.screenW * 0.5f + Shared.mToastInterruptorBox * 0.5f + hMarge, hMarge, timerTx.width, timerTx.height), timerTx);
            }


		}
		
		// Once cToastTime has passed the toast's target is set to hidden, and it slides out.
		if(Time.time - toastTime >= cToastTime)
			toastPosYEnd =	toastPosYHide;

		if(flagMissatge)
			DrawMissatge(missatgeTx, missatge, missatgeAlt);
		
		switch (estatGui) 
		{
			case C_G_MENU:
                // The menu group follows vTweeen.y, sliding in from above the screen.
                GUI.BeginGroup(new Rect(Shared.screenW * 0.5f - Shared.botWHalf, vTweeen.y, Shared.botW, Shared.screenH));

                if (Audio.Button(new Rect(0, 0, Shared.botW, Shared.botH), Lang.Get(Lang.tContinue))) { MenuClose(); }
                if (Audio.Button(new Rect(0, Shared.botDifH, Shared.botW, Shared.botH), Lang.Get(Lang.tLevelSelect))) { Menu(Fases.C_SWITCH_FASE); }
                if (Audio.Button(new Rect(0, Shared.botDifH * 2, Shared.botW, Shared.botH), Lang.Get(Lang.tMainMenu))) { Menu(Fases.C_SWITCH_FASE_ST); }
                if (Audio.Button(new Rect(0, Shared.botDifH * 3, Shared.botW, Shared.botH), Lang.Get(Lang.tExitGame))) { BannerDestroy(); Application.Quit(); MenuClose(); }

				Audio.DrawButtons(Shared.botDifH * 4, Shared.boxW);
                GUI.EndGroup();
				break;
			
			case C_G_FADE_OUT:
                
				break;
			
			case C_G_FADE_IN:

				break;

			case C_G_KILL:
				
				break;
			
			case C_G_CANICA_STOP:

				// Switches to raw pixels so WorldToScreenPoint output can be used directly; y is
				// flipped because GUI's origin is the top-left corner.
				Shared.CleanMatrix();
				vHelp = cam.WorldToScreenPoint(canica.transform.position);
				vHelp.y = Screen.height - vHelp.y;
				
				circleAlpha = Mathf.Lerp(circleAlpha, circleAlphaEnd, Time.deltaTime * 2);
				
				// The pulse restarts every second: the inner ring shrinks from scale 1 to 0.2 and
				// its alpha falls with the scale.
				if (Time.time > timeCircleScale + 1)
					timeCircleScale = Time.time;
				
				circleScale = Mathf.Lerp(1.0f, 0.2f, Time.time - timeCircleScale);
				
				GUI.color = new Color(1, 1, 1, circleAlpha);
				GUI.DrawTexture(new Rect(vHelp.x - distSel, vHelp.y - distSel, distSel*2, distSel*2), circleSelect);
				
				fHelp = distSel * circleScale * 2;
				GUI.color = new Color(1, 1, 1, circleAlpha*circleScale);
				GUI.DrawTexture(new Rect(vHelp.x - fHelp*0.5f, vHelp.y - fHelp*0.5f, fHelp, fHelp), circleSelectAnim);
				
				GUI.color = new Color(1, 1, 1, 1);

				Shared.SetMatrix();
				break;
		
			case C_G_SUMMARY:
				rHelp = new Rect(Shared.screenW * 0.5f - Shared.summaryWHalf, vTweeen.y, Shared.summaryW, Shared.summaryH);
				GUI.DrawTexture(new Rect(120, vTweeen.y - 45, txFons.width * 0.75f, txFons.height * 0.75f), txFons);
				
				GUI.BeginGroup(rHelp);
				sHelp = "";

				// While animating, the count shown is numCanicasSummary + 1 in the singular form
				// for the first one; when it ends, the final numCanicas is shown.
				if(numCanicas>0)
				{
					sHelp2 = Lang.Get(Lang.tSummaryCanicasPlural);
					if(numCanicasSummary == 0)
						sHelp2 = Lang.Get(Lang.tSummaryCanicaSingular);
					if(flagAnimEnd)
						sHelp = string.Format(Lang.Get(Lang.tSummaryYouWinXCanicasFinal), numCanicas, sHelp2);
					else
						sHelp = string.Format(Lang.Get(Lang.tSummaryYouWinXCanicasProces), numCanicasSummary + 1, sHelp2);
				}
				else
					sHelp = Lang.Get(Lang.tSummaryWonAnyCanica);
				
				fHelp = Shared.summaryMargin;
				GUI.Label (new Rect(0, fHelp, Shared.summaryW, 100), sHelp, "menu");
				
				fHelp += Shared.summaryMargin + Shared.summaryMargin;
				// Ten slots: earlier ones filled, the current one empty under the growing icon,
				// later ones empty. With 3 canicas it ends at index 2, so slots 0 and 1 are filled
				// and slot 2 shows the finished icon.
				for(i=0; i<10; i++)
				{
					pHelp = new Vector2(Shared.canicaX, fHelp);
                    pHelp.x += i * Shared.difCanicas;
					if(i < numCanicasSummary)
					{
						GUI.DrawTexture(new Rect(pHelp.x, pHelp.y, Shared.canicaW, Shared.canicaW), canicaPle);
					}
					else if(i == numCanicasSummary)
					{
						if(!flagAnimEnd)
							GUI.DrawTexture(new Rect(pHelp.x, pHelp.y, Shared.canicaW, Shared.canicaW), canicaBuit);
					}
					else
						GUI.DrawTexture(new Rect(pHelp.x, pHelp.y, Shared.canicaW, Shared.canicaW), canicaBuit);
					
					if(i == numCanicasSummary)
					{
						GUI.color = colorCanicasSummary;
						GUI.DrawTexture(new Rect(pHelp.x + (Shared.canicaWHalf - pxCanicaSummary * 0.5f), pHelp.y + (Shared.canicaWHalf - pxCanicaSummary * 0.5f), pxCanicaSummary, pxCanicaSummary), canicaPle);
						GUI.color = Color.white;
					}
				}
				fHelp += Shared.summaryMargin * 4;
				
				// The result text starts typing once the animation reaches the last canica (at
				// once when none were won), one letter every 0.025 s.
				if(numCanicasSummary >= numCanicas - 1)
				{
					if(numLletresMissatge < summaryMissatge.Length && Time.time >= timeLletresMissatge)
					{
						numLletresMissatge ++;
						timeLletresMissatge = Time.time + 0.025f;
					}
					sHelp = summaryMissatge.Substring(0, numLletresMissatge);
					GUI.Label(new Rect(0, fHelp, Shared.summaryW, 50), sHelp, "menu");
				}
				fHelp += Shared.summaryMargin * 3;
				// AchCheckout runs before leaving so the result is recorded; the next button falls
				// back to level select when no next fase is possible.
				if (Audio.ButtonNoTxt(new Rect(126, fHelp, Shared.botRodo2, Shared.botRodo2), "botoReload") && flagActiu) { flagActiu = false; AchCheckout (); Reload(); }
				if (Audio.ButtonNoTxt(new Rect(262, fHelp, Shared.botRodo2, Shared.botRodo2), "botoMenu") && flagActiu) { flagActiu = false; AchCheckout (); Menu(Fases.C_SWITCH_FASE); }
				if (Audio.ButtonNoTxt(new Rect(396, fHelp, Shared.botRodo2, Shared.botRodo2), "botoNext") && flagActiu) { flagActiu = false; AchCheckout (); if(Fases.isNextFasePosible()) NextFase(); else Menu(Fases.C_SWITCH_FASE); }
				GUI.EndGroup();
				
				if(Shared.flagFacebook || Shared.flagTwitter)
				{
					sHelp = string.Format(Lang.Get(Lang.tSocialScore), numCanicas, Fases.GetFaseName2());
					GUI.color = Color.black;
					GUI.Label(new Rect(rHelp.x - 3, rHelp.y + Shared.summaryH + Shared.boxMargin - 3, Shared.summaryW - Shared.botSocial * 2f - Shared.boxMargin * 2f, Shared.botSocial), Lang.Get(Lang.tShareScore), "arialWhiteRightBottom");
					GUI.color = Color.white;
					GUI.Label(new Rect(rHelp.x, rHelp.y + Shared.summaryH + Shared.boxMargin, Shared.summaryW - Shared.botSocial * 2f - Shared.boxMargin * 2f, Shared.botSocial), Lang.Get(Lang.tShareScore), "arialWhiteRightBottom");
				}
				
				// The social buttons are laid out from right to left under the panel, and each
				// shifts rHelp left for the next one.
				rHelp = new Rect(rHelp.x + Shared.summaryW - Shared.botSocial*2 - Shared.boxMargin, rHelp.y + Shared.summaryH + Shared.boxMargin, Shared.botSocial, Shared.botSocial);
				if(Shared.flagFacebook)
				{
					if(Audio.ButtonNoTxt(rHelp, "botoFacebook")) { Shared.PostSocial("facebook", sHelp, "http://www.game-site.example/img/icoCanicaFree.png"); }
					rHelp.x -= Shared.botSocial + Shared.boxMargin;
				}
				
				if(Shared.flagTwitter)
				{
					if(Audio.ButtonNoTxt(rHelp, "botoTwitter")) { Shared.PostSocial("twitter", sHelp, ""); }
				}
				switch (estatAd)
                {
                    case C_A_FAILED:
				    case C_A_HIDE_BOTO_REMOVE_ADS:
					    DrawBotoRemoveAdsGame();
					    break;
                }
				break;
			}
		
		if (estatGui != C_G_SUMMARY && estatGui != C_G_MENU)
		{
            // While a banner is pending or counting down, reload and menu appear as 35% alpha
            // labels that cannot be pressed; once hidden, destroyed or off, they become real
            // buttons.
            switch (estatAd)
            {
				case C_A_INIT:
				case C_A_SHOW:
				case C_A_FAILED:
				    GUI.color = new Color(1, 1, 1, 0.35f);
				    GUI.Label(new Rect(Shared.screenW - 170, 6, Shared.botRodo2, Shared.botRodo2), "", "botoReload");
				    GUI.Label(new Rect(Shared.screenW - 85, 6, Shared.botRodo2, Shared.botRodo2), "", "botoMenu");
				    GUI.color = Color.white;
				    if (EstatAd == C_A_FAILED)
				    {
					    DrawBotoRemoveAdsGame();
				    }
                    if (EstatAd == C_A_FAILED || EstatAd == C_A_SHOW)
                    {
				        GUI.color = Color.black;
                        rHelp = new Rect(Shared.screenW - 58, ample, 56, alti);
				        // Countdown text: 2.3 s after load it shows Floor(8 - 2.3) = 5.
				        sHelp = "..." + Mathf.Floor(cTimeAd - (Time.time - timeLastAd));
				        GUI.Label(rHelp, sHelp, "arialWhiteRightBottom");
				        rHelp.x -= 2; rHelp.y -= 2;
				        GUI.color = Color.white;
				        GUI.Label(rHelp, sHelp, "arialWhiteRightBottom");
				    }
					break;
				case C_A_NO_ADS:
				case C_A_DESTROYED:
				case C_A_HIDE:
				case C_A_HIDE_BOTO_REMOVE_ADS:
				    if (Audio.ButtonNoTxt(new Rect(Shared.screenW - 170, 6, Shared.botRodo2, Shared.botRodo2), "botoReload")) { Audio.KeepMusic(); Reload(); }
				    if (Audio.ButtonNoTxt(new Rect(Shared.screenW - 85, 6, Shared.botRodo2, Shared.botRodo2), "botoMenu")) { MenuOpen(); }
				    break;
            }
            rHelp = new Rect(Shared.screenW - 207, 100, 202, ample);
            
			if(Fases.GetFlagAngleAccepted())
			{
				rHelp = new Rect(Shared.screenW - 207, 100, 202, ample);
				if(flagAngle)
				{
					if(Audio.ButtonNoTxt(rHelp, "botoAngleDiagonal"))
					{
						FlagAngle = false;
					}
				}
				else
				{
					if(Audio.ButtonNoTxt(rHelp, "botoAngle"))
					{
						FlagAngle = true;
					}
				}
				// With the angle toggle shown, the plus button moves one row lower.
				rHelp.y += ample;
			}

			if(Fases.GetFlagPlus() && !flagPlusUsed)
			{
                rHelp.x = Shared.screenW - 125;
				rHelp.width = ample;
                // The one-time plus button works only while the canica is still and at least one
                // shot exists; it steps back and removes one shot.
                if (canicaScript.Estat == Shared.C_CANICA_STILL && shots > 0)
                {
                    if (Audio.ButtonNoTxt(rHelp, "botoPlus"))
                    {
                        flagPlusUsed = true;
                        canicaScript.StepBack();
                        ShotRemove(1);
                        Stats.AddSecondChance();
                    }
                }
                else
                {
                    GUI.DrawTexture(rHelp, txPlusInactive);
                }
			}
		}
        // The wait overlay covers everything while this class or Audio is waiting.
        if (flagWaitShow || Audio.FlagWaitShow)
        {
            fHelp = 148;
            GUI.color = new Color(1f, 1f, 1f, 0.6f);
            GUI.DrawTexture(new Rect(0, 0, Shared.screenW, Shared.screenH), txFade);
            GUI.color = Color.white;
            GUI.Box(new Rect(Shared.screenWhalf - fHelp * 0.5f, Shared.screenHhalf - fHelp * 0.5f, fHelp, fHelp), timerTx);
        }
	}
	
	private void DrawBotoRemoveAdsGame()
	{
        rHelp = new Rect(Shared.screenW - 282, 2, 280, 86);
        // With idMessageTopRight 2 a social like button is shown; with 0 or 1, about two times in
        // three, a buy-full button is shown.
        switch (idMessageTopRight)
        {
            case 2:
                if (Audio.Button(rHelp, Lang.Get(Lang.tFacebookLike), "botoRemoveAdsGame"))
                    Shared.LinkFacebook();
	            GUI.Label(new Rect(Shared.screenW - 64 - 16, 10, 64, 64), "", "botoFacebook");
                break;
	        default:
                if (Audio.Button(rHelp, Lang.Get(Lang.tRemoveAdsGame), "botoRemoveAdsGame"))
		            Shared.BuyFull();
		        GUI.DrawTexture(new Rect(Shared.screenW - 128, -2, 128, 128), txUnlock);
                break;
        }
	}

    private void DrawMissatge(Texture2D tx, string txt, float alt)
    {
        // The box is placed at screenH + vTweeen.y, so the slide tween moves it between off-screen
        // below and its resting position.
        GUI.BeginGroup(new Rect(Shared.screenW * 0.5f - Shared.missatgeWHalf, Shared.screenH + vTweeen.y, Shared.missatgeW, alt));
        GUI.Box(new Rect(0, 0, Shared.missatgeW, alt), "");
        fHelp = Shared.boxLineMargin;
        // Text is laid out below the optional texture, each separated by boxLineMargin.
        if (tx != null)
        {
            GUI.DrawTexture(new Rect(Shared.missatgeWHalf - tx.width * 0.5f, fHelp, tx.width, tx.height), tx);
            fHelp += tx.height + Shared.boxLineMargin;
        }
        if (txt != null)
            GUI.Label(new Rect(0, fHelp, Shared.missatgeW, alt), txt, "missatgeGame");

        GUI.EndGroup();

        GUI.DrawTexture(new Rect(Shared.screenW * 0.5f + Shared.missatgeWHalf - 36, Shared.screenH + vTweeen.y - 36, 48, 48), txClose);
    }

    /// <summary>
    /// The setter also retints fletxaDavant: blue while the angle mode is on, red otherwise.
    /// </summary>
    private bool FlagAngle
    {
        set
        {
            flagAngle = value;

            if(flagAngle)
            {
                FletxaTint(fletxaDavant, fletxaBlau, fletxaBlauOmbra);
            }
            else
            {
                FletxaTint(fletxaDavant, new Color(1, 0f, 0), new Color(0.5f, 0f, 0f));
            }
        }
        get { return flagAngle; }
    }

    /// <summary>
    /// Each arrow piece has two materials: the tail takes the main colour then the shadow, the tip
    /// the reverse; the arrays are assigned back because materials returns copies.
    /// </summary>
    private void FletxaTint(GameObject _go, Color _col, Color _ombra)
    {
        GameObject hFletxaCua = _go.transform.Find("fletxaCua").gameObject;
		GameObject hFletxaPunta = _go.transform.Find("fletxaPunta").gameObject;

		Material[] hMats = hFletxaCua.renderer.materials;
        hMats[0].color = _col;
        hMats[1].color = _ombra;
		hFletxaCua.renderer.materials = hMats;
		
		hMats = hFletxaPunta.renderer.materials;
        hMats[0].color = _ombra;
        hMats[1].color = _col;
		hFletxaPunta.renderer.materials = hMats;
    }
	public void SetFletxaAntRendererEnabled (bool _flag)
	{
		fletxaAntCua.renderer.enabled = _flag;
		fletxaAntPunta.renderer.enabled = _flag;
	}
	
	public void SetFlagTimer(bool _flag)
	{
		flagTimer = _flag;
	}
	
    /// <summary>
    /// Each call restarts the slide from hidden toward shown and resets the 3 s timer; an unknown
    /// type keeps the previous icon.
    /// </summary>
    public void OpenToast(string _toastTipus, bool _toastFlagActive)
    {
        toastTipus = _toastTipus;
        toastFlagActive = _toastFlagActive;
        toastTime = Time.time;
        toastPosY = toastPosYHide;
        toastPosYEnd = toastPosYShow;
		switch(_toastTipus)
		{
			case "portal":
				toastTx = toastTxPortal;
				break;
			case "foc":
				toastTx = toastTxFoc;
				break;
			case "bolt":
				toastTx = toastTxBolt;
				break;
			case "camp":
				toastTx = toastTxCamp;
				break;
			case "teletransport":
				toastTx = toastTxTeletransport;
				break;
			case "boto":
				toastTx = toastTxBoto;
				break;
			case "propulsor":
				toastTx = toastTxPropulsor;
				break;
		}
    }
	
	/// <summary>
	/// With no canicas the results are recorded at once; otherwise the first sound plays and a
	/// one-second MoveTo to the current position serves as a delay before ReStartAnimCanicas.
	/// </summary>
	private void StartAnimCanicas()
	{
		flagAnimEnd = false;
		numCanicasSummary = 0;
		numLletresMissatge = 0;
		timeLletresMissatge = 0;
		if(numCanicas == 0)
		{
			AchCheckout();
		}
		else if(numCanicas>0)
		{
			Audio.PlayOneShot(Audio.arCanicas[numCanicasSummary], 5);
			Hashtable h = new Hashtable();
			h.Add("position", game.transform.position);
			h.Add("time", 1f);
			h.Add("oncomplete", "ReStartAnimCanicas");
			iTween.MoveTo(game.gameObject, h);
		}
	}
	
	/// <summary>
	/// Animates one slot: plays that slot's sound and tweens 0 to 1; after the fifth slot each one
	/// lasts 0.1 s longer, so index 7 takes 0.4 + 0.3 = 0.7 s.
	/// </summary>
	private void ReStartAnimCanicas()
	{
		Audio.PlayOneShot(Audio.arCanicas[numCanicasSummary], 5);
        pxCanicaSummary = canicaSummaryFrom;
		colorCanicasSummary = new Color(1, 1, 1, 0);
		Hashtable h = new Hashtable();
		h.Add("from", 0);
		h.Add("to", 1);
		if(numCanicasSummary>4)
			fHelp = fletxaMarge * (numCanicasSummary-4);
		else
			fHelp = 0;
		h.Add("time", 0.4f + fHelp);
		h.Add("easeType", iTween.EaseType.linear);
		h.Add("onupdate", "AnimCanicasUpdate");
		h.Add("oncomplete", "AnimCanicasComplete");
		iTween.ValueTo(gameObject, h);
	}
	
	private void AnimCanicasUpdate (float value) 
	{
		colorCanicasSummary = new Color(1, 1, 1, value);
        // Shrinks linearly from canicaSummaryFrom to the slot size; with canicaW 64 and value 0.5
        // the icon is 160 + 0.5 * (64 - 160) = 112 px.
        pxCanicaSummary = canicaSummaryFrom + value * (Shared.canicaW - canicaSummaryFrom);
	}

	private void AnimCanicasComplete () 
	{		
        pxCanicaSummary = Shared.canicaW;
		// Advances to the next slot until index numCanicas - 1, then marks the end and records
		// results.
		if(numCanicasSummary < numCanicas-1)
		{
			numCanicasSummary ++;
			ReStartAnimCanicas();
		}
		else
		{
			flagAnimEnd = true;
			AchCheckout();
		}
	}
	
	private void AchCheckout()
	{
		// Records the shot count, grants the achievement for the number of canicas (10 also
		// unlocks the perfect deco) and checks unlock alerts, once per level.
		if(flagAchCheckout)
		{
			flagAchCheckout = false;
			Fases.SetLevelCanicasAchieved(shots);
			switch(numCanicas)
			{
				case 0:
                    Achs.Achieve(Achs.cAchCanicasFirst0);
					break;
				case 1:
                    Achs.Achieve(Achs.cAchCanicasFirst1);
					break;
				case 2:
                    Achs.Achieve(Achs.cAchCanicasFirst2);
					break;
				case 3:
                    Achs.Achieve(Achs.cAchCanicasFirst3);
					break;
				case 4:
                    Achs.Achieve(Achs.cAchCanicasFirst4);
					break;
				case 5:
                    Achs.Achieve(Achs.cAchCanicasFirst5);
					break;
				case 6:
                    Achs.Achieve(Achs.cAchCanicasFirst6);
					break;
				case 7:
                    Achs.Achieve(Achs.cAchCanicasFirst7);
					break;
				case 8:
                    Achs.Achieve(Achs.cAchCanicasFirst8);
					break;
				case 9:
                    Achs.Achieve(Achs.cAchCanicasFirst9);
					break;
				case 10:
                    Achs.Achieve(Achs.cAchCanicasFirst10);
					Fases.AchDecoPerfect();
					break;
			}
            Fases.CheckAlertsUnlock();
		}
	}
	
	private void TweeenValueY(float ini, float fi, string crida = "", float delay = 0)
	{
		// Every slide plays the window sound.
		Audio.PlayOneShot(Audio.window);
		TweeenValue(new Vector3(0, ini, 0), new Vector3(0, fi, 0), crida, delay);
	}
	
	/// <summary>
	/// Half-second easeOutBack tween of vTweeen that ignores timeScale; it stops every tween on
	/// this object first, and an optional crida name is passed to TweeenComplete.
	/// </summary>
	private void TweeenValue(Vector3 ini, Vector3 fi, string crida = "", float delay = 0)
	{
		Hashtable h = new Hashtable();
		
		h.Add("from", ini);
		h.Add("to", fi);
		h.Add("time", 0.5f);
		h.Add("ignoretimescale", true);
		if(delay > 0)
		{
			h.Add("delay", delay);
		}
		h.Add("easeType", iTween.EaseType.easeOutBack);
		h.Add("onupdate", "TweeenUpdate");
		if(crida != "")
		{
			h.Add("oncomplete", "TweeenComplete");
			Hashtable cParams = new Hashtable();
			cParams.Add("crida", crida.ToString());
			h.Add("oncompleteparams", cParams);
		}
		iTween.Stop(gameObject);
		iTween.ValueTo(gameObject, h);
		
		// Without a delay the start value is applied at once, so the first drawn frame already
		// uses it.
		if(delay <= 0)
			vTweeen = ini;
	}
	
	private void TweeenUpdate (Vector3 value) 
	{
		vTweeen = value;
	}
	
	/// <summary>
	/// Called by iTween with the oncompleteparams hashtable; C_MISSATGE_FI closes the message after
	/// it has slid away.
	/// </summary>
	public void TweeenComplete (object value)
	{
		Hashtable v = (Hashtable)value;
		switch((string)v["crida"])
		{
			case "C_MISSATGE_FI":
				flagMissatge = false;
				break;
		}
	}
	
	/// <summary>
	/// numCanicas is recomputed from the new shot count on every change.
	/// </summary>
	public void ShotAdd(int num)
	{
		shots += num;
		numCanicas = Fases.NumCanicas(shots);
	}

	public void ShotRemove(int num)
	{
		// The shot count never goes below zero.
		shots -= num;
		if(shots < 0)
			shots = 0;
		numCanicas = Fases.NumCanicas(shots);
	}
	
	private void DrawImageTopAligned(Vector2 pos, Texture2D image)
	{
		// Draws the image at its own pixel size with its top-left corner at pos.
		GUI.Label(new Rect(pos.x, pos.y, image.width, image.height), image);
	}

	private void DrawLabelTopAligned(Vector2 pos, string text)
	{
		GUI.Label(new Rect(pos.x, pos.y, 100, 100), text);
	}
}
