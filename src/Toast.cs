/*
 * Runs one static modal overlay for a Unity game: the state id in estat picks which message box,
 * purchase panel, share dialog or progress animation is drawn. The public setter methods load the
 * textures their state needs and then assign Estat, whose setter restarts the timer, sets the fade
 * target and toggles flagInteraction. Updatee, when called each frame, eases the fade alpha, runs
 * the timed states and copies finished on-screen keyboard text into dialogMessage. OnGuii draws
 * the fade and the current state's widgets, and its button presses and DrawClose change Estat,
 * usually back to C_NORMAL. Init must run first, since it loads the skin and shared textures and
 * creates the keyboard that the dialog methods write to.
 */
using UnityEngine;

public class Toast : MonoBehaviour {
	/// <summary>
	/// Cleared by the Estat setter whenever an overlay state is entered, and set again only on
	/// return to C_NORMAL, so other code can read it to know whether the game below may take input.
	/// </summary>
	public static bool flagInteraction = true;
	
	/*
	 *	Constants
	*/
	private const float cTempsRestart = 8.0f;
	
	/// <summary>
	/// State ids stored in estat and switched on by Updatee, OnGuii and DrawClose. C_NORMAL draws
	/// only the fade, which eases towards zero. C_FACTORY_GENERAL_2 is reached only through the
	/// close control of C_FACTORY_GENERAL.
	/// </summary>
	private const uint C_NORMAL = 0;
	private const uint C_CONNECTION_ERROR = 1;
	private const uint C_GET_FULL = 2;
	private const uint C_UNLOCK_LEVELS = 3;
	private const uint C_NO_BILLING_POSSIBLE = 4;
	private const uint C_PURCHASE_FAILED = 5;
	private const uint C_BUY_CANICOINS = 6;
	private const uint C_FACTORY_GENERAL = 7;
	private const uint C_FACTORY_GENERAL_2 = 8;
	private const uint C_TWITTER_UPDATE_SENDED = 9;
	private const uint C_EXIT = 10;
	private const uint C_TWITTER_DIALOG = 11;
	private const uint C_PROCESSING = 12;
	private const uint C_TWITTER_DIALOG_IMAGE = 13;
	private const uint C_FACEBOOK_DIALOG_IMAGE = 14;
	private const uint C_QUIT_AND_RESTART_ERROR_BUY = 15;
	private const uint C_PURCHASE_CONFIRMATION = 16;
	
	/// <summary>
	/// Fade target: every state other than C_NORMAL eases the black overlay towards ALPHA_END.
	/// </summary>
	private const float ALPHA_END = 0.85f;
	private const float ALPHA_END_LOW = 0.5f;
	/// <summary>
	/// Processing animation layout and timing: each marble slot is 32 wide, slot centres sit 74
	/// apart, and the filled marble moves on after each 0.5 s.
	/// </summary>
	private const float cCanicaAmple = 32f;
	private const float cCanicaDist = 74f;
	private const float cTimeProcessing = 0.5f;
	
	// Flags
	private static bool flagInit = false;
	/// <summary>
	/// Text edited in the share dialogs; the dialog setters prefill it, Updatee replaces it with
	/// the finished keyboard text, and GetDialogMessage reads it back.
	/// </summary>
	private static string dialogMessage = "";
	
	// Input dialog
	private static int keyboardMaxChars = 100;
	/// <summary>
	/// Starts null and is created in Init, so the dialog setters and KeyboardOpen, which
	/// dereference it, need Init to have run first.
	/// </summary>
	private static TouchScreenKeyboard keyboard = null;
	/// <summary>
	/// When set, the dialogs draw an editable TextArea instead of a button that opens the keyboard,
	/// and Updatee stops copying finished keyboard text.
	/// </summary>
	private static bool flagKeyBoardInput = false;
	/// <summary>
	/// Replaces the current keyboard with a fresh ASCII one prefilled with dialogMessage, and
	/// records the length cap that Updatee applies once input is done; the dialogs pass 100 for
	/// Twitter and 300 for Facebook.
	/// </summary>
	private static void KeyboardOpen(int _maxChars) {
		
		keyboardMaxChars = _maxChars;
		// The old instance is deactivated before the new one opens; this dereference is one reason
		// keyboard must already exist.
		keyboard.active = false;
		keyboard = TouchScreenKeyboard.Open(dialogMessage, TouchScreenKeyboardType.ASCIICapable, false, false, false, true, "");
	}
	
	/*
	 *	Visual
	*/
	private static GUISkin guiSkin;
	/// <summary>
	/// Plain texture from Textures/black, stretched full screen under alpha for the dim overlay and
	/// reused for the thin divider lines between coin packs.
	/// </summary>
	private static Texture2D txFade;
	/// <summary>
	/// Apart from the marble, coin icon and unlock textures loaded in Init, these textures are
	/// loaded by the setter of the state that draws them, so they stay null until that state is
	/// first entered.
	/// </summary>
	private static Texture2D txEuro;
	private static Texture2D txBuyCaniCoins1;
	private static Texture2D txBuyCaniCoins2;
	private static Texture2D txBuyCaniCoins3;
	private static Texture2D txBuyCaniCoins4;
	private static Texture2D txBuyCaniCoins5;
	private static Texture2D txCanicaPle;
	private static Texture2D txCanicaBuit;
	private static Texture2D txIcoBuyCaniCoins;
	private static Texture2D txPlusCaniCoins;
	private static Texture2D txUnlock;
	private static Texture2D txIcoCanica;
	private static Texture2D txIcoCanicaFree;
	private static Texture2D txCaniquesDecoracionsGrid;
	private static Texture2D txFletxaDown;
	private static Texture2D txIcoTwitter;
	private static Texture2D txIcoFacebook;
	
	/// <summary>
	/// Current state id; write it through Estat so the timer, fade target and interaction flag
	/// change with it.
	/// </summary>
	private static uint estat;
	/// <summary>
	/// Seconds used by the timed states: counted up from 0 for the 2-second messages, and
	/// recomputed as the remaining countdown in C_QUIT_AND_RESTART_ERROR_BUY.
	/// </summary>
	private static float temps;
	private static float tempsInit;
	/// <summary>
	/// Current fade opacity, which Updatee eases towards alphaEnd.
	/// </summary>
	private static float alpha;
	private static float alphaEnd;
	/// <summary>
	/// Scratch values reused across OnGuii cases; rHelp also carries the row position into
	/// DrawLineBuyCaniCoins, which advances it.
	/// </summary>
	private static int i;
	private static Rect rHelp, rHelp2;
	private static float fHelp;
	private static string sHelp;
	/// <summary>
	/// Processing animation clock and the index of the filled marble; Processing resets both.
	/// </summary>
	private static float timeProcessing;
	private static int idCanicaProcessing;
	/// <summary>
	/// Factory that opened an image share dialog; it is told TextureCanicaMoveEnd when that dialog
	/// is continued or closed, and it is cleared on continue.
	/// </summary>
	private static Factory factory;
	
	/* 
	 *	Init 
	*/
	public static void Init() {
		// Setting C_NORMAL is a no-op when estat is already C_NORMAL, so alpha and alphaEnd are
		// also zeroed directly to drop any leftover fade.
		Estat = C_NORMAL;
		alpha = 0;
		alphaEnd = 0;
		
		// Assets and the keyboard are created once; later Init calls only reset the state above.
		if (!flagInit) {
			flagInit = true;
			guiSkin = Resources.Load("skCanicas") as GUISkin;
			txFade = Resources.Load("Textures/black") as Texture2D;
			txCanicaPle = Resources.Load("Textures/canicaPle") as Texture2D;
			txCanicaBuit = Resources.Load("Textures/canicaPle") as Texture2D;
			txIcoBuyCaniCoins = Resources.Load("Textures/Gui/icoBuyCaniCoins") as Texture2D;
			txUnlock = Resources.Load("Textures/Gui/Unlock") as Texture2D;
			
			// An inactive keyboard is created up front so the dialog setters can write
			// keyboard.text before any keyboard has been opened.
			keyboard = new TouchScreenKeyboard("", TouchScreenKeyboardType.ASCIICapable, false, false, false, false, "");
			TouchScreenKeyboard.hideInput = false;
			keyboard.active = false;
		}
	}
	
	/*
	 *	State 
	*/
	public static uint Estat {
		get {
			return estat;
		}
		set {
			// Only a real change acts: re-entering the current state keeps its timer running, so a
			// second ConnectionError within 2 s does not extend the message.
			if (estat != value) {
				estat = value;
				temps = 0.0f;
				// C_NORMAL fades out and unblocks input; every other state, whichever switch
				// branch it takes, fades to ALPHA_END and blocks input.
				if (estat == C_NORMAL) {
					alphaEnd = 0;
					flagInteraction = true;
				}
				else {
					switch (estat) {
					case C_FACTORY_GENERAL: 
						alphaEnd = ALPHA_END; 
						break;
					default: alphaEnd = ALPHA_END; break;
					}
					flagInteraction = false;				
				}
			}
		}
	}
	/*
	 *	Set Functions 
	*/
	// Exit Game
	public static void ExitGame() {Estat = C_EXIT;}
	// Normal
	public static void Normal() {Estat = C_NORMAL;}
	// Connection Error
	public static void ConnectionError() {Estat = C_CONNECTION_ERROR;}
	// Get full
	public static void GetFull() {
		// The icons for the C_GET_FULL panel are loaded before the state is set, so OnGuii can
		// draw them on its first pass.
		txIcoCanica = Resources.Load("Textures/Gui/icoCanica") as Texture2D;
		txIcoCanicaFree = Resources.Load("Textures/Gui/icoCanicaFree") as Texture2D;
		txFletxaDown = Resources.Load("Textures/Gui/fletxaSlideDown") as Texture2D;
		
		Estat = C_GET_FULL;
	}
	// Unlock levels
	public static void UnlockLevels() {
		// txPlusCaniCoins must be loaded here because the C_UNLOCK_LEVELS draw reads its width and
		// height.
		txPlusCaniCoins = Resources.Load("Textures/Missatges/plusCaniCoins") as Texture2D;
		Estat = C_UNLOCK_LEVELS;
	}
	// No Billing Possible
	public static void NoBillingPossible() {Estat = C_NO_BILLING_POSSIBLE;}
	// Purchase Failed
	public static void PurchaseFailed() {Estat = C_PURCHASE_FAILED;}
	// Purchase Confirmation
	public static void PurchaseConfirmation() {Estat = C_PURCHASE_CONFIRMATION;}
	// Buy Canicoins
	public static void BuyCaniCoins() {
		// The euro icon and the five pack images that DrawLineBuyCaniCoins draws for packs 1 to 5.
		txEuro = Resources.Load("Textures/Gui/Euro") as Texture2D;
		txBuyCaniCoins1 = Resources.Load("Textures/Gui/buyCaniCoins1") as Texture2D;
		txBuyCaniCoins2 = Resources.Load("Textures/Gui/buyCaniCoins2") as Texture2D;
		txBuyCaniCoins3 = Resources.Load("Textures/Gui/buyCaniCoins3") as Texture2D;
		txBuyCaniCoins4 = Resources.Load("Textures/Gui/buyCaniCoins4") as Texture2D;
		txBuyCaniCoins5 = Resources.Load("Textures/Gui/buyCaniCoins5") as Texture2D;
		
		Estat = C_BUY_CANICOINS;
	}
	// Factory General
	public static void FactoryGeneral() {
		txCaniquesDecoracionsGrid = Resources.Load("Textures/Missatges/CaniquesDecoracionsGrid") as Texture2D;
		Estat = C_FACTORY_GENERAL;
	}
	// Twiter update sended
	public static void TwitterUpdateSended() {
		Estat = C_TWITTER_UPDATE_SENDED;
		// Entering this confirmation also grants the share achievement through Achs.
		Achs.Achieve(Achs.cAchShare);
	}
	// Twitter dialog
	public static void TwitterDialog(string _message) {
		txIcoTwitter = Resources.Load("Textures/Gui/twitter") as Texture2D;
		dialogMessage = _message;
		// Updatee copies keyboard.text into dialogMessage whenever the keyboard reports done, so
		// the new message is written there too; otherwise an earlier finished keyboard's text
		// could replace it.
		keyboard.text = dialogMessage;
		Estat = C_TWITTER_DIALOG;
	}
	// Twitter dialog Image
	public static void TwitterDialogImage(Factory _factory, string _message) {
		// The factory is kept so the dialog can call TextureCanicaMoveEnd on it when it ends.
		factory = _factory;
		txIcoTwitter = Resources.Load("Textures/Gui/twitter") as Texture2D;
		dialogMessage = _message;
		keyboard.text = dialogMessage;
		Estat = C_TWITTER_DIALOG_IMAGE;
	}
	// Facebook dialog Image
	public static void FacebookDialogImage(Factory _factory, string _message) {
		factory = _factory;
		txIcoFacebook = Resources.Load("Textures/Gui/facebook") as Texture2D;
		dialogMessage = _message;
		keyboard.text = dialogMessage;
		Estat = C_FACEBOOK_DIALOG_IMAGE;
	}
	// Quit and restart error buy
	public static void QuitAndRestartErrorBuy() {
		// The countdown start is taken before the state change; Updatee derives the remaining
		// seconds from it each frame.
		tempsInit = Time.time;
		
		Estat = C_QUIT_AND_RESTART_ERROR_BUY;
	}
	// Processing
	public static void Processing() {
		txCanicaBuit = Resources.Load("Textures/canicaBuit") as Texture2D;
		txCanicaPle = Resources.Load("Textures/canicaPle") as Texture2D;
		Estat = C_PROCESSING;
		
		// These resets sit outside the Estat setter, so the animation restarts at the first slot
		// even when Processing is already the current state.
		timeProcessing = 0;
		idCanicaProcessing = 0;
	}
	/*
	 *	Twitter dialog message
	*/
	public static string GetDialogMessage() {return dialogMessage;}
	/* 
	 *	Bucle 	
	*/
	public static void Updatee() {
		// Each frame alpha moves 5*deltaTime of the remaining gap; at 60 fps that is about 0.083,
		// so going from 0 towards 0.85 gives about 0.07 after the first frame.
		alpha = Mathf.Lerp(alpha, alphaEnd, Time.deltaTime*5);
		
		switch (estat) {
		case C_CONNECTION_ERROR:
		case C_TWITTER_UPDATE_SENDED:
			// These two messages close themselves after 2 seconds of accumulated frame time,
			// through the setter so the fade and input flag follow.
			temps += Time.deltaTime;
			if (temps>=2.0f) Estat = C_NORMAL; 
			break;
		
		case C_QUIT_AND_RESTART_ERROR_BUY:
			// This is the time left from cTempsRestart (8 s), clamped at 0. For example, 3.4 s
			// after QuitAndRestartErrorBuy it is 4.6, which OnGuii shows as 4. At 0 the Continue
			// button becomes active.
			temps = cTempsRestart - (Time.time - tempsInit);
			if (temps<=0) temps = 0;
			break;
		}
		
		// Controlem final del input
		if (!flagKeyBoardInput && keyboard!=null && keyboard.done) {
			if (keyboard.text.Length > keyboardMaxChars) {
				dialogMessage = keyboard.text.Substring(0, keyboardMaxChars);
			} else {
				dialogMessage = keyboard.text;
			}
			keyboard.active = false;
		}
	}
	/// <summary>
	/// Draws the close control through Audio.DrawClose and, when that reports a press, picks the
	/// next state. The first factory page leads to the second, the image share dialogs end their
	/// factory's texture move first, and any other state returns to C_NORMAL.
	/// </summary>
	private static void DrawClose(float _boxW, float _top) {
		if (Audio.DrawClose(_boxW, _top)) {
			switch (estat) {
			case C_FACTORY_GENERAL: Estat = C_FACTORY_GENERAL_2; break;
			case C_TWITTER_DIALOG_IMAGE:
			case C_FACEBOOK_DIALOG_IMAGE:
				if (factory!=null) factory.TextureCanicaMoveEnd();
				Estat = C_NORMAL; break;
			default: Estat = C_NORMAL; break;
			}
		}
	}
	/* 
	 *	Draw 	
	*/
	public static void OnGuii() {
		// The black overlay is drawn first at the current alpha so each state's widgets sit on top
		// of it; GUI.color is then reset so those widgets draw opaque.
		GUI.skin = guiSkin;
		GUI.color = new Color(1, 1, 1, alpha);
		GUI.DrawTexture(new Rect(0, 0, Shared.screenW, Shared.screenH), txFade);
		GUI.color = Color.white;
		
		switch (estat) {
		
		case C_CONNECTION_ERROR:
			// No buttons here; Updatee closes this message after 2 seconds.
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHLines2));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHLines2), "");
			GUI.Label(new Rect(0, Shared.boxMargin, Shared.boxWCredits, Shared.boxHLines2), Lang.Get(Lang.tConnectionError), "menu");
			GUI.EndGroup();
		break;

		case C_GET_FULL:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHToastGetFull));
			// rHelp is the moving text cursor inside the group and rHelp2 a full-width title row
			// at the same height; each later block is placed by advancing rHelp.y.
			rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits-Shared.boxMargin*2, Shared.botDifH*2);
			rHelp2 = new Rect(0, rHelp.y, Shared.boxWCredits, Shared.botDifH*2);
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHToastGetFull), "");
			GUI.Label(rHelp2, Lang.Get(Lang.tToastGetFullTitle), "creditsMain");
			
			rHelp.y += Shared.boxInlineBig;
			GUI.Label(rHelp, Lang.Get(Lang.tToastGetFullPart1)+Lang.Get(Lang.tListBreak)+Lang.Get(Lang.tRemoveAds)+Lang.Get(Lang.tListBreak)+Lang.Get(Lang.tUnlockFactoryItems)+Lang.Get(Lang.tListBreak2)+Lang.Get(Lang.tUnlockFactoryItems2), "statsTxt");

			// The body text gets room for five lines plus a margin before the first button.
			rHelp.y += Shared.boxLine*5+Shared.boxLineMargin;
			if (Audio.ButtonToast(new Rect(Shared.boxWCreditsHalf-Shared.botW*0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get(Lang.tUpgradeFull))) {
				Shared.BuyFull();
			}

			rHelp.y += Shared.botDifH;
			if (Audio.ButtonToast(new Rect(Shared.boxWCreditsHalf-Shared.botW*0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get(Lang.tMaybeLater))) {
				Estat = C_NORMAL;
			}
			
			GUI.EndGroup();
			
			// These icons are drawn after EndGroup, so they use screen coordinates rather than the
			// box's own.
			GUI.DrawTexture(new Rect(20, 80, 140, 140), txIcoCanicaFree);
			GUI.DrawTexture(new Rect(40, 230, 100, 100), txFletxaDown);
			GUI.DrawTexture(new Rect(20, 340, 140, 140), txIcoCanica);
			GUI.DrawTexture(new Rect(Shared.screenWhalf-80, Shared.boxMarginTop+Shared.boxHToastGetFull-10, 160, 160), txUnlock);
			
			DrawClose(Shared.boxWCredits, Shared.boxMarginTop);
		break;
		
		case C_UNLOCK_LEVELS:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHToastUnlockLevels));
			rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits-Shared.boxMargin*2, Shared.botDifH*2);
			rHelp2 = new Rect(0, rHelp.y, Shared.boxWCredits, Shared.botDifH*2);
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHToastUnlockLevels), "");
			GUI.Label(rHelp2, Lang.Get(Lang.tToastUnlockLevelsTitle), "creditsMain");
			
			rHelp.y += Shared.boxInlineBig;
			GUI.Label(rHelp, Lang.Get(Lang.tToastUnlockLevelsPart1), "statsTxt");

			rHelp.y += Shared.boxLine*4+Shared.boxLineMargin;
			if (Audio.ButtonToast(new Rect(Shared.boxWCreditsHalf-Shared.botW*0.5f, rHelp.y, Shared.botW, Shared.botH), Lang.Get(Lang.tContinue))) {
				Estat = C_NORMAL;
			}

			rHelp.y += Shared.botDifH;
			GUI.Label(rHelp, Lang.Get(Lang.tToastUnlockLevelsPart2), "statsTxt");

			rHelp.y += Shared.boxLine*2+Shared.boxLineMargin;
			if (Audio.ButtonToast(new Rect(Shared.boxWCreditsHalf-Shared.botWPlus2*0.5f, rHelp.y, Shared.botWPlus2, Shared.botH), Lang.Get(Lang.tUnlockAllLevels))) {
				Shared.BuyUnlockAllLevels();
			}
			
			GUI.EndGroup();
			
			GUI.DrawTexture(new Rect(Shared.screenWhalf-Shared.boxWCredits*0.5f-100, 270, txPlusCaniCoins.width*0.8f, txPlusCaniCoins.height*0.8f), txPlusCaniCoins);
			GUI.DrawTexture(new Rect(Shared.screenWhalf+Shared.boxWCredits*0.5f-100, Shared.boxMarginTop+Shared.boxHToastUnlockLevels-100, 160, 160), txUnlock);
			
			DrawClose(Shared.boxWCredits, Shared.boxMarginTop);
		break;
		
		case C_NO_BILLING_POSSIBLE:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHLines2));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHLines2), "");
			GUI.Label(new Rect(0, Shared.boxMargin, Shared.boxWCredits, Shared.boxHLines2), Lang.Get(Lang.tNoBillingPossible), "menu");
			GUI.EndGroup();
			
			DrawClose(Shared.boxWCredits, Shared.boxMarginTop);
		break;
		
		case C_PURCHASE_FAILED:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHLines3));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHLines3), "");
			GUI.Label(new Rect(0, Shared.boxMargin, Shared.boxWCredits, Shared.boxHLines3), Lang.Get(Lang.tPurchaseFailed), "menu");
			GUI.EndGroup();
			
			DrawClose(Shared.boxWCredits, Shared.boxMarginTop);
		break;
		
		case C_BUY_CANICOINS:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTopMin, Shared.boxWCredits, Shared.boxHBuyCaniCoins));
			// Rows start 64 below the box top (12 plus 52). Each DrawLineBuyCaniCoins call draws
			// one pack at rHelp.y and moves rHelp.y down one row, so the five packs stack in
			// order.
			rHelp = new Rect(Shared.boxMargin, 12, Shared.boxWCredits-Shared.boxMargin*3, Shared.boxInlineBig);
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHBuyCaniCoins), "");
			GUI.Label(rHelp, Lang.Get(Lang.tBuyCaniCoinsTitle), "creditsMain");
			rHelp.y += 52;
			DrawLineBuyCaniCoins(1, txBuyCaniCoins1);
			DrawLineBuyCaniCoins(2, txBuyCaniCoins2);
			DrawLineBuyCaniCoins(3, txBuyCaniCoins3);
			DrawLineBuyCaniCoins(4, txBuyCaniCoins4);
			DrawLineBuyCaniCoins(5, txBuyCaniCoins5);
			GUI.EndGroup();
			
			DrawClose(Shared.boxHBuyCaniCoins, Shared.boxMarginTopMin);
		break;

		case C_FACTORY_GENERAL:
			rHelp = new Rect(Shared.screenWhalf-Shared.boxWFactory*0.5f, Shared.boxMarginTop, Shared.boxWFactory, Shared.boxHFactory);
			GUI.BeginGroup(rHelp);
			
			GUI.Box(new Rect(0, 0, Shared.boxWFactory, Shared.boxHFactory), "");
			GUI.Label(new Rect(0, Shared.boxMargin, Shared.boxWFactory, Shared.boxInlineBig), Lang.Get(Lang.tFactoryTitle), "creditsMain");
			GUI.Label(new Rect(Shared.boxMargin, Shared.boxMargin+Shared.boxInlineBig, Shared.boxWFactory-Shared.boxMargin, Shared.boxHFactory), Lang.Get(Lang.tFactoryGeneral), "statsTxt");
			
			GUI.EndGroup();
			// The coin icon is drawn outside the group, offset from the group's screen rect kept
			// in rHelp, so it overhangs the box's lower right corner.
			GUI.DrawTexture(new Rect(rHelp.x+Shared.boxWFactory-Shared.botWHalf+40, rHelp.y+Shared.boxHFactory-Shared.botWHalf*0.5f+27, Shared.botWHalf, Shared.botWHalf*0.5f), txIcoBuyCaniCoins);
			GUI.color = new Color(1, 1, 1, 1);
			
			DrawClose(Shared.boxWFactory, Shared.boxMarginTop);
		break;
		
		// Reached only from DrawClose on the first factory page; closing this page returns to
		// C_NORMAL.
		case C_FACTORY_GENERAL_2:
			rHelp = new Rect(Shared.screenWhalf-Shared.boxWFactory2*0.5f, Shared.boxMarginTop, Shared.boxWFactory2, Shared.boxHFactory2);
			GUI.BeginGroup(rHelp);
			
			GUI.Box(new Rect(0, 0, Shared.boxWFactory2, Shared.boxHFactory2), "");
			GUI.DrawTexture(new Rect(Shared.boxMargin, Shared.boxMargin, Shared.ampleCaniquesDecoracioGrid, Shared.ampleCaniquesDecoracioGrid), txCaniquesDecoracionsGrid);
			GUI.Label(new Rect(Shared.ampleCaniquesDecoracioGrid, Shared.boxMargin, Shared.boxWFactory, Shared.boxInlineBig), Lang.Get(Lang.tFactoryTitle2), "creditsMain");
			GUI.Label(new Rect(Shared.ampleCaniquesDecoracioGrid+Shared.boxMargin*2, Shared.boxMargin+Shared.boxInlineBig, Shared.boxWFactory-Shared.boxMargin, Shared.boxHFactory2), Lang.Get(Lang.tFactoryGeneral2), "statsTxt");
			
			GUI.EndGroup();
			GUI.color = new Color(1, 1, 1, 1);
			
			DrawClose(Shared.boxWFactory2, Shared.boxMarginTop);
		break;
		
		case C_TWITTER_UPDATE_SENDED:
			// No close control; Updatee returns this message to C_NORMAL after 2 seconds.
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCredits*0.5f, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHLines1));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHLines1), "");
			GUI.Label(new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits-Shared.boxMargin*2, Shared.boxHLines1), Lang.Get(Lang.tTwitterUpdateSended), "menu");
			GUI.EndGroup();
		break;
		
		case C_EXIT:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWHalf, Shared.boxMarginTop, Shared.boxW, Shared.boxHExitGame));
			GUI.Box(new Rect(0, 0, Shared.boxW, Shared.boxHExitGame), "");
			GUI.Label(new Rect(Shared.boxMargin, Shared.boxMargin, Shared.botW, Shared.botDifH*2), Lang.Get(Lang.tExitMessageConfirm), "menu");
			
			if (Audio.ButtonToast(new Rect(Shared.boxMargin, Shared.boxMargin*2+Shared.boxLine*2, Shared.botW, Shared.botH), Lang.Get(Lang.tExitGame))) {
				// Estat is reset as well because Application.Quit does not end play inside the
				// editor, which would otherwise leave this box open.
				Application.Quit();
				Estat = C_NORMAL;
			}
			if (Audio.ButtonToast(new Rect(Shared.boxMargin, Shared.boxMargin*2+Shared.boxLine*2+Shared.botDifH, Shared.botW, Shared.botH), Lang.Get(Lang.tContinue))) {
				Estat = C_NORMAL;
			}
	
			GUI.EndGroup();
			
			DrawClose(Shared.boxW, Shared.boxMarginTop);
		break;
		
		case C_TWITTER_DIALOG:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCredits*0.5f, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHTwitterDialog));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHTwitterDialog), "");
			fHelp = Shared.boxLine*4+10;
			rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits-Shared.boxMargin*2, fHelp);
			// The message area is either edited in place or, as a button, opens the on-screen
			// keyboard capped at 100 characters; Updatee later writes the finished text back.
			if (flagKeyBoardInput) {
				dialogMessage = GUI.TextArea(rHelp, dialogMessage, 100, "textArea");			
			} else if (GUI.Button(rHelp, dialogMessage, "textArea")) {
				KeyboardOpen(100);
			}                    
			
			if (Audio.ButtonToast(new Rect(Shared.boxWCredits*0.5f-Shared.botW*0.5f, Shared.boxMargin*2 +fHelp, Shared.botW, Shared.botH), Lang.Get(Lang.tContinue))) {
				// The processing animation replaces this dialog, then posting starts, so a
				// connection error it reports is not hidden by the animation.
				Processing();
				Shared.TwitterPostAfterDialog(dialogMessage);
			}
	
			GUI.EndGroup();
			
			DrawClose(Shared.boxWCredits, Shared.boxMarginTop);
			
			// The round Twitter icon is drawn last and outside the group, so it sticks out past
			// the box's top left corner.
			fHelp = Shared.botRodo;
			GUI.DrawTexture(new Rect(Shared.screenWhalf-Shared.boxWCredits*0.5f-fHelp*0.65f, Shared.boxMarginTop-fHelp*0.5f, fHelp, fHelp), txIcoTwitter);
		break;
		
		case C_PROCESSING:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWHalf, Shared.boxMarginTop, Shared.boxW, Shared.boxHLines3));
			GUI.Box(new Rect(0, 0, Shared.boxW, Shared.boxHLines3), "");
			GUI.Label(new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxW-Shared.boxMargin*2, Shared.boxLine), Lang.Get(Lang.tProcessing), "menu");
			// The first slot's left edge is boxWHalf-74-16, so the three 32-wide slots are centred
			// at boxWHalf-74, boxWHalf and boxWHalf+74.
			rHelp = new Rect(Shared.boxWHalf-cCanicaDist-cCanicaAmple*0.5f, Shared.boxMargin+Shared.boxLine+Shared.boxMargin, cCanicaAmple, cCanicaAmple);
			for (i=0;i<3;i++) {
				GUI.DrawTexture(rHelp, txCanicaBuit);
				// Every slot shows the empty marble, and the slot matching idCanicaProcessing gets
				// the full marble drawn over it.
				if (i==idCanicaProcessing) GUI.DrawTexture(rHelp, txCanicaPle);
				rHelp.x += cCanicaDist;
			}
			// A step happens after more than 0.5 s of deltaTime summed here in the draw call. The
			// index runs 0, 1, 2, 3 and then wraps to 0; at 3 no slot matches, so all three show
			// empty for one step.
			timeProcessing += Time.deltaTime;
			if (timeProcessing>cTimeProcessing) {
				timeProcessing = 0;
				idCanicaProcessing++;
				if (idCanicaProcessing>3) idCanicaProcessing = 0;
			}
				
			GUI.EndGroup();
		break;
		
		case C_TWITTER_DIALOG_IMAGE:
			// The image share dialogs reuse the coin-shop box size and position, and place
			// Continue at the bottom of the box.
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTopMin, Shared.boxWCredits, Shared.boxHBuyCaniCoins));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHBuyCaniCoins), "");
			fHelp = Shared.boxLine*4+10;
			rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits-Shared.boxMargin*2, fHelp);
			if (flagKeyBoardInput) {
				dialogMessage = GUI.TextArea(rHelp, dialogMessage, 100, "textArea");			
			} else if (GUI.Button(rHelp, dialogMessage, "textArea")) {
				KeyboardOpen(100);
			}                    
			
			if (Audio.ButtonToast(new Rect(Shared.boxWCredits*0.5f-Shared.botW*0.5f, Shared.boxHBuyCaniCoins-Shared.boxMargin-Shared.botH, Shared.botW, Shared.botH), Lang.Get(Lang.tContinue))) {
				// Processing replaces the dialog first; then the factory's texture move ends and
				// the reference is dropped before the post starts. This path needs the factory
				// passed to TwitterDialogImage.
				Processing();
				factory.TextureCanicaMoveEnd();
				factory=null;
				Factory.TwitterPostAfterDialogImage(dialogMessage);
			}
	
			GUI.EndGroup();
			
			DrawClose(Shared.boxHBuyCaniCoins, Shared.boxMarginTopMin);
			
			fHelp = Shared.botRodo;
			GUI.DrawTexture(new Rect(Shared.screenWhalf-Shared.boxWCredits*0.5f-fHelp*0.65f, Shared.boxMarginTop-fHelp*0.5f, fHelp, fHelp), txIcoTwitter);
		break;
		
		case C_FACEBOOK_DIALOG_IMAGE:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTopMin, Shared.boxWCredits, Shared.boxHBuyCaniCoins));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHBuyCaniCoins), "");
			fHelp = Shared.boxLine*4+10;
			rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits-Shared.boxMargin*2, fHelp);
			// The Facebook dialog allows 300 characters, against 100 for Twitter.
			if (flagKeyBoardInput) {
				dialogMessage = GUI.TextArea(rHelp, dialogMessage, 300, "textArea");			
			} else if (GUI.Button(rHelp, dialogMessage, "textArea")) {
				KeyboardOpen(300);
			}                    
			
			if (Audio.ButtonToast(new Rect(Shared.boxWCredits*0.5f-Shared.botW*0.5f, Shared.boxHBuyCaniCoins-Shared.boxMargin-Shared.botH, Shared.botW, Shared.botH), Lang.Get(Lang.tContinue))) {
				// Unlike the Twitter image dialog, no Processing state is entered here, so this
				// state stays set until other code changes Estat.
				factory.TextureCanicaMoveEnd();
				factory=null;
				Factory.FacebookPostAfterDialogImage(dialogMessage);
			}
	
			GUI.EndGroup();
			
			DrawClose(Shared.boxHBuyCaniCoins, Shared.boxMarginTopMin);
			
			fHelp = Shared.botRodo;
			GUI.DrawTexture(new Rect(Shared.screenWhalf-Shared.boxWCredits*0.5f-fHelp*0.65f, Shared.boxMarginTop-fHelp*0.5f, fHelp, fHelp), txIcoFacebook);
		break;
		
		case C_QUIT_AND_RESTART_ERROR_BUY:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHQuitRestartErrorBuy));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHQuitRestartErrorBuy), "");
			GUI.Label(new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits-Shared.boxMargin*2, Shared.boxLine*4), Lang.Get(Lang.tQuitAndRestartErrorBuy), "menu");
			GUI.color = new Color(0.5f, 0.9f, 1f);
			// Whole seconds left, from the countdown Updatee keeps in temps.
			GUI.Label(new Rect(Shared.boxMargin, Shared.boxHQuitRestartErrorBuy-Shared.boxMargin-Shared.botH, 96, Shared.botH), Mathf.Floor(temps)+"", "potencia");
			GUI.color = Color.white;
			rHelp = new Rect(Shared.boxWCredits*0.5f-Shared.botW*0.5f, Shared.boxMargin*3 +Shared.boxLine*5, Shared.botW, Shared.botH);
			// Continue becomes a real button only once the countdown reaches 0; before that it is
			// drawn as an inactive label.
			if (temps<=0) {
				if (Audio.ButtonToast(rHelp, Lang.Get(Lang.tContinue))) {
					Estat = C_NORMAL;
				}
			} else {
				GUI.Label(rHelp, Lang.Get(Lang.tContinue), "botoInactive");
			}
			GUI.EndGroup();
			
			DrawClose(Shared.boxWCredits, Shared.boxMarginTop);
		break;
		
		case C_PURCHASE_CONFIRMATION:
			GUI.BeginGroup(new Rect(Shared.screenWhalf-Shared.boxWCreditsHalf, Shared.boxMarginTop, Shared.boxWCredits, Shared.boxHLines5));
			GUI.Box(new Rect(0, 0, Shared.boxWCredits, Shared.boxHLines5), "");
			GUI.Label(new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxWCredits-Shared.boxMargin*2, Shared.boxHLines5), Lang.Get(Lang.tPurchaseConfirmation), "menu");
			// Plain acknowledgement: both Continue and the close control return to C_NORMAL.
			rHelp = new Rect(Shared.boxWCredits*0.5f-Shared.botW*0.5f, Shared.boxMargin*2 +Shared.boxLine*2, Shared.botW, Shared.botH);
			if (Audio.ButtonToast(rHelp, Lang.Get(Lang.tContinue))) {
				Estat = C_NORMAL;
			}
			GUI.EndGroup();
			
			DrawClose(Shared.boxWCredits, Shared.boxMarginTop);
		break;
		}
		
	}
	/*
	 *	Other functions
	*/
	private static void DrawLineBuyCaniCoins(uint _idPack, Texture2D _tx) {
		// Reads and advances the shared rHelp cursor, so it must be called inside the coin-shop
		// group after rHelp is set; the black texture doubles as a 2-pixel divider above each row.
		GUI.DrawTexture(new Rect(rHelp.x, rHelp.y-5, Shared.boxWCredits-Shared.boxMargin*2, 2), txFade);
		GUI.DrawTexture(new Rect(rHelp.x, rHelp.y, Shared.botRodo, Shared.botRodo), _tx);
		// The label is the pack name from Shared for this pack id, then a new line with the coin
		// count and the localized coin word in brackets.
		GUI.Label(new Rect(rHelp.x+Shared.botRodo+10, rHelp.y+8, Shared.boxWCredits-Shared.boxMargin*3-Shared.botRodo, Shared.boxInlineBig), Shared.RelacioIdPackNomPack(_idPack)+"\n("+Shared.RelacioIdPackCaniCoins(_idPack)+" "+Lang.Get(Lang.tCaniCoins)+")", "statsTxt");
		
		rHelp2 = new Rect(Shared.boxWCredits-Shared.boxMargin-Shared.botWHalf, rHelp.y+30, Shared.botWHalf, Shared.botH);
		// The price button sits at the row's right edge, 30 below its top; pressing it hands the
		// pack id to Shared.BuyCaniCoins.
		if (Audio.ButtonToastPetit(rHelp2, Shared.RelacioIdPackPreuReal(_idPack))) {
			Shared.BuyCaniCoins(_idPack);
		}
		GUI.DrawTexture(new Rect(rHelp2.x+130, rHelp2.y+14, cCanicaAmple, cCanicaAmple), txEuro);
		// Each row is boxInlineBig plus boxInlineMedium plus 14 high, which is the step between
		// successive packs.
		rHelp.y += Shared.boxInlineBig+Shared.boxInlineMedium+14;
	}
}
