/*
 * Runs the main menu scene. Start loads resources, initializes the static helper systems and reads
 * persisted flags together with the start state kept in Fases to pick the first screen, then
 * prepares the achievements view. One state value, written only through the Estat property,
 * selects what Update advances and what OnGUI draws each frame; leaving the achievements state
 * through that setter also starts the achievements camera's exit. Panels slide in through iTween
 * value tweens that write the shared vTweeen vector, whose y OnGUI uses as each panel's top, while
 * camera fades darken the 3D scene behind them. Buttons return to the normal state through
 * BotoExit, either at once or after a 0.4 s Invoke.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class MenuController : MonoBehaviour {
	// <CONST>
	private const uint cNumCountTimesToRate = 3;
	// FLOAT
	private const float achTimeInterval = 0.2f;
	// STRING
	private const string cStrEstatToast = "strEstatToast";
	/// <summary>
	/// Key of the persisted flag that hides the rate panel for good once it is set to Shared.TRUE.
	/// </summary>
	private const string cFlagHideRate = "flagHideRate";
	// EXTRAS
	private const float cAltCredits = 900f;

	private GUISkin guiSkin;

	/// <summary>
	/// Menu button recorded by BotoPreSelect; MenuExit calls its fOnMouseExit when the menu returns
	/// to normal.
	/// </summary>
	private botoMenu bActiu;

	private Texture2D txFade;

	private Texture2D txIco;
	private Texture2D	txIcoSimple;
	private Texture2D	txUnlock;
	private Texture2D txIcoCanica;
	private Texture2D txIcoCanicaFree;
	private Texture2D txFletxaDown;
	private Texture2D txClock;
	
	// <VAR>
	// <MENU STATE>
	private const uint C_NORMAL = 0;

	/// <summary>
	/// Values of estat. C_NORMAL and C_FASE are also compared against the start state read from
	/// Fases in Start, where they stand for the values 0 and 1.
	/// </summary>
	private const uint C_FASE = 1;
	private const uint C_FACTORY = 2;
	private const uint C_OPTIONS = 3;
	private const uint C_OPTIONS_RESET_CONFIRM = 4;
	private const uint C_OPTIONS_RESET_MESSAGE_OK = 5;
	private const uint C_OPTIONS_RESET_MESSAGE_OK_OUT = 6;

	private const uint C_CREDITS = 7;
	private const uint C_STATS = 8;

	private const uint C_FINISHED = 9;
	private const uint C_COMPLETED = 10;

	/// <summary>
	/// Upgrade and rate panel states; passing the _LEVELS variant to GoToHomeOrLevels makes it play
	/// the camera instead of running the intro when the current state matches.
	/// </summary>
	private const uint C_ANDROID_FREE_NORMAL = 11;
	private const uint C_ANDROID_FREE_LEVELS = 12;

	private const uint C_ANDROID_FULL_NORMAL = 13;
	private const uint C_ANDROID_FULL_LEVELS = 14;

	private const uint C_LANGUAGES = 15;
	/// <summary>
	/// Set by FaseLoad while the level scene loads, and also the upper bound when stepping the
	/// debug toast state in Update.
	/// </summary>
	private const uint C_FASE_LOADING = 16;
	private const uint C_ACHIEVEMENTS = 17;

	private Factory factory;
	
	// uInt
	private uint estatAfterAd = 11;

	/// <summary>
	/// Current menu state; assign it through Estat so the achievements exit and the vTweeen reset
	/// take place.
	/// </summary>
	private uint estat = 0;
	private int i;
	/// <summary>
	/// Wait length and start time used by the EstatWait and EstatCalc pair.
	/// </summary>
	private float timeWait;
	private float timeAct;
	
	/// <summary>
	/// Text of the debug field that holds a toast state as digits; restored from the saved string
	/// in Start.
	/// </summary>
	private string strEstatToast = "0";

	/// <summary>
	/// Only y is used as a panel's vertical offset. TweeenUpdate writes it on each tween step, and
	/// OnGUI and Fases.Updatee read it.
	/// </summary>
	private Vector3 vTweeen = Vector3.zero;

	// extra
	private Rect rHelp;
	/// <summary>
	/// Scratch values; every method that uses one assigns it before reading it.
	/// </summary>
	private Rect rHelp2;
	private string sHelp;
	private int iHelp;
	private uint uiHelp;
	private float fHelp;
	private Vector3 vHelp;
	private GameObject goHelp;
	private Transform trHelp;
	private Quaternion qHelp;
	
	/// <summary>
	/// Backing field of FlagActiu3D; it is set false whenever an overlay panel opens and true again
	/// in MenuExit.
	/// </summary>
	private bool mFlagActiu3D = true;
	
	private CameraMenu camScript;

	private float dist = 8f;
	private int num = 15;

	private GameObject icoCanica;
	private Vector3 vIni = new Vector3(-50f, 0f, -10f);
	
	/// <summary>
	/// Counts Start calls across scene loads during the run; while it is zero, Start forces the
	/// normal start state.
	/// </summary>
	public static uint numTimesMenuLoaded = 0;

	/// <summary>
	/// Set when Lang.Init reports no saved language; OpenLanguagesOnInit uses it once and clears
	/// it.
	/// </summary>
	private static bool flagOpenLanguagesOnInit = false;

	/// <summary>
	/// While false, the loading screen adds the first-time loading text under the clock.
	/// </summary>
	public static bool flagFaseLoadedFirstTime = false;

	/// <summary>
	/// Current y of the credits group inside its box; Update lowers it by 50 units per second.
	/// </summary>
	private float creditsY = Shared.boxHLanguages;

	private TextMesh txtFactory;
	private TextMesh txtLevels;

	/// <summary>
	/// Prefabs instantiated in Start only when no object named EventEscoltador exists.
	/// </summary>
	public GameObject goManagerMopub;
	public GameObject goManagerEvents;

	/// <summary>
	/// Static counter stepped once per menu load; see the trace in Start.
	/// </summary>
	private static uint numCountTimesToRate = 1;
	
	// achievements
	private uint achEstat = C_ACH_CALC;

	private Vector3 camAchGoRot = new Vector3(20f, 0f, 0f);
	private Vector3 camAchGoRotHide = new Vector3(20f, 80f, 0f);

	/// <summary>
	/// Every botoMenu in the scene, gathered in Start so SetLangUI can relabel each one.
	/// </summary>
	private botoMenu[] arBotonsMenu;
	
	/// <summary>
	/// Time at which the next achievement marble spawns; each spawn advances it by achTimeInterval.
	/// </summary>
	private float achTime;

	/// <summary>
	/// Prefab loaded from Resources, plus the spawn centre and the billboard point read from scene
	/// objects in Start.
	/// </summary>
	private GameObject achCanica;
	private Vector3 achCanicaPos;
	private Vector3 achCanicaBillboard;
	private GameObject achCamera;

	/// <summary>
	/// Parallel lists holding the spawned marbles and each marble's "pla" child; AchClearCanicas
	/// empties them together so their indices keep matching.
	/// </summary>
	private List<GameObject> arAch;
	private List<Transform> arAchPla;

	private Material[] arAchMat;
	/// <summary>
	/// Colours applied to each marble's "pla" by spawn index, cycling every eight marbles.
	/// </summary>
	private Color[] arAchColors;

	private float achSliderY;

	/// <summary>
	/// Number of clinks played since AchievementsIn; it raises the pitch of each new clink.
	/// </summary>
	private int achCanicaClinc;
	
	/// <summary>
	/// Achievement sub-states. CALC spawns marbles until their count reaches the
	/// completed-achievement count, END waits, OUT is set by AchievementsOut, and IN does nothing
	/// in Update.
	/// </summary>
	private const uint C_ACH_IN = 0;
	private const uint C_ACH_CALC = 1;
	private const uint C_ACH_END = 2;
	private const uint C_ACH_OUT = 3;
	
	// <INIT>
	void Start () {
		// Caps rendering at 40 frames per second.
		Application.targetFrameRate = 40;
		// <ADD MANAGER>
		if (GameObject.Find("EventEscoltador") == null) {
			if (Shared.flagBanners) {
				Instantiate (goManagerMopub, Vector3.zero, Quaternion.identity);
			}
			Instantiate (goManagerEvents, Vector3.zero, Quaternion.identity);
		}
		// <ADD MANAGER>
		Shared.ImInMenu(this);
		
		// Buttons must be gathered before SetLangUI runs below, because SetLangUI iterates over
		// this array.
		arBotonsMenu = FindObjectsOfType(typeof(botoMenu)) as botoMenu[];
		
		
		GameObject goTxt = GameObject.Find("txtFactory");
		if (goTxt != null){
			txtFactory = goTxt.GetComponent<TextMesh>();
		}
		
		goTxt = GameObject.Find("txtLevels");
		if (goTxt != null){
			txtLevels = goTxt.GetComponent<TextMesh>();
		}

		// "language_not_set" is the value Lang.Init returns when no language is stored; the flag
		// defers opening the language panel to OpenLanguagesOnInit.
		if (Lang.Init() == "language_not_set"){
			flagOpenLanguagesOnInit = true;
		}
		
		SetLangUI();
		
		// <STATIC INIT>
		Shared.Init();
		Toast.Init();
		Alerts.Init();
		Achs.Init();
		Stats.Init();

		// A 5 ms fixed step gives 200 physics steps per second, and maximumDeltaTime limits the
		// time a single frame can advance to about a third of a second.
		Time.fixedDeltaTime = 5f / 1000f;
		Time.maximumDeltaTime = 0.33333f;

		// Starts at 1, so successive loads give 2, 3, 0 (4 exceeds 3 and wraps), 1, 2, 3. The rate
		// panel's ">= 3" test therefore passes on the second load and then on every fourth load
		// after it.
		numCountTimesToRate++;
		if (numCountTimesToRate > cNumCountTimesToRate){
			numCountTimesToRate = 0;
		}

		// For Shared.version 1 or 3, the txtFree and pfBotoGetFull objects are removed; other
		// versions keep them.
		switch (Shared.version){
			case 1:
			case 3:
				// desactivem botó get full
				Destroy(GameObject.Find("txtFree"));
				Destroy(GameObject.Find("pfBotoGetFull"));
			break;
		}
		
		guiSkin = (GUISkin)Resources.Load ("skCanicas");
		
		// The scene must contain an object named CameraMenu with a CameraMenu component, or this
		// line throws.
		camScript = GameObject.Find("CameraMenu").GetComponent<CameraMenu>();
		
		// <STATIC INIT>
		Fases.Init();
			
		Audio.InitMenu();
			
		Audio.PlayMusicLoops("menu");
		
		Fase.CheckFlagPlusAchievement();
		
		factory = gameObject.GetComponent<Factory>();
		
		txFade = (Texture2D) Resources.Load("Textures/black");
		txIcoSimple = (Texture2D) Resources.Load("Textures/Gui/icoCanicaSimple");
		txIco = (Texture2D) Resources.Load("Textures/Gui/icoCanica");
		txIcoCanica = (Texture2D) Resources.Load("Textures/Gui/icoCanica");
		txIcoCanicaFree = (Texture2D) Resources.Load("Textures/Gui/icoCanicaFree");
		txFletxaDown = (Texture2D) Resources.Load("Textures/Gui/fletxaSlideDown");
		txUnlock = (Texture2D) Resources.Load("Textures/Gui/Unlock");
		
		txClock = (Texture2D) Resources.Load("Textures/Missatges/clock");
		// Adds the black full-screen overlay that FadeIn, FoscIn and FoscOut later animate.
		iTween.CameraFadeAdd (txFade, 999999);
		
		Fases.FlagActiu = true;
		// Runs once per save: when total marbles reach the maximum, it grants the completed
		// achievement, asks for start state 3 (completed message) and stores gameCompleted so the
		// check never repeats.
		if (Shared.GetInt("gameCompleted", Shared.FALSE) == Shared.FALSE && Fase.GetCanicasTotals() >= Fases.GetCanicasMax()){
			Achs.Achieve(Achs.cAchCompletedLevels102);
			Fases.SetEstatMenuOnStart(3);
			Shared.SetInt("gameCompleted", Shared.TRUE);
		}
		
		// Skipped when this load already chose state 3, so a completed result takes precedence
		// over a finished one on the same load; gameFinished is stored so this also runs only
		// once.
		if (Fases.GetEstatMenuOnStart() != 3 && Shared.GetInt("gameFinished", Shared.FALSE) == Shared.FALSE && Fases.GetAllFlagGua()){
			Achs.Achieve(Achs.cAchFinishedLevels102);
			Fases.SetEstatMenuOnStart(2);
			Shared.SetInt("gameFinished", Shared.TRUE);
		}
		
		// Maps the start states 0 and 1 to panel states by version: version 0 gives 4 or 5,
		// version 1 gives 6 or 7, and other versions keep 0 or 1. For example, returning from a
		// level (1) in version 1 becomes 7, which opens C_ANDROID_FULL_LEVELS below.
		switch (Fases.GetEstatMenuOnStart()){
		case C_NORMAL:
			switch (Shared.version){
			case 0:
				Fases.SetEstatMenuOnStart(4);
				break;
			case 1:
				Fases.SetEstatMenuOnStart(6);
				break;
			}
			break;
		case C_FASE:
			switch (Shared.version){
			case 0:
				Fases.SetEstatMenuOnStart(5);
				break;
			case 1:
				Fases.SetEstatMenuOnStart(7);
				break;
			}

			break;
		}

		// On the first menu load of the run, this replaces every start state chosen above with the
		// normal one.
		if (numTimesMenuLoaded == 0){
			Fases.SetEstatMenuOnStart(C_NORMAL);
		}

		numTimesMenuLoaded++;
		
		// 0 and 8 show the menu intro with a fade-in (8 also shows the purchase toast), 1 plays
		// the camera directly, and 2 to 7 open the matching message panel.
		uiHelp = Fases.GetEstatMenuOnStart();
		
		switch (uiHelp){
			case 0:
				camScript.Inici();
				FadeIn();
			break;
			case 1:
				camScript.Play();
			break;
			case 2:
				SetEstatStartMessage(C_FINISHED);
			break;
			case 3:
				SetEstatStartMessage(C_COMPLETED);
			break;
			case 4:
				Shared.ChartBoost("MENU (Estat Start C_S_ANDROID_FREE_NORMAL)");
				SetEstatStartMessage(C_ANDROID_FREE_NORMAL);
			break;
			case 5:
				Shared.ChartBoost("MENU (Estat Start C_S_ANDROID_FREE_LEVELS)");
				SetEstatStartMessage(C_ANDROID_FREE_LEVELS);
			break;
			case 6:
				SetEstatStartMessage(C_ANDROID_FULL_NORMAL);
			break;
			case 7:
				SetEstatStartMessage(C_ANDROID_FULL_LEVELS);
			break;
			case 8:
				camScript.Inici();
				FadeIn();
				Toast.PurchaseConfirmation();
			break;
		}
		
		strEstatToast = Shared.GetString(cStrEstatToast, "0");

		// ACHIEVEMENTS
		arAch = new List<GameObject>();
		arAchPla = new List<Transform>();
		
		// The scene must contain AchCanicaPos and AchCanicaBillboard objects; their positions are
		// copied once here.
		achCanicaPos = GameObject.Find("AchCanicaPos").transform.position;
		achCanicaBillboard = GameObject.Find("AchCanicaBillboard").transform.position;
		
		achCanica = (GameObject) Resources.Load("pfCanicaAchievement");

		achCamera = GameObject.Find ("CameraAchievement");
		// The achievements camera stays off until AchievementsIn enables it.
		achCamera.camera.enabled = false;

		arAchMat = new Material[4];
		arAchMat[0] = (Material) Resources.Load ("Canica/Materials/mtGlass");
		arAchMat[1] = (Material) Resources.Load ("Canica/Materials/mtGlassBlue");
		arAchMat[2] = (Material) Resources.Load ("Canica/Materials/mtGlassGreen");
		arAchMat[3] = (Material) Resources.Load ("Canica/Materials/mtGlassRed");
		
		arAchColors = new Color[8];
		arAchColors[0] = Shared.ColorToFloat(242, 31, 78);
		arAchColors[1] = Shared.ColorToFloat(180, 255, 0);
		arAchColors[2] = Shared.ColorToFloat(255, 255, 0);
		arAchColors[3] = Shared.ColorToFloat(19, 202, 255);
		arAchColors[4] = Color.white;
		arAchColors[5] = Shared.ColorToFloat(150, 40, 255);
		arAchColors[6] = Shared.ColorToFloat(100, 255, 50);
		arAchColors[7] = Shared.ColorToFloat(255, 75, 255);

		// An object with the prefab's name, if present in the scene, is destroyed so only the
		// marbles spawned in Update remain in the achievements view.
		goHelp = GameObject.Find("pfCanicaAchievement");
		if (goHelp != null){
			Destroy(goHelp);
		}
	}

	/// <summary>
	/// Opens the achievements view: it darkens the scene, removes earlier marbles, slides the panel
	/// up from the bottom, sets the timer to now so Update spawns the first marble on the next
	/// frame, restarts Achs and drops the camera viewport into place.
	/// </summary>
	public void AchievementsIn(){
		FlagActiu3D = false;
		FoscIn (0.3f, 0.4f);
		
		AchClearCanicas();

		TweeenValueY(Shared.screenH, Shared.boxMargin, string.Empty, 0f);

		// Assigned before achEstat on purpose: if the view is already open, the setter runs
		// AchievementsOut and sets OUT, which the next line overwrites with CALC, so the view
		// stays open.
		Estat = C_ACHIEVEMENTS;
		achTime = Time.time;
		achEstat = C_ACH_CALC;
		
		Achs.ReStart();

		achCanicaClinc = 0;

		achCamera.camera.enabled = true;

		// Animates the viewport's y from 1 to 0 over 0.6 s with overshoot, writing each step
		// through AchCameraUpdate.
		Hashtable hashValoresAchievement = new Hashtable();
		hashValoresAchievement.Add("from", 1);
		hashValoresAchievement.Add("to", 0);
		hashValoresAchievement.Add("time", 0.6f);
		hashValoresAchievement.Add("easeType", iTween.EaseType.easeOutBack);
		hashValoresAchievement.Add("onupdate", "AchCameraUpdate");
		iTween.ValueTo(gameObject, hashValoresAchievement);
	}

	/// <summary>
	/// Resets the music pitch and slides the viewport back to y = 1; AchCameraDisable runs when the
	/// tween finishes.
	/// </summary>
	private void AchievementsOut(){
		Audio.Pitch(1f);
		
		achEstat = C_ACH_OUT;

		Hashtable hashValoresAchievement = new Hashtable();
		hashValoresAchievement.Add("from", achCamera.camera.rect.y);
		hashValoresAchievement.Add("to", 1);
		hashValoresAchievement.Add("time", 0.4f);
		hashValoresAchievement.Add("easeType", iTween.EaseType.easeInBack);
		hashValoresAchievement.Add("onupdate", "AchCameraUpdate");
		hashValoresAchievement.Add("oncomplete", "AchCameraDisable");
		iTween.ValueTo(gameObject, hashValoresAchievement);
	}

	/// <summary>
	/// Camera.rect is a struct, so it is copied, changed and assigned back.
	/// </summary>
	private void AchCameraUpdate(float value){
		rHelp2 = achCamera.camera.rect;
		rHelp2.y = value;
		achCamera.camera.rect = rHelp2;
	}
	
	/// <summary>
	/// Clears the marbles and disables the camera only if the state is still OUT; reopening during
	/// the exit tween sets CALC, so the reopened view keeps its camera.
	/// </summary>
	private void AchCameraDisable(){
		if (achEstat == C_ACH_OUT){
			AchClearCanicas();
			achCamera.camera.enabled = false;
		}
	}

	/// <summary>
	/// Destroys each marble, then empties both lists so arAch and arAchPla stay aligned.
	/// </summary>
	private void AchClearCanicas(){
		for (i = 0; i < arAch.Count; i++){
			Destroy(arAch[i]);
		}
		
		arAch.Clear();
		arAchPla.Clear();
	}
	
	/// <summary>
	/// Relabels the UI only when Lang.SetLangBotoIdioma returns true.
	/// </summary>
	void SetLangBotoIdioma(string _lang){
		if (Lang.SetLangBotoIdioma(_lang)){
			SetLangUI();
		}
	}
	
	/// <summary>
	/// Updates the two 3D text labels when they exist and asks every gathered button to reload its
	/// text.
	/// </summary>
	void SetLangUI(){
			if (txtLevels != null){
				txtLevels.text = Lang.Get(Lang.tLevels);
			}
			
			if (txtFactory != null){
				txtFactory.text = Lang.Get(Lang.tFactory);
			}
			
			foreach (botoMenu boto in arBotonsMenu){
				boto.SetLang();
			}
	}
	
	/// <summary>
	/// Grants the first-time achievement on every call, but opens the language panel only on the
	/// first call after Start found no stored language.
	/// </summary>
	public void OpenLanguagesOnInit(){
		Achs.Achieve(Achs.cAchFirstTime);
		if (flagOpenLanguagesOnInit){
			flagOpenLanguagesOnInit = false;
			FlagActiu3D = false;
			FoscIn(0.3f, 0.4f);
			Estat = C_LANGUAGES;
			TweeenValueY(Shared.screenH, Shared.boxMargin, string.Empty, 0f);
		}
	}
	
	/// <summary>
	/// Opens a start message panel sliding up from the bottom, shows a toast for the stored reason
	/// a level could not be entered, then clears that reason so the toast is not repeated.
	/// </summary>
	private void SetEstatStartMessage(uint _estat){
		Estat = _estat;
		FlagActiu3D = false;
		TweeenValueY(Shared.screenH, Shared.boxMarginTop, string.Empty, 0f);
		FoscIn (0.3f, 0.4f);
		
		switch (Fases.whyTriedToEnterNextFaseUnlocked){
		case "bloquejada_per_no_tenir_prous_caniques":
			Toast.UnlockLevels();
			break;
		case "bloquejada_per_la_free":
			Toast.GetFull();
			break;
		}
		
		Fases.whyTriedToEnterNextFaseUnlocked = string.Empty;
	}
	
	/// <summary>
	/// Fades from fully black to clear over one second.
	/// </summary>
	void FadeIn(){
		Hashtable h = new Hashtable();
		h.Add("time", 1f);
		h.Add("amount", 1f);
		h.Add("easeType", iTween.EaseType.linear);
		iTween.CameraFadeFrom(h);
	}
	
	#region public bool FlagActiu3D {get; set;}
	public bool FlagActiu3D {
		get { 
			return mFlagActiu3D;
		}
		set {
			mFlagActiu3D = value;
		}
	}
	#endregion
	
	public void Options(){
		FlagActiu3D = false;
		FoscIn(0.3f, 0.4f);
		Estat = C_OPTIONS;
		TweeenValueY(Shared.screenH, Shared.boxMarginTop, string.Empty, 0f);
	}

	/// <summary>
	/// Turns off input for the 3D menu, the level grid and the factory while the pressed button's
	/// action runs.
	/// </summary>
	public void BotoPreSelect(botoMenu bM){
		bActiu = bM;
		FlagActiu3D = false;
		Fases.FlagActiu = false;
		factory.FlagActiu = false;
	}

	/// <summary>
	/// The grid starts below the screen by Shared.botRodo. vTweeen is set first so Fases.Updatee
	/// gets the starting y on this same call.
	/// </summary>
	public void SelectFases(){
		vTweeen = new Vector3(0f, Shared.screenH + Shared.botRodo, 0f);

		TweeenValue(vTweeen, new Vector3(0f, Shared.gridLevelMarginTop, 0f), string.Empty, 0f);

		Fases.Updatee(vTweeen.y);

		Estat = C_FASE;

		Fases.FlagActiu = true;
	}
	
	public void SelectFactory(){
		factory.Init ();

		Estat = C_FACTORY;
	}

	/// <summary>
	/// Fades the scene back in over 0.5 s and returns to the normal state at once.
	/// </summary>
	void BotoExit(){
		FoscOut(0.5f);
		
			MenuExit();
	}

	/// <summary>
	/// Slides the grid down while the state is still C_FASE, so OnGUI keeps drawing it during the
	/// slide; MenuExit runs 0.4 s later.
	/// </summary>
	public void BotoExitFases(){
		Fases.FlagActiu = false;
		TweeenValueY(vTweeen.y, Shared.screenH + Shared.botRodo, string.Empty, 0f);
		FoscOut(0.5f);
		Invoke("MenuExit", 0.4f);
	}
	
	public void BotoExitFactory(){
		factory.Exit ();
		FoscOut(0.5f);
		Invoke("MenuExit", 0.4f);
	}

	/// <summary>
	/// Re-enables the 3D menu, returns to the normal state, which resets vTweeen, and releases the
	/// recorded button.
	/// </summary>
	public void MenuExit(){
		FlagActiu3D = true;

		Estat = C_NORMAL;

		if (bActiu != null){
			bActiu.fOnMouseExit();
		}
	}

	/// <summary>
	/// Slides the grid out and fades to black over one second; the fade's completion calls
	/// FaseLoad.
	/// </summary>
	public void FasePreLoad(){
		TweeenValueY(vTweeen.y, Shared.screenH + Shared.botRodo, string.Empty, 0f);
		FoscIn("FaseLoad", 1f, 1f);
	}

	public void FoscIn(float t, float alf){
		Hashtable h = new Hashtable();
		h.Add("time", t);
		h.Add("amount", alf);
		h.Add("easeType", iTween.EaseType.linear);
		iTween.CameraFadeTo(h);
	}
	
	/// <summary>
	/// Same fade as the overload above, plus a completion message named functionEnd sent to this
	/// object.
	/// </summary>
	public void FoscIn(string functionEnd, float t, float alf){
		
		Hashtable h = new Hashtable();
		h.Add("time", t);
		h.Add("amount", alf);
		h.Add("easeType", iTween.EaseType.linear);
		h.Add("oncomplete", functionEnd);
		h.Add("oncompletetarget", gameObject);
		iTween.CameraFadeTo(h);
	}
	
	/// <summary>
	/// An amount of 0 makes the overlay fully transparent again.
	/// </summary>
	public void FoscOut(float t){
		Hashtable h = new Hashtable();
		h.Add("time", t);
		h.Add("amount", 0f);
		h.Add("easeType", iTween.EaseType.linear);
		iTween.CameraFadeTo(h);
	}

	/// <summary>
	/// Counts a game started from the menu, then loads the scene named by Fases.IdStrFase.
	/// </summary>
	public void FaseLoad(){
		Estat = C_FASE_LOADING;
		Stats.AddPartidaStartFromMenu();
		Application.LoadLevel(Fases.IdStrFase);
	}

	/// <summary>
	/// The setter runs AchievementsOut whenever the old state is C_ACHIEVEMENTS, even when the new
	/// value is the same. Entering C_NORMAL puts vTweeen.y at Shared.screenH, the bottom edge of
	/// the screen.
	/// </summary>
	uint Estat {
		get {
			return estat;
		}
		set {
			if (estat == C_ACHIEVEMENTS){
				AchievementsOut();
			}

			estat = value;

			if (estat == C_NORMAL){
				vTweeen = new Vector3(0f, Shared.screenH, 0f);
			}
		}
	}
	
	/// <summary>
	/// Under Shared.flagTest, keys drive debug actions. T buys test coins, keypad 0 applies and
	/// saves the typed toast state, and the arrow keys step that state between 0 and 16.
	/// </summary>
	void Update(){
		if (Shared.flagTest){
			if (Input.GetKeyUp(KeyCode.T)){
				Shared.BuyCaniCoinsTest();
			}
			if (Input.GetKeyUp(KeyCode.Keypad0)){
				uiHelp = Convert.ToUInt32(strEstatToast);
				Toast.Estat = uiHelp;
				Shared.SetString(cStrEstatToast, strEstatToast);
			}

			if (Input.GetKeyDown(KeyCode.LeftArrow)){
				uiHelp = Convert.ToUInt32(strEstatToast);
				if (uiHelp > 0){
					uiHelp = uiHelp - 1;
				} else {
					uiHelp = 0;
				}
				strEstatToast = uiHelp.ToString();
			}
			if (Input.GetKeyDown(KeyCode.RightArrow)){
				uiHelp = Convert.ToUInt32(strEstatToast);
				// Right arrow stops at 16 (C_FASE_LOADING), and left arrow stops at 0.
				if (uiHelp >= C_FASE_LOADING){
					uiHelp = C_FASE_LOADING;
				} else {
					uiHelp = uiHelp + 1;
				}
				strEstatToast = uiHelp.ToString();
			}
		}

		// Per-frame work for the states that animate; the other states only draw in OnGUI.
		switch (estat){
		case C_FASE:
			Fases.Updatee(vTweeen.y);
			break;
		case C_FACTORY:
			factory.Updatee ();
			break;
		case C_CREDITS:
			// Scrolls 50 units per second, so a full loop from Shared.boxHLanguages down past -900
			// takes (boxHLanguages + 900) / 50 seconds.
			creditsY -= Time.deltaTime * 50f;
			if (creditsY < -cAltCredits){
				Achs.Achieve(Achs.cAchCreditsEnd);
				creditsY = Shared.boxHLanguages;
			}
			break;
		case C_ACHIEVEMENTS:
			Achs.Updatee();
			// Orbits the achievements camera around the spawn centre at 10 degrees per second.
			achCamera.transform.RotateAround(achCanicaPos, Vector3.up, 10f * Time.deltaTime);
			switch (achEstat){
			case C_ACH_IN:
				break;
			case C_ACH_CALC:
				// achTime moves by a fixed step instead of being reset to now, so after a slow
				// frame the following frames each spawn one marble until the timer catches up.
				if (Time.time > achTime){
					vHelp = achCanicaPos;
					// Adds up to 0.4 units of random offset in x and z, so the marbles do not
					// stack exactly.
					vHelp.x += UnityEngine.Random.Range(-0.4f, 0.4f);
					vHelp.z += UnityEngine.Random.Range(-0.4f, 0.4f);
					achTime += achTimeInterval;
					goHelp = Instantiate(achCanica, vHelp, Quaternion.identity) as GameObject;
					goHelp.rigidbody.AddForce(new Vector3(0f, -20000f, 0f));
					arAch.Add(goHelp);

					trHelp = goHelp.transform.Find("pla");
					// The colour index is the spawn count modulo 8; for example, the ninth marble
					// (index 8) gets colour 0.
					trHelp.renderer.material.color = arAchColors[arAchPla.Count % arAchColors.Length];
					arAchPla.Add(trHelp);

					Invoke("AudioClinc", achTimeInterval);
					// achs
					iHelp = Achievement.TotalCompleted;
					if (Shared.flagTest && Shared.flagTestAchievements){
						iHelp = 131;
					}
					// The check comes after the spawn, so at least one marble always appears, even
					// with zero completed achievements. Once the target is reached, the sub-state
					// becomes END and the achievement sound plays one second later.
					if (arAch.Count >= iHelp){
						achEstat = C_ACH_END;
						Invoke ("AudioAchievement", 1f);
					}
				}
				break;
			case C_ACH_END:
				break;
			case C_ACH_OUT:
				break;
			}
			
			// Every label gets the same rotation, which points along the vector from the billboard
			// point to the camera.
			if (arAchPla.Count > 0){
				qHelp = Quaternion.LookRotation(achCamera.transform.position - achCanicaBillboard);
				for (i = 0; i < arAchPla.Count; i++){
					arAchPla[i].rotation = qHelp;
				}
			}
			
			break;
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Toast.ExitGame();
		}
		
		// Toasts and alerts update every frame, whatever the menu state.
		Toast.Updatee ();
		Alerts.Updatee ();
	}
	
	/// <summary>
	/// Pitch is 0.5 + 0.025 per clink, capped at 3; for example, the tenth clink plays at 0.75, and
	/// the cap is reached at the hundredth.
	/// </summary>
	void AudioClinc(){
		achCanicaClinc++;
		fHelp = 0.5f + achCanicaClinc * 0.025f;
		if (fHelp > 3f){
			fHelp = 3f;
		}
		Audio.PlayOneShot(Audio.clinc, 1f, fHelp);
	}

	void AudioAchievement(){
		Audio.PlayOneShot(Audio.achievement, 1f, 1f);
	}

	/// <summary>
	/// Shared.SetMatrix runs first, so every rect below is drawn under the GUI matrix it sets. One
	/// panel is drawn per state, followed by toasts, alerts and the factory's end drawing.
	/// </summary>
	public void OnGUI(){
		Shared.SetMatrix();
		
		GUI.skin = guiSkin;
		switch (estat){
			case C_NORMAL:
				if (Shared.flagTest){
					if (!Shared.flagTestClean){
						if (Audio.Button(new Rect(Shared.boxMargin, Shared.screenH - (Shared.boxMargin + Shared.botSocial) * 2f, Shared.botSocial * 2, Shared.botSocial), "Log OUT")) {
						}
					}
				}
				// Social buttons sit at the bottom left; the second one moves right only when the
				// first is shown.
				rHelp = new Rect(Shared.boxMargin, Shared.screenH - Shared.boxMargin - Shared.botSocial, Shared.botSocial, Shared.botSocial);
				if (Shared.flagFacebook){
					if (Audio.ButtonNoTxt(rHelp, "botoFacebook")){
						// With more than 9 marbles the post includes the marble count; otherwise
						// the starting message is used.
						if (Fase.GetCanicasTotals() > 9){
							sHelp = String.Format(Lang.Get(Lang.tSocialMain), Fase.GetCanicasTotals());
						} else {
							sHelp = Lang.Get(Lang.tSocialMainStart);
						}
						Shared.PostSocial("facebook", sHelp, "http://www.marbles-studio.example/img/icoCanicaFree.png");
					}
					rHelp.x += Shared.boxMargin + Shared.botSocial;
				}
				if (Shared.flagTwitter){
					if (Audio.ButtonNoTxt(rHelp, "botoTwitter")){
						if (Fase.GetCanicasTotals() > 9){
							sHelp = String.Format(Lang.Get(Lang.tSocialMain), Fase.GetCanicasTotals());
						} else {
							sHelp = Lang.Get(Lang.tSocialMainStart);
						}
						Shared.PostSocial("twitter", sHelp, string.Empty);
					}
				}
				
				break;
			case C_FASE:
				Fases.Draw ();
				break;
			case C_FASE_LOADING:
				GUI.Label(new Rect(70f, 10f, Shared.screenW - 80f, 40f), Lang.Get(Lang.tLoading) + "...", "arialWhiteLeftTop");
				GUI.DrawTexture(new Rect(100f, 50f, 128f, 128f), txClock);
				
				if (!flagFaseLoadedFirstTime){
					GUI.Label(new Rect(100f, 200f, Shared.screenW - 110f, 100f), Lang.Get(Lang.tLoadingFirstTime), "arialWhiteLeftTop");
				}
				
				break;
			case C_FACTORY:
				factory.Draw();
				break;
			case C_OPTIONS:
				// The options box is centred horizontally at the tweened y. Each button switches
				// state and replays the slide from the bottom of the screen.
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWHalf, vTweeen.y, Shared.boxW, Shared.boxHOptions));
					UnityEngine.GUI.Box(new Rect (0f, 0f, Shared.boxW, Shared.boxHOptions), string.Empty);
					
					rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.botW, Shared.botH);
					if (Audio.Button(rHelp, Lang.Get (Lang.tLanguages))){
						Estat = C_LANGUAGES;
						TweeenValueY(Shared.screenH, Shared.boxMargin, string.Empty, 0f);
					}
					
					rHelp.y += Shared.botDifH;
					if (Audio.Button(rHelp, Lang.Get (Lang.tCredits))){
						Estat = C_CREDITS;
						Achs.Achieve(Achs.cAchCredits);
						creditsY = Shared.boxHLanguages;
						TweeenValueY(Shared.screenH, Shared.boxMargin, string.Empty, 0f);
					}
					
					rHelp.y += Shared.botDifH;
					if (Audio.Button(rHelp, Lang.Get (Lang.tStats))){
						Estat = C_STATS;
						TweeenValueY(Shared.screenH, Shared.boxMargin, string.Empty, 0f);
					}
					
					rHelp.y += Shared.botDifH;
					if (Audio.Button(rHelp, Lang.Get (Lang.tResetGame))){
						Estat = C_OPTIONS_RESET_CONFIRM;
						TweeenValueY(Shared.screenH, Shared.boxMarginTop, string.Empty, 0f);
					}
				
					// The audio buttons go one button height below the last menu button.
					rHelp.y += Shared.botH;
					Audio.DrawButtons(Shared.boxMargin + rHelp.y, Shared.boxW);
				GUI.EndGroup();
				
				// The close button is drawn outside the group, so its position is given in screen
				// coordinates.
				if (Audio.DrawClose(Shared.boxW, vTweeen.y)){
					BotoExit();
				}

				break;
			case C_OPTIONS_RESET_CONFIRM:
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWPlus * 0.5f, vTweeen.y, Shared.boxWPlus, Shared.boxHResetConfirm));
					UnityEngine.GUI.Box(new Rect (0f, 0f, Shared.boxWPlus, Shared.boxHResetConfirm), Lang.Get (Lang.tResetMessageConfirm));
					
					
					// Resets the saved data of Shared, Fases, the factory and audio, then shows
					// the confirmation tagged "C_OPTIONS_RESET_MESSAGE_OK", so TweeenComplete
					// slides it out three seconds after it lands. Language and achievement prefs
					// are then written and PlayerPrefs is saved.
					if (Audio.Button(new Rect(Shared.boxWPlus * 0.5f - Shared.botW * 0.5f, Shared.boxMargin * 2f + Shared.boxLine * 6f, Shared.botW, Shared.botH), Lang.Get (Lang.tConfirm))){
						Shared.ResetGame ();
						Fases.ResetGame ();
						factory.ResetGame ();
						Audio.SetPlayerPrefs ();
						Estat = C_OPTIONS_RESET_MESSAGE_OK;
						TweeenValueY(Shared.screenH, Shared.boxMarginTop, "C_OPTIONS_RESET_MESSAGE_OK", 0f);
	
						Lang.SetPlayerPrefs();
						Achs.SetPlayerPrefs();
						PlayerPrefs.Save();
					}
					
					if (Audio.Button(new Rect(Shared.boxWPlus * 0.5f - Shared.botW * 0.5f, Shared.boxMargin * 2f + Shared.boxLine * 6f + Shared.botDifH, Shared.botW, Shared.botH), Lang.Get (Lang.tCancel))){
						BotoExit();
					}
					
				GUI.EndGroup();
				
				if (Audio.DrawClose(Shared.boxWPlus, vTweeen.y)){
					BotoExit();
				}
				break;
			case C_OPTIONS_RESET_MESSAGE_OK:
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWHalf, vTweeen.y, Shared.boxW, Shared.boxHLines2));
					UnityEngine.GUI.Box(new Rect (0f, 0f, Shared.boxW, Shared.boxHLines2), string.Empty);
					
					rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.botW, Shared.botDifH * 2f);
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tResetMessageOk),
						"menu"
					);
				GUI.EndGroup();
				break;
			case C_CREDITS:
				// The outer group clips the credits to the box, and the inner group, placed at
				// creditsY, scrolls its labels upward.
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWCredits * 0.5f, vTweeen.y, Shared.boxWCredits, Shared.boxHLanguages));
					UnityEngine.GUI.Box(new Rect(0f, 0f, Shared.boxWCredits, Shared.boxHLanguages), string.Empty);
					
					GUI.BeginGroup(new Rect(0f, creditsY, Shared.boxWCredits, cAltCredits));
	
					rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits - Shared.boxMargin * 2f, Shared.botDifH);

					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCreditsTitle),
						"creditsMain"
					);
					
					// Each section adds Shared.boxInlineBig before its heading and Shared.boxLine
					// before the following line.
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCreditsMain),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					GUI.Label(
						rHelp,
						"Pau Serra",
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCreditsStudents),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					GUI.Label(
						rHelp,
						"Jordi Camps",
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlinePlus;
					
					GUI.Label(
						rHelp,
						"Nil Ferrer",
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCreditsMusic),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					 
					GUI.Label(
						rHelp,
						"Sonora",
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlinePlus;
					
					GUI.Label(
						rHelp,
						"sonora.example",
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						String.Format(Lang.Get (Lang.tCreditsTranslator), "Portuguese"),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					GUI.Label(
						rHelp,
						"Laia Puig",
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						String.Format(Lang.Get (Lang.tCreditsTranslator), "Français"),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					GUI.Label(
						rHelp,
						"Claire Dubois:",
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						String.Format(Lang.Get (Lang.tCreditsTranslator), "Deutsch"),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					GUI.Label(
						rHelp,
						"Anna Keller",
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCreditsCollaboration),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					GUI.Label(
						rHelp,
						"Emaid",
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlinePlus;
					
					GUI.Label(
						rHelp,
						"Escola Municipal d'Art",
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					GUI.Label(
						rHelp,
						"i Disseny de Vilanova i la Geltrú",
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxLine;
					
					GUI.Label(
						rHelp,
						"www.vilanova.cat/emaid",
						"creditsTxt"
					);
					
					GUI.EndGroup();
				GUI.EndGroup();
					
				// The close button is offset 6 units down from the panel top.
				if (Audio.DrawClose(Shared.boxWCredits, vTweeen.y + 6)){
					BotoExit();
				}
				break;
			case C_STATS:
				// Each line shows a named counter from Stats. Lines prefixed with "  -" break down
				// the total on the line above them.
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWStats * 0.5f, vTweeen.y, Shared.boxWStats, Shared.boxHStats));
					UnityEngine.GUI.Box(new Rect(0f, 0f, Shared.boxWStats, Shared.boxHStats), string.Empty);
					
					rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWStats - Shared.boxMargin * 2f, Shared.botDifH);
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStats),
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatShots) + ": " + Stats.GetStatInt("Shot"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatDistanceTraveled) + ": " + Stats.GetStatFloatOneDecimal("Distance"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatBounces) + ": " + Stats.GetStatInt("Bounces"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatInHole) + ": " + Stats.GetStatInt("Gua"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatTeleports) + ": " + Stats.GetStatInt("Teletransport"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatTotalDeads) + ": " + Stats.GetStatInt("Die"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						"  -" + Lang.Get (Lang.tStatFallOutDeads) + ": " + Stats.GetStatInt("DieFall"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						"  -" + Lang.Get (Lang.tStatFireDeads) + ": " + Stats.GetStatInt("DieFire"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						"  -" + Lang.Get (Lang.tStatLaserDeads) + ": " + Stats.GetStatInt("DieBolt"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatButtonPressed) + ": " + Stats.GetStatInt("ButtonPressed"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get(Lang.tStatBooster) + ": " + Stats.GetStatInt("Booster"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get(Lang.tStatMushrooms) + ": " + Stats.GetStatInt("Bolet"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatTotalGames) + ": " + Stats.GetStatInt("Partida"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						"  -" + Lang.Get (Lang.tStatGamesFromMenu) + ": " + Stats.GetStatInt("PartidaStartFromMenu"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						"  -" + Lang.Get (Lang.tStatGamesFromNextFase) + ": " + Stats.GetStatInt("PartidaNextFase"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						"  -" + Lang.Get (Lang.tStatGamesReloaded) + ": " + Stats.GetStatInt("PartidaReload"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatItemsPurchased) + ": " + Stats.GetStatInt("Buy"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatItemsSelected) + ": " + Stats.GetStatInt("SkinSelection"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatSecondChanceClicks) + ": " + Stats.GetStatInt("SecondChance"),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineSmall;
					
					// This value comes from Fase.GetPlusTotals instead of Stats.
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tStatSecondChanceFound) + ": " + Fase.GetPlusTotals(),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					if (Audio.Button(new Rect(Shared.boxWStats * 0.5f - Shared.botW * 0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get (Lang.tContinue))){
						BotoExit();
					}
				GUI.EndGroup();
				break;
			case C_FINISHED:
				// Finished message; Continue restarts the camera intro and returns to the menu.
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWCreditsHalf, vTweeen.y, Shared.boxWCredits, Shared.boxHFinished));
					UnityEngine.GUI.Box(new Rect(0f, 0f, Shared.boxWCredits, Shared.boxHFinished), string.Empty);
					
					rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits - Shared.boxMargin * 2f, Shared.botDifH);
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tFinishedPart1),
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tFinishedPart2),
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tFinishedPart3),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxInlineBig + Shared.boxLine;
					
					if (Audio.Button(new Rect(Shared.boxWCreditsHalf - Shared.botW * 0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get (Lang.tContinue))){
						camScript.Inici();
						BotoExit();
					}
				GUI.EndGroup();
				
				// A 240-unit icon centred on the screen, with its top 40 units above the bottom of
				// the box.
				GUI.DrawTexture(new Rect(Shared.screenWhalf - 120f, vTweeen.y + Shared.boxHFinished - 40f, 240f, 240f), txIcoSimple);
				break;
			case C_COMPLETED:
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWCreditsHalf, vTweeen.y, Shared.boxWCredits, Shared.boxHCompleted));
					UnityEngine.GUI.Box(new Rect(0f, 0f, Shared.boxWCredits, Shared.boxHCompleted), string.Empty);
					
					rHelp = new Rect(Shared.boxMargin * 0.5f, Shared.boxMargin, Shared.boxWCredits - Shared.boxMargin, Shared.botDifH);
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCompletedPart1),
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCompletedPart2),
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCompletedPart3),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxInlineBig + Shared.boxLine;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tCompletedPart4),
						"creditsTxt"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					if (Audio.Button(new Rect(Shared.boxWCreditsHalf - Shared.botW * 0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get (Lang.tContinue))){
						camScript.Inici();
						BotoExit();
					}
				GUI.EndGroup();
				
				GUI.DrawTexture(new Rect(Shared.screenWhalf - 120f, vTweeen.y + Shared.boxHCompleted - 40f, 240f, 240f), txIcoSimple);
				break;
			case C_ANDROID_FREE_NORMAL:
			case C_ANDROID_FREE_LEVELS:
				// The free panel is 40 units wider than the credits width; its left edge stays
				// put, so the extra width extends to the right.
				fHelp = 40f;
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWCreditsHalf, vTweeen.y, Shared.boxWCredits + fHelp, Shared.boxHFree));
					UnityEngine.GUI.Box(new Rect(0f, 0f, Shared.boxWCredits + fHelp, Shared.boxHFree), string.Empty);
					
					rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits - Shared.boxMargin * 2f + fHelp, Shared.botDifH);
					
					if (Audio.Button(new Rect(Shared.boxWCreditsHalf - Shared.botW * 0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get (Lang.tUpgradeFull))){
						Shared.BuyFull();
					}
					
					rHelp.y += Shared.botDifH;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tFreeWhy) + Lang.Get (Lang.tListBreak) + 
						String.Format(Lang.Get (Lang.tFreePart1), Shared.numLevelsFree ) + Lang.Get (Lang.tListBreak) + 
						Lang.Get (Lang.tRemoveAds) + Lang.Get (Lang.tListBreak) + 
						Lang.Get (Lang.tUnlockFactoryItems) + Lang.Get (Lang.tListBreak2) + Lang.Get (Lang.tUnlockFactoryItems2),
						"statsTxt"
						
					);
					
					// Leaves room for the five-part list above it, plus a margin.
					rHelp.y += Shared.boxLine * 5f + Shared.boxLineMargin;
					
					GUI.Label(
						rHelp,
						Lang.Get (Lang.tFreePart2),
						"statsTxt"
					);
					
					rHelp.y += Shared.boxInlineMedium;
					
					if (Audio.Button(new Rect(Shared.boxWCreditsHalf - Shared.botW * 0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get (Lang.tRate5Stars))){
						Shared.LinkAndroidFree();
					}

					rHelp.y += Shared.boxInlineBig;

					GUI.Label(
						rHelp,
						Lang.Get(Lang.tFreePart3),
						"creditsMain"
					);
					
					rHelp.y += Shared.boxInlineBig;
					
					if (Audio.Button(new Rect(Shared.boxWCreditsHalf - Shared.botW * 0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get (Lang.tContinue))){
						// In the _LEVELS variant the camera plays and the menu opens directly; in
						// the _NORMAL variant the intro runs and BotoExit is called.
						GoToHomeOrLevels(C_ANDROID_FREE_LEVELS);
					}
				GUI.EndGroup();
				
				GUI.DrawTexture(new Rect(20f, vTweeen.y + 50f, 140f, 140f), txIcoCanicaFree);
				GUI.DrawTexture(new Rect(40f, vTweeen.y + 200f, 100f, 100f), txFletxaDown);
				GUI.DrawTexture(new Rect(20f, vTweeen.y + 310f, 140f, 140f), txIcoCanica);
				GUI.DrawTexture(new Rect(Shared.screenWhalf + Shared.boxWCredits * 0.5f - 80f, vTweeen.y + Shared.boxHFree - 180f, 220f, 220f), txUnlock);
				break;
			case C_ANDROID_FULL_NORMAL:
			case C_ANDROID_FULL_LEVELS:
				// The panel is drawn only while the hide flag is unset and the load counter equals
				// its limit; otherwise the first OnGUI pass leaves this state through
				// GoToHomeOrLevels.
				if (Shared.GetInt(cFlagHideRate, Shared.FALSE) == Shared.FALSE){
					if (numCountTimesToRate >= cNumCountTimesToRate){
						GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWCreditsHalf, vTweeen.y, Shared.boxWCredits, Shared.boxHNormal));
							UnityEngine.GUI.Box(new Rect(0f, 0f, Shared.boxWCredits, Shared.boxHNormal), string.Empty);
							
							rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits - Shared.boxMargin * 2f, Shared.botDifH);
							
							GUI.Label(
								rHelp,
								Lang.Get (Lang.tFullPart1),
								"creditsMain"
							);
							
							rHelp.y += Shared.boxInlineBig;
							
							GUI.Label(
								rHelp,
								Lang.Get (Lang.tFullPart2),
								"creditsTxt"
							);
							
							rHelp.y += Shared.boxInlineBig;
					
							if (Audio.Button(new Rect(Shared.boxWCreditsHalf - Shared.botW * 0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get (Lang.tRate5Stars))){
								// Shared.versionInit 0 or 1 picks the link to open; the hide flag
								// is set either way, so the next OnGUI pass takes the else branch
								// below and leaves the panel.
								switch (Shared.versionInit){
									case 0:
										Shared.LinkAndroidFree();
										break;
										
									case 1:
										Shared.LinkAndroidFull();
										break;
								}
								Shared.SetInt(cFlagHideRate, Shared.TRUE);
							}
							
							rHelp.y += Shared.botDifH;
							
							GUI.Label(
								rHelp,
								Lang.Get (Lang.tFullPart3),
								"creditsMain"
							);
							
							rHelp.y += Shared.boxInlineBig;
							
							GUI.Label(
								rHelp,
								Lang.Get (Lang.tFullPart4),
								"creditsTxt"
							);
							
							rHelp.y += Shared.boxInlineMedium;
							
							// Leaves the panel and sets the hide flag, so the rate panel never
							// appears again.
							if (Audio.Button(new Rect(Shared.boxWCreditsHalf - Shared.botWPlus * 0.5f, rHelp.y, Shared.botWPlus, Shared.botH), Lang.Get (Lang.tDontAskAnymore))){
								GoToHomeOrLevels(C_ANDROID_FULL_LEVELS);
								Shared.SetInt(cFlagHideRate, Shared.TRUE);
							}
							
							rHelp.y += Shared.botDifH;
							
							if (Audio.Button(new Rect(Shared.boxWCreditsHalf - Shared.botW * 0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get (Lang.tContinue))){
								GoToHomeOrLevels(C_ANDROID_FULL_LEVELS);
							}
						GUI.EndGroup();
						
						GUI.DrawTexture(new Rect(Shared.screenWhalf + Shared.boxWCredits * 0.5f - 112f, vTweeen.y + Shared.boxHNormal - 210f, 240f, 240f), txIcoSimple);
					} else {
						GoToHomeOrLevels(C_ANDROID_FULL_LEVELS);
					}
				} else {
					GoToHomeOrLevels(C_ANDROID_FULL_LEVELS);
				}
				break;
			case C_LANGUAGES:
				// Each language button stores its code, relabels the UI if the language changed
				// and closes the panel; Italiano is drawn only as an inactive label.
				GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWHalf, vTweeen.y, Shared.boxW, Shared.boxHLanguages));
					UnityEngine.GUI.Box(new Rect (0f, 0f, Shared.boxW, Shared.boxHLanguages), string.Empty);
					rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.botW, Shared.botH);
					
					if (Audio.Button(rHelp, "English")){
						SetLangBotoIdioma("en");
						BotoExit();
					}
					rHelp.y += Shared.botDifH;
					
					if (Audio.Button(rHelp, "Español")){
						SetLangBotoIdioma("es");
						BotoExit();
					}
					rHelp.y += Shared.botDifH;
					
					if (Audio.Button(rHelp, "Català")){
						SetLangBotoIdioma("ca");
						BotoExit();
					}
					rHelp.y += Shared.botDifH;
					
					if (Audio.Button(rHelp, "Deutsch")){
						SetLangBotoIdioma("de");
						BotoExit();
					}
					rHelp.y += Shared.botDifH;
					
					if (Audio.Button(rHelp, "Français")){
						SetLangBotoIdioma("fr");
						BotoExit();
					}
					rHelp.y += Shared.botDifH;
					
					if (Audio.Button(rHelp, "Portuguese")){
						SetLangBotoIdioma("pt");
						BotoExit();
					}
					rHelp.y += Shared.botDifH;
					
					GUI.Label(
						rHelp,
						"Italiano",
						"botoInactive"
					);
				GUI.EndGroup();
				
				if (Audio.DrawClose(Shared.boxW + 10, vTweeen.y + 6)){
					BotoExit();
				}
				break;
			case C_ACHIEVEMENTS:
				// Achs draws the list at the tweened y, and the social posts include the completed
				// and total achievement counts.
				Achs.Draw (vTweeen.y);
				
				if (Audio.DrawClose(Shared.screenW - 100f, vTweeen.y + 6f)){
					BotoExit();
				}
				
				rHelp = new Rect(Shared.boxMargin, Shared.screenH - Shared.boxMargin - Shared.botSocial, Shared.botSocial, Shared.botSocial);
				if (Shared.flagFacebook){
					if (Audio.ButtonNoTxt(rHelp, "botoFacebook")){
						sHelp = String.Format(Lang.Get(Lang.tSocialAchievements), Achievement.TotalCompleted, Achievement.Total);
						Shared.PostSocial("facebook", sHelp, "http://www.marbles-studio.example/img/icoCanicaFree.png");
					}
					rHelp.x += Shared.botSocial + Shared.boxMargin;
				}
				if (Shared.flagTwitter){
					if (Audio.ButtonNoTxt(rHelp, "botoTwitter")){
						sHelp = String.Format(Lang.Get(Lang.tSocialAchievements), Achievement.TotalCompleted, Achievement.Total);
						Shared.PostSocial("twitter", sHelp, string.Empty);
					}
				}
			break;
		}
		
		// Drawn after the panel, so toasts and alerts appear on top of it.
		Toast.OnGuii();
		Alerts.OnGuii ();
		
		if (Shared.flagTest){
			if (!Shared.flagTestClean){
				rHelp = new Rect(Shared.screenW - 100f, Shared.screenH - 30f, 100f, 30f);
				
				UnityEngine.GUI.Box(
					rHelp,
					string.Empty
				);
				rHelp.y -= 2f;
				rHelp.x += 10f;
				// Debug field that accepts at most two characters, holding the toast state used by
				// the keys in Update.
				strEstatToast = UnityEngine.GUI.TextField(
					rHelp,
					strEstatToast,
					2,
					"arialBlack"
				);
			}
		}
		
		if (estat == C_FACTORY){
			factory.DrawEnd();
		}
	}
	
	/// <summary>
	/// Compares the current state with the given _LEVELS value. On a match, the menu opens directly
	/// with the camera playing; otherwise the intro runs and BotoExit returns to the normal state.
	/// </summary>
	void GoToHomeOrLevels(uint _estatLevelsToCompare){
		if (Estat == _estatLevelsToCompare){
			camScript.Play();
			Estat = C_NORMAL;
			FoscOut(0.5f);
			FlagActiu3D = true;
		} else {
			camScript.Inici();
			BotoExit();
		}
	}
	
	/// <summary>
	/// Plays the window sound, then tweens only the y component.
	/// </summary>
	void TweeenValueY(float ini, float fi, string crida, float delay){
		Audio.PlayOneShot(Audio.window);
		TweeenValue(new Vector3(0f, ini, 0f), new Vector3(0f, fi, 0f), crida, delay);
	}

	/// <summary>
	/// A 0.5 s easeOutBack tween from ini to fi, sent to TweeenUpdate on each step. A non-empty
	/// crida is passed in a params table to TweeenComplete. Without a delay, vTweeen jumps to ini
	/// immediately, so the next OnGUI pass does not draw at the previous offset.
	/// </summary>
	void TweeenValue(Vector3 ini, Vector3 fi, string crida, float delay){
		Hashtable hashValoresAchievement = new Hashtable();
		hashValoresAchievement.Add("from", ini);
		hashValoresAchievement.Add("to", fi);
		hashValoresAchievement.Add("time", 0.5f);
		if (delay > 0f){
			hashValoresAchievement.Add("delay", delay);
		}
		hashValoresAchievement.Add("easeType", iTween.EaseType.easeOutBack);
		hashValoresAchievement.Add("onupdate", "TweeenUpdate");
		if (crida != string.Empty){
			hashValoresAchievement.Add("oncomplete", "TweeenComplete");

			Hashtable hashValoresAchievement2 = new Hashtable();
			hashValoresAchievement2.Add("crida", crida.ToString());
			hashValoresAchievement.Add("oncompleteparams", hashValoresAchievement2);
		}
		iTween.ValueTo(gameObject, hashValoresAchievement);
		if (delay <= 0f){
			vTweeen = ini;
		}
	}

	public void TweeenUpdate(Vector3 value){
		vTweeen = value;
	}

	/// <summary>
	/// Chains the reset message: once it has slid in, it slides out after a three-second delay, and
	/// when that slide ends, BotoExit returns to the menu.
	/// </summary>
	public void TweeenComplete(object value){
		Hashtable valors = (Hashtable)value;
		switch ((string)valors["crida"]){
		case "C_CONNECTION_FACEBOOK_ERROR":
		case "C_OPTIONS_RESET_MESSAGE_OK":
			TweeenValue(new Vector3(0f, Shared.boxMarginTop, 0f), new Vector3(0f, Shared.screenW, 0f), "C_OPTIONS_RESET_MESSAGE_OK_OUT", 3f);
			break;
		case "C_OPTIONS_RESET_MESSAGE_OK_OUT":
			BotoExit();
			break;
		}
	}

	/// <summary>
	/// Records a wait length and the current fixed time for EstatCalc to compare against.
	/// </summary>
	void EstatWait(float sec){
		timeWait = sec;
		timeAct = Time.fixedTime;
	}
	
	/// <summary>
	/// Calls BotoExit on every call made after more than timeWait seconds of fixed time have passed
	/// since EstatWait.
	/// </summary>
	void EstatCalc(){
		if (Time.fixedTime - timeAct > timeWait) {
			BotoExit();
		}
	}
}
