using UnityEngine;

/// <summary>
/// Shared state and helpers of every scene: saved data, versions and flags, the layout of the
/// virtual GUI screen, purchases, CaniCoins, social links and logging. Flags are saved as the ints
/// TRUE and FALSE.
/// </summary>
public class Shared
{
	public const int TRUE = 1;
	public const int FALSE = 0;

	// <VERSIONS>
	/// <summary>
	/// The build's version: 0 free, 1 full. version starts from it and goes one up once the full
	/// upgrade is bought, so versions 2 and 3 are the free and full of another store.
	/// </summary>
	public const int versionInit = 0;
	public static int version = versionInit;
	public const int numLevelsFree = 20;

	public const bool flagTest = false;
	public const bool flagTestClean = false;
	public const bool flagTestAchievements = false;
	public const bool flagBanners = false;
	public const bool flagFacebook = false;
	public const bool flagTwitter = true;

	public const uint C_MANDO = 1;
	public static uint inputControl = 0;

	// Marble states
	public const uint C_CANICA_STILL = 0;
	public const uint C_CANICA_MOVING = 1;
	public const uint C_CANICA_GUA = 2;

	public static int FlagUnlockAllLevelsBought = FALSE;
	private static int caniCoinsBought = 0;

	private const string cFullBought = "fullBought";
	private const string cUnlockAllLevelsBought = "unlockAllLevelsBought";
	private const string cCaniCoinsBought = "caniCoinsBought";

	private static MenuController menuController;
	private static Game game;

	// <LAYOUT> Virtual GUI screen; SetMatrix scales it to the real one.
	public const float screenW = 1024;
	public const float screenH = 768;
	public const float screenWhalf = screenW * 0.5f;
	public const float screenHhalf = screenH * 0.5f;
	public const float menuMarginTop = 120;

	// Boxes
	public const float boxMargin = 20;
	public const float boxMarginTop = 120;
	public const float boxMarginTopMin = 40;
	public const float boxW = 457;
	public const float boxWHalf = boxW * 0.5f;
	public const float boxWPlus = 560;
	public const float boxWStats = 560;
	public const float boxWCredits = 640;
	public const float boxWCreditsHalf = boxWCredits * 0.5f;
	public const float boxWFactory = 600;
	public const float boxWFactory2 = 860;
	public const float boxLine = 32;
	public const float boxLineMargin = 10;
	public const float boxInlineSmall = 26;
	public const float boxInlinePlus = 36;
	public const float boxInlineMedium = 40;
	public const float boxInlineBig = 52;
	public const float boxHLines1 = boxMargin * 2 + boxLine;
	public const float boxHLines2 = boxMargin * 2 + boxLine * 2;
	public const float boxHLines3 = boxMargin * 2 + boxLine * 3;
	public const float boxHLines5 = boxMargin * 2 + boxLine * 5;
	public const float boxHOptions = 460;
	public const float boxHLanguages = 600;
	public const float boxHResetConfirm = 400;
	public const float boxHStats = 702;
	public const float boxHFinished = 300;
	public const float boxHCompleted = 350;
	public const float boxHFree = 500;
	public const float boxHNormal = 460;
	public const float boxHExitGame = 264;
	public const float boxHToastGetFull = 410;
	public const float boxHToastUnlockLevels = 450;
	public const float boxHQuitRestartErrorBuy = 310;
	public const float boxHTwitterDialog = 270;
	public const float boxHBuyCaniCoins = 600;
	public const float boxHFactory = 300;
	public const float boxHFactory2 = 360;

	// Buttons
	public const float botW = 400;
	public const float botWHalf = botW * 0.5f;
	public const float botWPlus = 460;
	public const float botWPlus2 = 480;
	public const float botH = 64;
	public const float botDifH = botH + 12;
	public const float botRodo = 96;
	public const float botRodoHalf = botRodo * 0.5f;
	public const float botRodo2 = 72;
	public const float botSocial = 80;
	public const float botBuyCaniCoins = 120;

	// Grids: cells a distance apart, pages gridMargin apart
	public const float gridCellW = 180;
	public const float gridCellH = 180;
	public const float gridMarginInter = 16;
	public const float gridCellDistX = gridCellW + gridMarginInter;
	public const float gridCellDistY = gridCellH + gridMarginInter;
	public const float gridMargin = 40;
	public const int gridLevelCols = 4;
	public const int gridLevelRows = 3;
	public const float gridLevelFoliW = (gridLevelCols - 1) * gridCellDistX + gridCellW;
	public const float gridLevelMarginTop = 110;
	public const int gridFactoryCols = 2;
	public const int gridFactoryRows = 3;

	// Summary, messages, toasts and marbles
	public const float summaryW = 560;
	public const float summaryWHalf = summaryW * 0.5f;
	public const float summaryH = 300;
	public const float summaryMargin = 20;
	public const float canicaW = 44;
	public const float canicaWHalf = canicaW * 0.5f;
	public const float canicaX = 40;
	public const float difCanicas = 49;
	public const float missatgeW = 600;
	public const float missatgeWHalf = missatgeW * 0.5f;
	public const float mToastW = 400;
	public const float mToastInterruptorBox = 96;
	public const float mToastInterruptorMargin = 10;
	public const float mToastInterruptorW = mToastInterruptorBox - mToastInterruptorMargin * 2;
	public const float handWidth = 128;
	public const float ampleCaniquesDecoracioGrid = 256;

	//==============================================================================
	public static int GetInt(string _key) {return PlayerPrefs.GetInt(_key);}
	public static int GetInt(string _key, int _default) {return PlayerPrefs.GetInt(_key, _default);}
	public static void SetInt(string _key, int _value) {PlayerPrefs.SetInt(_key, _value);}
	public static string GetString(string _key, string _default) {return PlayerPrefs.GetString(_key, _default);}
	public static void SetString(string _key, string _value) {PlayerPrefs.SetString(_key, _value);}

	//==============================================================================
	/// <summary>
	/// Reads what was bought: the full upgrade, the unlock of all levels and the CaniCoins.
	/// </summary>
	public static void Init()
	{
		version = versionInit;
		if (GetInt(cFullBought, FALSE) == TRUE)
			version = versionInit + 1;
		FlagUnlockAllLevelsBought = GetInt(cUnlockAllLevelsBought, FALSE);
		caniCoinsBought = GetInt(cCaniCoinsBought, 0);
	}

	/// <summary>
	/// Erases every saved value and writes back only the purchases; the caller writes back the
	/// language, the achievements and the audio switches.
	/// </summary>
	public static void ResetGame()
	{
		PlayerPrefs.DeleteAll();
		if (version != versionInit)
			SetInt(cFullBought, TRUE);
		SetInt(cUnlockAllLevelsBought, FlagUnlockAllLevelsBought);
		SetInt(cCaniCoinsBought, caniCoinsBought);
	}

	public static void ImInMenu(MenuController _menuController)
	{
		menuController = _menuController;
	}

	public static void ImInGame(Game _game)
	{
		game = _game;
	}

	//==============================================================================
	// GUI
	/// <summary>Scales the virtual screen to the real one.</summary>
	public static void SetMatrix()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / screenW, Screen.height / screenH, 1));
	}

	public static void CleanMatrix()
	{
		GUI.matrix = Matrix4x4.identity;
	}

	/// <summary>
	/// A pixel point of the screen scaled to the virtual screen; y still counts from the bottom.
	/// </summary>
	public static Vector2 RuleOfThree2(Vector3 _pos)
	{
		return new Vector2(_pos.x * screenW / Screen.width, _pos.y * screenH / Screen.height);
	}

	/// <summary>
	/// The virtual GUI point where a square of side 2 * _offset is drawn centred on the world
	/// position.
	/// </summary>
	public static Vector2 WorldToScreenPoint(Camera _cam, Vector3 _pos, float _offset)
	{
		Vector2 v = RuleOfThree2(_cam.WorldToScreenPoint(_pos));
		return new Vector2(v.x - _offset, screenH - v.y - _offset);
	}

	/// <summary>One line height a line of the text, plus a margin above and below.</summary>
	public static float GetParagraphHeight(string _txt, float _lineHeight, float _margin)
	{
		return _txt.Split('\n').Length * _lineHeight + _margin * 2;
	}

	/// <summary>The height of a message box: its picture and its text, with their margins.</summary>
	public static float GetMissatgeHeight(Texture2D _tx, string _txt)
	{
		float h = boxLineMargin;
		if (_tx != null)
			h += _tx.height + boxLineMargin;
		if (_txt != null)
			h += GetParagraphHeight(_txt, boxLine, boxLineMargin);
		return h;
	}

	public static Color ColorToFloat(float _r, float _g, float _b)
	{
		return new Color(ColorToFloat(_r), ColorToFloat(_g), ColorToFloat(_b), 1);
	}

	public static float ColorToFloat(float _x)
	{
		return _x / 255f;
	}

	/// <summary>
	/// A new texture of _w x _h with the pixels resampled: mode 1 blends the four nearest pixels,
	/// any other takes the nearest one.
	/// </summary>
	public static Texture2D resizeTexture(Texture2D _tx, int _w, int _h, int _mode)
	{
		Texture2D tx = new Texture2D(_w, _h, TextureFormat.RGB24, false);
		Color[] pixels = new Color[_w * _h];
		for (int y = 0; y < _h; y++)
		{
			for (int x = 0; x < _w; x++)
			{
				float u = (x + 0.5f) / _w;
				float v = (y + 0.5f) / _h;
				if (_mode == 1)
					pixels[y * _w + x] = _tx.GetPixelBilinear(u, v);
				else
					pixels[y * _w + x] = _tx.GetPixel((int)(u * _tx.width), (int)(v * _tx.height));
			}
		}
		tx.SetPixels(pixels);
		tx.Apply();
		return tx;
	}

	/// <summary>Debug lines, shown only in the test build.</summary>
	public static void Log(string _txt)
	{
		if (flagTest)
			Debug.Log(_txt);
	}

	public static void LogError(string _txt)
	{
		Debug.LogError(_txt);
	}

	//==============================================================================
	// PURCHASES
	/// <summary>
	/// Asks the store to buy a product. Without billing, or unpaid, the matching toast opens and
	/// false comes back; a paid product is confirmed and gives the purchase achievement.
	/// </summary>
	private static bool Buy(string _product)
	{
		if (!Billing.Supported)
		{
			Toast.NoBillingPossible();
			return false;
		}
		if (!Billing.Purchase(_product))
		{
			Toast.PurchaseFailed();
			return false;
		}
		Toast.PurchaseConfirmation();
		Achs.Achieve(Achs.cAchPurchase);
		return true;
	}

	public static void BuyFull()
	{
		if (Buy("full"))
		{
			version = versionInit + 1;
			SetInt(cFullBought, TRUE);
			PlayerPrefs.Save();
		}
	}

	public static void BuyUnlockAllLevels()
	{
		if (Buy("unlock_all_levels"))
		{
			FlagUnlockAllLevelsBought = TRUE;
			SetInt(cUnlockAllLevelsBought, TRUE);
			Fases.SetAlertsUnlockTrue();
			PlayerPrefs.Save();
		}
	}

	public static void BuyCaniCoins(uint _idPack)
	{
		if (Buy("canicoins_pack" + _idPack))
			AddCaniCoinsBought(RelacioIdPackCaniCoins(_idPack));
	}

	/// <summary>The test build's free pack.</summary>
	public static void BuyCaniCoinsTest()
	{
		AddCaniCoinsBought(RelacioIdPackCaniCoins(1));
	}

	private static void AddCaniCoinsBought(int _caniCoins)
	{
		caniCoinsBought += _caniCoins;
		SetInt(cCaniCoinsBought, caniCoinsBought);
		PlayerPrefs.Save();
	}

	//==============================================================================
	// CANICOINS
	/// <summary>The marbles won in the levels, plus the CaniCoins bought, less what the factory spent.</summary>
	public static int GetCaniCoinsTotal()
	{
		return Fase.GetCanicasTotals() + caniCoinsBought - Skin.GetCanicasBuyTotal();
	}

	public static bool EnoughCaniCoinsToBuy(int _price)
	{
		return GetCaniCoinsTotal() >= _price;
	}

	/// <summary>
	/// True when the item is affordable. The caller then marks it bought, which adds its price to
	/// what the factory spent.
	/// </summary>
	public static bool BuyItemFactory(int _price)
	{
		return EnoughCaniCoinsToBuy(_price);
	}

	public static string RelacioIdPackNomPack(uint _idPack)
	{
		return Lang.Get(Lang.tPack1 + _idPack - 1);
	}

	public static int RelacioIdPackCaniCoins(uint _idPack)
	{
		switch (_idPack)
		{
		case 1: return 100;
		case 2: return 250;
		case 3: return 600;
		case 4: return 1500;
		default: return 5000;
		}
	}

	public static string RelacioIdPackPreuReal(uint _idPack)
	{
		switch (_idPack)
		{
		case 1: return "0,99";
		case 2: return "1,99";
		case 3: return "3,99";
		case 4: return "7,99";
		default: return "19,99";
		}
	}

	//==============================================================================
	// SOCIAL AND LINKS
	public static void PostSocial(string _platform, string _message, string _image)
	{
		switch (_platform)
		{
		case "twitter":
			Toast.TwitterDialog(_message);
			break;
		}
	}

	/// <summary>
	/// Without a connection the error toast shows; connected but not logged in, the login dialog
	/// opens for the menu; logged in, the text is posted.
	/// </summary>
	public static void TwitterPostAfterDialog(string _message)
	{
		if (IsConnection())
		{
			if (TwitterAndroid.isLoggedIn())
			{
				TwitterAndroid.postUpdate(TwitterSubstring(_message));
			}
			else
			{
				EventEscoltador.pantallaOnFaElLogin = "menu";
				TwitterAndroid.showLoginDialog();
			}
		}
		else
		{
			Toast.ConnectionError();
		}
	}

	/// <summary>The message cut to fit Lang.cTweetMax with the hash tag after it.</summary>
	public static string TwitterSubstring(string _message)
	{
		int max = Lang.cTweetMax - Lang.cTwitterHashTag.Length - 1;
		if (_message.Length > max)
			_message = _message.Substring(0, max);
		return _message + " " + Lang.cTwitterHashTag;
	}

	public static bool IsConnection()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public static void LinkFacebook() {Application.OpenURL(Lang.cWeb);}
	public static void LinkAndroidFree() {Application.OpenURL(Lang.cWebGooglePlay);}
	public static void LinkAndroidFull() {Application.OpenURL(Lang.cWebCanicaGame);}

	/// <summary>Where an interstitial ad would show; no ad network in this build.</summary>
	public static void ChartBoost(string _where)
	{
		Log("CHARTBOOST: " + _where);
	}
}
