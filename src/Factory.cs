/*
 * Runs the marble customisation screen. It keeps five static catalogues of purchasable items
 * (skins, shapes, insides, dusts and trails), lets the player spin a preview marble by dragging
 * it, and draws a sliding IMGUI panel with category buttons, item grids and toasts. Constructor
 * builds the catalogues once, and Start finds the scene objects, marks the free defaults as owned
 * and rebuilds the preview from the ids saved through Shared. Picking an item runs BotoSkin, then
 * either a toast or SkinSelect, then the matching Assign method, which swaps the preview's child
 * objects and saves the id. Menu switches wait for an iTween value tween to complete, and sharing
 * captures the marble into a JPEG byte array that the Twitter call reads later. Init, Updatee,
 * Draw and DrawEnd are public and are not called from this class.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class Factory : MonoBehaviour
{
	/// <summary>
	/// Static references are shared by every Factory instance; Start overwrites them with objects
	/// found in the current scene.
	/// </summary>
	private static MenuController menuController;

	private static Camera camMenu;
	/// <summary>
	/// Camera rig that flies in on Init and back out on Exit; cam is its Camera component and
	/// renders the preview marble.
	/// </summary>
	private static GameObject camGo;
	private static Camera cam;
	private static Camera camFons;
	/// <summary>
	/// camGoPos is the rig's resting position read in Start. camGoPosHide is the same point 2 units
	/// higher; together with camGoRotHide's -20 degree pitch it gives the off-screen pose the rig
	/// starts in and returns to.
	/// </summary>
	private static Vector3 camGoPos;
	private static Vector3 camGoPosHide;
	private static Vector3 camGoRot = new Vector3(0,0,0);
	private static Vector3 camGoRotHide = new Vector3(-20,0,0);

	/// <summary>
	/// Spawn points captured in Start so that replacement shape, inside and dust instances appear
	/// where the scene originals stood.
	/// </summary>
	private static Vector3 canicaPos;
	private static Vector3 canicaDustPos;

	/// <summary>
	/// canica is the parent the player rotates; canicaShape and canicaInside are re-instantiated
	/// children of it, while canicaDust and canicaTrail are stand-alone objects replaced on every
	/// change.
	/// </summary>
	private static GameObject canica;
	private static GameObject canicaShape;
	private static GameObject canicaInside;
	private static GameObject canicaDust;
	private static GameObject canicaTrail;
	/// <summary>
	/// Prefab for the trail preview holder, loaded from Resources; AssignTrail clones it and then
	/// borrows only a material from the selected trail prefab.
	/// </summary>
	private static GameObject trailRes;
	private static Vector3 canicaTrailPos;
	private static Quaternion canicaTrailRot;
	/// <summary>
	/// Start overwrites this with the scene shape's euler angles.
	/// </summary>
	private static Vector3 canicaShapeRotInit = new Vector3(0,0,0);

	private static GameObject explo;

	/// <summary>
	/// Effect prefab spawned at the marble by SkinSelect on every successful selection.
	/// </summary>
	private static GameObject contactShock;

	private static GUISkin guiSkin;
	private static Texture2D ok;
	private static Texture2D candau;
	private static Texture2D canicaPle;
	private static Texture2D hand;
	private static Texture2D txIcoBuyCaniCoins;
	//Textures Acabat Cub
	private static Texture2D textureCanica;
	/// <summary>
	/// Current and target rectangle and alpha of the captured marble image; Updatee eases each
	/// current value toward its target and DrawEnd paints the image.
	/// </summary>
	private static Vector2 textureCanicaPos;
	private static Vector2 textureCanicaPosEnd;
	private static Vector2 textureCanicaAmple;
	private static Vector2 textureCanicaAmpleEnd;
	private static float textureCanicaAlpha = 0;
	private static float textureCanicaAlphaEnd = 0;
	/// <summary>
	/// JPEG bytes of the last capture, written by PostCanica and read by EnviaImatgeTwitter, so a
	/// post sends whichever capture finished most recently.
	/// </summary>
	private static byte[] bytes;

	/// <summary>
	/// Alpha of the hand hint over the marble; Init sets the target to 1 and the first press in
	/// Updatee sets it to 0.
	/// </summary>
	private static float handAlpha = 0;
	private static float handAlphaEnd = 1;

	/// <summary>
	/// flagActiu gates the action of nearly every button in Draw, DrawToast and the helpers, so
	/// clicks are ignored while a menu tween is running.
	/// </summary>
	private static bool flagActiu = true;
	private static bool flagInit = false;
	private static bool flagRotate = false;
	/// <summary>
	/// estat is "main", one of the five category keys, or C_POST_CANICA during a capture.
	/// estatFutur holds the state to enter once the slide-out tween ends, and estatAnt saves estat
	/// across a capture.
	/// </summary>
	private static string estat = "main";
	private static string estatFutur = "main";
	/// <summary>
	/// Which toast is showing, as one of the C_T_ codes below; 0 means none.
	/// </summary>
	private static uint estatToast = 0;
	private static string estatAnt = "nothing";
	private UnityEngine.Color colInterrogant;

	//TOTEM
	public const string C_SKIN = "skin";
	/// <summary>
	/// These category keys double as estat values, as Skin type tags and as arIcos keys, so they
	/// must stay distinct from "main" and from C_POST_CANICA.
	/// </summary>
	public const string C_SHAPE = "shape";
	public const string C_INSIDE = "inside";
	public const string C_DUST = "dust";
	public const string C_TRAIL = "trail";
	private const string C_POST_CANICA = "post_canica";

	/// <summary>
	/// Toast codes stored in estatToast. Draw maps codes 4 to 8 to the "assigned" messages, 1 to
	/// the purchase confirmation, 9 to the not-enough-coins message and 2 to the full-version
	/// offer.
	/// </summary>
	private const uint C_T_NOTHING = 0;
	private const uint C_T_SELECT_ITEM = 1;
	private const uint C_T_BUY_FULL = 2;
	private const uint C_T_BUY_CANICOINS = 3;
	private const uint C_T_CONFIRM_SKIN = 4;
	private const uint C_T_CONFIRM_SHAPE = 5;
	private const uint C_T_CONFIRM_INSIDE = 6;
	private const uint C_T_CONFIRM_DUST = 7;
	private const uint C_T_CONFIRM_TRAIL = 8;
	private const uint C_T_NOT_ENOUGH_CANICOINS = 9;

	/// <summary>
	/// Action codes passed to DrawToast to pick which button, if any, sits under the toast text.
	/// </summary>
	private const uint C_T_A_NOTHING = 0;
	private const uint C_T_A_SELECT_ITEM = 1;
	private const uint C_T_A_BUY_FULL = 2;
	private const uint C_T_A_BUY_CANICOINS = 3;

	//Estats altres
	private static string platform = "facebook";

	/// <summary>
	/// canicaMult scales drag distance into spin speed, and canicaFriccio sets how fast the spin
	/// decays in Updatee.
	/// </summary>
	private const float canicaMult = 2f;
	private const float canicaFriccio = 0.7f;
	private const float trailLongPorc = 0.50f;
	private const float toastFriccioSlerp = 4f;

	/// <summary>
	/// Loop index and current item used by DrawListSkins while it walks the grid.
	/// </summary>
	private static int i;
	private static Skin sk;

	//DICCIONARIS
	public static Dictionary<string,Skin> arSkins;//los skins son el material de la esfera
	/// <summary>
	/// Catalogues keyed by item id, one per category. The same id may appear in several catalogues
	/// (for example "sol", "diamond" or "stars"), but never twice in one, because Dictionary.Add
	/// throws on a duplicate key.
	/// </summary>
	public static Dictionary<string,Skin> arInsides;
	public static Dictionary<string,Skin> arShapes;
	public static Dictionary<string,Skin> arDusts;
	public static Dictionary<string,Skin> arTrails;
	/// <summary>
	/// Item last clicked in a grid; the purchase toast, AchievementBuy and AchievementSelected all
	/// read it.
	/// </summary>
	public static Skin skinSelected;

	/// <summary>
	/// The item currently applied to the preview in each category; null until Start or a Get method
	/// fills it.
	/// </summary>
	public static Skin skin = null;
	public static Skin shape = null;
	public static Skin inside = null;
	public static Skin dust = null;
	public static Skin trail = null;

	/// <summary>
	/// Scratch values shared by many methods, static ones included. Any method may overwrite them,
	/// so they hold nothing across calls or across a coroutine yield.
	/// </summary>
	private static int iHelp;
	private static float fHelp;
	private static float fHelp2;
	private static string sHelp;
	private static Vector3 vHelp;
	private static Quaternion qHelp;
	private GameObject goHelp;

	/// <summary>
	/// The panel's hidden x is two grid columns plus one round button to the left of zero, enough
	/// to push the whole panel off screen; menuPosShow is its resting place 8 pixels from the left
	/// edge.
	/// </summary>
	private static Vector3 menuPosHide = new Vector3(-Shared.gridCellDistX*2-Shared.botRodo,0,0);
	private static Vector3 menuPosShow = new Vector3(8,0,0);
	/// <summary>
	/// Toasts keep a fixed x of 440 and slide only in y, from -200 (above the screen) to 20.
	/// </summary>
	private static Vector3 toastPosHide = new Vector3(440,-200,0);
	private static Vector3 toastPosShow = new Vector3(440,20,0);
	/// <summary>
	/// vTweeen.x is the horizontal offset of the whole factory panel, fed by TweeenUpdate.
	/// vTweeenToast.y is the toast's current height.
	/// </summary>
	private static Vector3 vTweeen;
	private static Vector3 vTweeenToast;

	//ICONES
	private static Dictionary<string,object> dHelp;
	/// <summary>
	/// Category icon per category key, drawn on the main buttons; the keys must match the C_
	/// constants that BotoMain receives.
	/// </summary>
	private static Dictionary<string,Texture2D> arIcos;

	//INPUT
	private static Vector3 mousePositionAnt;
	/// <summary>
	/// Spin velocity in degrees per frame: x turns the marble around world up and y around world
	/// right.
	/// </summary>
	private static Vector3 canicaVect;

	private static GridGroup grid;
	private static Slide sli;
	/// <summary>
	/// Seconds since a category was opened; the back button pulses until this reaches
	/// timeBlinkStop.
	/// </summary>
	private static float timeBlink = 0;
	private const float timeBlinkStop = 3.2f;//3 segundos

	/// <summary>
	/// Reused rectangle for grid cells, labels and buttons; each user resets the fields it needs.
	/// </summary>
	private static Rect rHelp = new Rect(0,0,Shared.gridCellW,Shared.gridCellH);

	/// <summary>
	/// Builds the five catalogues the first time it runs; flagInit makes later calls do nothing, so
	/// the static dictionaries and the Skin objects in them live for the whole process. The Get
	/// methods index these dictionaries, so this must run before any of them. Each entry passes
	/// category, id, text key, price in coins and resource name to Skin, and some pass an extra
	/// true; what those values mean is handled inside Skin.
	/// </summary>
	public static void Constructor()
	{
		if(flagInit == false)
		{
			flagInit = true;

			arSkins = new Dictionary<string,Skin>();

			arSkins.Add("glass", new Skin(C_SKIN, "glass", Lang.tFacGlass, 0, "mtGlass"));
			arSkins.Add("glass_green", new Skin(C_SKIN, "glass_green", Lang.tFacGreenGlass, 8, "mtGlassGreen"));
			arSkins.Add("glass_blue", new Skin(C_SKIN, "glass_blue", Lang.tFacBlueGlass, 8, "mtGlassBlue"));
			arSkins.Add("glass_red", new Skin(C_SKIN, "glass_red", Lang.tFacRedGlass, 8, "mtGlassRed"));
			arSkins.Add("agate", new Skin(C_SKIN, "agate", Lang.tFacAgate, 10, "mtAgate", true));
			arSkins.Add("ceramic_blue_red", new Skin(C_SKIN, "ceramic_blue_red", Lang.tFacBlueRedCeramic, 10, "mtCeramicBlueRed"));
			arSkins.Add("ceramic_yellow_green", new Skin(C_SKIN, "ceramic_yellow_green", Lang.tFacCeramicYellowGreen, 10, "mtCeramicYellowGreen"));
			arSkins.Add("surreal_waves", new Skin(C_SKIN, "surreal_waves", Lang.tFacSurrealWaves, 15, "mtSurrealWaves"));
			arSkins.Add("oxblood", new Skin(C_SKIN, "oxblood", Lang.tFacOxBlood, 20, "mtOxBlood", true));
			arSkins.Add("ink_blue", new Skin(C_SKIN, "ink_blue", Lang.tFacBlueInk, 8, "mtInkBlue"));
			arSkins.Add("ink", new Skin(C_SKIN, "ink", Lang.tFacMixedInk, 10, "mtInk"));
			arSkins.Add("blue_streaks", new Skin(C_SKIN, "blue_streaks", Lang.tFacBlueStreaks, 20, "mtBlueStreaks"));
			arSkins.Add("bombolla", new Skin(C_SKIN, "bombolla", Lang.tFacSoapBubble, 75, "mtBombolla", true));
			arSkins.Add("color_blur", new Skin(C_SKIN, "color_blur", Lang.tFacColorBlur, 15, "mtColorBlur"));
			arSkins.Add("color_grid", new Skin(C_SKIN, "color_grid", Lang.tFacColorGrid, 18, "mtColorGrid"));
			arSkins.Add("beach_ball", new Skin(C_SKIN, "beach_ball", Lang.tFacBeachBall, 24, "mtBeachBall"));
			arSkins.Add("grass", new Skin(C_SKIN, "grass", Lang.tFacGrass, 12, "mtGrass"));
			arSkins.Add("sand", new Skin(C_SKIN, "sand", Lang.tFacSandWaves, 15, "mtSand"));
			arSkins.Add("desert", new Skin(C_SKIN, "desert", Lang.tFacDesert, 10, "mtDesert"));
			arSkins.Add("desert_hot", new Skin(C_SKIN, "desert_hot", Lang.tFacHotDesert, 12, "mtDesertHot"));
			arSkins.Add("flames", new Skin(C_SKIN, "flames", Lang.tFacFlames, 16, "mtFlames"));
			arSkins.Add("flames2", new Skin(C_SKIN, "flames2", Lang.tFacFlames2, 24, "mtFlames2"));
			arSkins.Add("barcelona_cab", new Skin(C_SKIN, "barcelona_cab", Lang.tFacBarcelonaCab, 20, "mtBarcelonaCab"));
			arSkins.Add("pirata", new Skin(C_SKIN, "pirata", Lang.tFacPirata, 15, "mtPirata"));
			arSkins.Add("militar", new Skin(C_SKIN, "militar", Lang.tFacMilitar, 15, "mtMilitar"));
			arSkins.Add("classic_tiles", new Skin(C_SKIN, "classic_tiles", Lang.tFacClassicTiles, 20, "mtClassicTiles"));
			arSkins.Add("rusc", new Skin(C_SKIN, "rusc", Lang.tFacHoneyComb, 20, "mtRusc", true));
			arSkins.Add("rock_scratch", new Skin(C_SKIN, "rock_scratch", Lang.tFacRockScratch, 30, "mtRockScratch", true));
			arSkins.Add("zebra", new Skin(C_SKIN, "zebra", Lang.tFacZebra, 40, "mtZebra", true));
			arSkins.Add("dragon_ball", new Skin(C_SKIN, "dragon_ball", Lang.tFacBallDragon, 100, "mtDragonBall"));
			arSkins.Add("venus", new Skin(C_SKIN, "venus", Lang.tFacVenus, 15, "mtVenus"));
			arSkins.Add("lluna", new Skin(C_SKIN, "lluna", Lang.tFacMoon, 30, "mtLluna"));
			arSkins.Add("terra_planeta", new Skin(C_SKIN, "terra_planeta", Lang.tFacEarth, 40, "mtTerra"));
			arSkins.Add("mart", new Skin(C_SKIN, "mart", Lang.tFacMars, 24, "mtMart"));
			arSkins.Add("jupiter", new Skin(C_SKIN, "jupiter", Lang.tFacJupiter, 50, "mtJupiter", true));
			arSkins.Add("saturn", new Skin(C_SKIN, "saturn", Lang.tFacSaturn, 40, "mtSaturn", true));
			arSkins.Add("ura", new Skin(C_SKIN, "ura", Lang.tFacUranus, 20, "mtUra"));
			arSkins.Add("neptu", new Skin(C_SKIN, "neptu", Lang.tFacNeptune, 20, "mtNeptu"));
			arSkins.Add("sol", new Skin(C_SKIN, "sol", Lang.tFacSun, 40, "mtSol", true));
			arSkins.Add("ganimedes", new Skin(C_SKIN, "ganimedes", Lang.tFacGanimedes, 15, "mtGanimedes"));
			arSkins.Add("io", new Skin(C_SKIN, "io", Lang.tFacIo, 15, "mtIo"));
			arSkins.Add("europa", new Skin(C_SKIN, "europa", Lang.tFacEuropa, 15, "mtEuropa"));
			arSkins.Add("calisto", new Skin(C_SKIN, "calisto", Lang.tFacCalisto, 15, "mtCalisto"));
			arSkins.Add("evil_planet", new Skin(C_SKIN, "evil_planet", Lang.tFacEvilPlanet, 30, "mtEvilPlanet"));
			arSkins.Add("metallic_fence", new Skin(C_SKIN, "metallic_fence", Lang.tFacMetallicFence, 35, "mtMetallicFence"));
			arSkins.Add("metallic_holes", new Skin(C_SKIN, "metallic_holes", Lang.tFacMetallicHoles, 40, "mtMetallicHoles"));
			arSkins.Add("modern_device", new Skin(C_SKIN, "modern_device", Lang.tFacModernDevice, 18, "mtModernDevice"));
			arSkins.Add("metallic_crossed", new Skin(C_SKIN, "metallic_crossed", Lang.tFacMetallicCrossed, 25, "mtMetallicCrossed", true));
			arSkins.Add("metallic_hexagonal", new Skin(C_SKIN, "metallic_hexagonal", Lang.tFacMetallicHexagonal, 40, "mtMetallicHexagonal", true));
			arSkins.Add("diamond", new Skin(C_SKIN, "diamond", Lang.tFacDiamond, 80, "mtDiamond", true));

			arInsides = new Dictionary<string,Skin>();

			arInsides.Add("nothing", new Skin(C_INSIDE, "nothing", Lang.tFacNothing, 0, "pfNothing"));
			arInsides.Add("streak", new Skin(C_INSIDE, "streak", Lang.tFacStreak, 0, "pfFulla"));
			arInsides.Add("streak2", new Skin(C_INSIDE, "streak2", Lang.tFacStreak2, 5, "pfFulla2"));
			arInsides.Add("streak_wide", new Skin(C_INSIDE, "streak_wide", Lang.tFacWideStreaks, 8, "pfStreaksWide"));
			arInsides.Add("streak_free", new Skin(C_INSIDE, "streak_free", Lang.tFacFreeStreak, 10, "pfStreaksFree"));
			arInsides.Add("streak_spiral", new Skin(C_INSIDE, "streak_spiral", Lang.tFacSpiralStreaks, 16, "pfStreaksSpiral"));
			arInsides.Add("crystal_bubbles", new Skin(C_INSIDE, "crystal_bubbles", Lang.tFacCrystalBubbles, 40, "pfCrystalBubbles", true));
			arInsides.Add("tris20", new Skin(C_INSIDE, "tris20", Lang.tFacTriangles20, 5, "pfTris20"));
			arInsides.Add("tris50", new Skin(C_INSIDE, "tris50", Lang.tFacTriangles50, 8, "pfTris50"));
			arInsides.Add("tris100", new Skin(C_INSIDE, "tris100", Lang.tFacTriangles100, 11, "pfTris100"));
			arInsides.Add("cubes10", new Skin(C_INSIDE, "cubes10", Lang.tFacRandomCubes10, 6, "pfCubes10"));
			arInsides.Add("cubes20", new Skin(C_INSIDE, "cubes20", Lang.tFacRandomCubes20, 9, "pfCubes20"));
			arInsides.Add("cubes40", new Skin(C_INSIDE, "cubes40", Lang.tFacRandomCubes40, 12, "pfCubes40"));
			arInsides.Add("sims", new Skin(C_INSIDE, "sims", Lang.tFacSimsJewel, 45, "pfSims", true));
			arInsides.Add("euro", new Skin(C_INSIDE, "euro", Lang.tFacEuro, 14, "pfEuro"));
			arInsides.Add("dollar", new Skin(C_INSIDE, "dollar", Lang.tFacDollar, 16, "pfDollar", true));
			arInsides.Add("yen", new Skin(C_INSIDE, "yen", Lang.tFacYuanYen, 18, "pfYen", true));
			arInsides.Add("si", new Skin(C_INSIDE, "si", Lang.tFacInvader, 28, "pfSi"));
			arInsides.Add("si_arms_up", new Skin(C_INSIDE, "si_arms_up", Lang.tFacInvadesArmsUp, 30, "pfSiArmsUp", true));
			arInsides.Add("si_jelly", new Skin(C_INSIDE, "si_jelly", Lang.tFacInvaderJelly, 34, "pfSiJelly", true));
			arInsides.Add("si_octopus", new Skin(C_INSIDE, "si_octopus", Lang.tFacInvaderOctopus, 34, "pfSiOctopus", true));
			arInsides.Add("dragon_ball_1", new Skin(C_INSIDE, "dragon_ball_1", Lang.tFacBallDragon1, 30, "pfDragonBall1"));
			arInsides.Add("dragon_ball_2", new Skin(C_INSIDE, "dragon_ball_2", Lang.tFacBallDragon2, 35, "pfDragonBall2"));
			arInsides.Add("dragon_ball_3", new Skin(C_INSIDE, "dragon_ball_3", Lang.tFacBallDragon3, 40, "pfDragonBall3"));
			arInsides.Add("dragon_ball_4", new Skin(C_INSIDE, "dragon_ball_4", Lang.tFacBallDragon4, 45, "pfDragonBall4", true));
			arInsides.Add("dragon_ball_5", new Skin(C_INSIDE, "dragon_ball_5", Lang.tFacBallDragon5, 50, "pfDragonBall5", true));
			arInsides.Add("dragon_ball_6", new Skin(C_INSIDE, "dragon_ball_6", Lang.tFacBallDragon6, 55, "pfDragonBall6", true));
			arInsides.Add("dragon_ball_7", new Skin(C_INSIDE, "dragon_ball_7", Lang.tFacBallDragon7, 60, "pfDragonBall7", true));
			arInsides.Add("dragon_ball_8", new Skin(C_INSIDE, "dragon_ball_8", Lang.tFacBallDragon8, 65, "pfDragonBall8", true));
			arInsides.Add("dragon_ball_9", new Skin(C_INSIDE, "dragon_ball_9", Lang.tFacBallDragon9, 70, "pfDragonBall9", true));
			arInsides.Add("dragon_ball_10", new Skin(C_INSIDE, "dragon_ball_10", Lang.tFacBallDragon10, 75, "pfDragonBall10", true));
			arInsides.Add("snow", new Skin(C_INSIDE, "snow", Lang.tFacSnow, 50, "pfSnow", true));
			arInsides.Add("sparks", new Skin(C_INSIDE, "sparks", Lang.tFacSparks, 35, "pfSparks"));
			arInsides.Add("stars", new Skin(C_INSIDE, "stars", Lang.tFacStars, 40, "pfStars"));
			arInsides.Add("sand_storm", new Skin(C_INSIDE, "sand_storm", Lang.tFacSandStorm, 75, "pfSandStorm"));
			arInsides.Add("sol", new Skin(C_INSIDE, "sol", Lang.tFacSun, 100, "pfSol", true));

			arShapes = new Dictionary<string,Skin>();

			arShapes.Add("sphere", new Skin(C_SHAPE, "sphere", Lang.tFacSphere, 0, "pfSphere"));
			arShapes.Add("spikes", new Skin(C_SHAPE, "spikes", Lang.tFacSpikes, 20, "pfSpikes"));
			arShapes.Add("spikes2", new Skin(C_SHAPE, "spikes2", Lang.tFacSpikes2, 30, "pfSpikes2"));
			arShapes.Add("spikes3", new Skin(C_SHAPE, "spikes3", Lang.tFacSpikes3, 40, "pfSpikes3"));
			arShapes.Add("golf", new Skin(C_SHAPE, "golf", Lang.tFacGolf, 20, "pfGolf"));
			arShapes.Add("meteor", new Skin(C_SHAPE, "meteor", Lang.tFacMeteor, 35, "pfMeteor"));
			arShapes.Add("diamond", new Skin(C_SHAPE, "diamond", Lang.tFacDiamond, 8, "pfDiamond"));
			arShapes.Add("diamond2", new Skin(C_SHAPE, "diamond2", Lang.tFacDiamond2, 10, "pfDiamond2"));
			arShapes.Add("diamond_raw", new Skin(C_SHAPE, "diamond_raw", Lang.tFacDiamondRaw, 8, "pfDiamondRaw"));
			arShapes.Add("diamond_polish", new Skin(C_SHAPE, "diamond_polish", Lang.tFacDiamondPolish, 12, "pfDiamondPolish"));
			arShapes.Add("diamond_polish2", new Skin(C_SHAPE, "diamond_polish2", Lang.tFacDiamondPolish2, 20, "pfDiamondPolish2"));
			arShapes.Add("dodecahedre", new Skin(C_SHAPE, "dodecahedre", Lang.tFacDodecahedre, 16, "pfDodecahedre", true));
			arShapes.Add("dodecahedre_spikes", new Skin(C_SHAPE, "dodecahedre_spikes", Lang.tFacDodecahedreSpikes, 30, "pfDodecahedreSpikes", true));
			arShapes.Add("star", new Skin(C_SHAPE, "star", Lang.tFacStar, 12, "pfStar"));
			arShapes.Add("star1", new Skin(C_SHAPE, "star1", Lang.tFacStar2, 16, "pfStar2"));
			arShapes.Add("star2", new Skin(C_SHAPE, "star2", Lang.tFacStar3, 20, "pfStar3"));
			arShapes.Add("star_cut", new Skin(C_SHAPE, "star_cut", Lang.tFacStarCut, 35, "pfStarCut"));
			arShapes.Add("fractal", new Skin(C_SHAPE, "fractal", Lang.tFacFractal, 16, "pfFractal"));
			arShapes.Add("fractal2", new Skin(C_SHAPE, "fractal2", Lang.tFacFractal2, 20, "pfFractal2"));
			arShapes.Add("penta", new Skin(C_SHAPE, "penta", Lang.tFacPenta, 16, "pfPenta", true));
			arShapes.Add("12_protuberances", new Skin(C_SHAPE, "12_protuberances", Lang.tFac12Protuberances, 35, "pf12Protuberances", true));
			arShapes.Add("chop", new Skin(C_SHAPE, "chop", Lang.tFacChop, 20, "pfChop"));
			arShapes.Add("chop_side", new Skin(C_SHAPE, "chop_side", Lang.tFacChopSide, 20, "pfChopSide"));
			arShapes.Add("chop_double", new Skin(C_SHAPE, "chop_double", Lang.tFacChopDouble, 30, "pfChopDouble"));
			arShapes.Add("teapot", new Skin(C_SHAPE, "teapot", Lang.tFacTeapot, 50, "pfTeapot", true));
			arShapes.Add("pacman", new Skin(C_SHAPE, "pacman", Lang.tFacPacman, 60, "pfPacman", true));
			arShapes.Add("skull", new Skin(C_SHAPE, "skull", Lang.tFacSkull, 75, "pfSkull", true));
			arShapes.Add("terra", new Skin(C_SHAPE, "terra", Lang.tFacEarth, 90, "pfTerra"));
			arShapes.Add("jupiter", new Skin(C_SHAPE, "jupiter", Lang.tFacJupiter, 100, "pfJupiter", true));
			arShapes.Add("saturn", new Skin(C_SHAPE, "saturn", Lang.tFacSaturn, 120, "pfSaturn", true));

			arDusts = new Dictionary<string, Skin>();

			arDusts.Add("nothing", new Skin(C_DUST, "nothing", Lang.tFacNothing, 0, "pfNothing"));
			arDusts.Add("default", new Skin(C_DUST, "default", Lang.tFacBasicDust, 0, "pfDefault"));
			arDusts.Add("fire", new Skin(C_DUST, "fire", Lang.tFacFire, 30, "pfFire"));
			arDusts.Add("fire2", new Skin(C_DUST, "fire2", Lang.tFacFire2, 35, "pfFire2"));
			arDusts.Add("pollution", new Skin(C_DUST, "pollution", Lang.tFacPollution, 60, "pfPollution", true));
			arDusts.Add("rings_green", new Skin(C_DUST, "rings_green", Lang.tFacRingsGreen, 40, "pfRingsGreen", true));
			arDusts.Add("donuts_laser", new Skin(C_DUST, "donuts_laser", Lang.tFacLaserDonuts, 40, "pfDonutsLaser", true));
			arDusts.Add("sparks", new Skin(C_DUST, "sparks", Lang.tFacSparks, 45, "pfSparks"));
			arDusts.Add("stars", new Skin(C_DUST, "stars", Lang.tFacStars, 50, "pfStars"));
			arDusts.Add("bombolles", new Skin(C_DUST, "bombolles", Lang.tFacSoapBubbles, 120, "pfBombolles", true));

			arTrails = new Dictionary<string,Skin>();

			arTrails.Add("nothing", new Skin(C_TRAIL, "nothing", Lang.tFacNothing, 0, "pfNothing"));
			arTrails.Add("default", new Skin(C_TRAIL, "default", Lang.tFacBasicTrail, 0, "pfDefault"));
			arTrails.Add("sides", new Skin(C_TRAIL, "sides", Lang.tFacSides, 25, "pfSides"));
			arTrails.Add("accordion", new Skin(C_TRAIL, "accordion", Lang.tFacAccordion, 25, "pfAccordion"));
			arTrails.Add("ghost", new Skin(C_TRAIL, "ghost", Lang.tFacGhost, 30, "pfGhost"));
			arTrails.Add("sword", new Skin(C_TRAIL, "sword", Lang.tFacSword, 35, "pfSword"));
			arTrails.Add("gas", new Skin(C_TRAIL, "gas", Lang.tFacGas, 30, "pfGas"));
			arTrails.Add("fire_ball", new Skin(C_TRAIL, "fire_ball", Lang.tFacFireBall, 35, "pfFireBall", true));
			arTrails.Add("halley", new Skin(C_TRAIL, "halley", Lang.tFacHalley, 45, "pfHalley", true));
			arTrails.Add("green_lantern", new Skin(C_TRAIL, "green_lantern", Lang.tFacLanternGreen, 50, "pfGreenLantern"));
			arTrails.Add("laser_purple", new Skin(C_TRAIL, "laser_purple", Lang.tFacPurpleLaser, 60, "pfLaserPurple"));
			arTrails.Add("rainbow", new Skin(C_TRAIL, "rainbow", Lang.tFacRainbow, 100, "pfRainbow"));
			arTrails.Add("manga", new Skin(C_TRAIL, "manga", Lang.tFacMangaActionLines, 70, "pfManga"));
			arTrails.Add("tron", new Skin(C_TRAIL, "tron", Lang.tFacTron, 120, "pfTron", true));
			arTrails.Add("tron_evil", new Skin(C_TRAIL, "tron_evil", Lang.tFacEvilTron, 130, "pfTronEvil", true));
			arTrails.Add("jamaica", new Skin(C_TRAIL, "jamaica", Lang.tFacRastafari, 90, "pfJamaica", true));
			arTrails.Add("catalunya", new Skin(C_TRAIL, "catalunya", Lang.tFacFourStripes, 80, "pfCatalunya", true));
		}
	}

	/// <summary>
	/// Wires the screen to the scene. Constructor runs first so the catalogues exist; the camera
	/// rig is then parked in its hidden pose so Init can fly it in.
	/// </summary>
	void Start()
	{
		Constructor();

		// The grid is laid out with Shared's factory column and row counts and cell size;
		// DrawListSkins sets its cell count for each category.
		grid = new GridGroup(false,0,Shared.gridFactoryCols,Shared.gridFactoryRows,Shared.gridCellW,Shared.gridCellH);
		sli = new Slide(false);

		menuController = GameObject.Find("MenuController").GetComponent<MenuController>();

		canica = GameObject.Find("canica");
		camGo = GameObject.Find("CameraCanica");
		cam = camGo.camera;
		camGoPos = camGo.transform.position;
		camGoPosHide = camGoPos;
		camGoPosHide.y += 2;
		camGo.transform.position = camGoPosHide;
		camGo.transform.eulerAngles = camGoRotHide;

		camMenu = GameObject.Find("CameraMenu").camera;
		camFons = GameObject.Find("CameraFons").camera;

		canicaShape = GameObject.Find(C_SHAPE);
		canicaShapeRotInit = canicaShape.transform.eulerAngles;
		canicaPos = canica.transform.position;

		canicaDust = GameObject.Find("canicaDust");
		canicaDustPos = canicaDust.transform.position;

		// The scene trail object is located only to read its position and rotation; AssignTrail
		// destroys it and clones trailRes in its place.
		canicaTrail = GameObject.Find("pfFactoryTrail");
		canicaTrailPos = canicaTrail.transform.position;
		canicaTrailRot = canicaTrail.transform.rotation;
		trailRes = Resources.Load("pfFactoryTrail") as GameObject;

		colInterrogant = new UnityEngine.Color(Shared.ColorToFloat(136),Shared.ColorToFloat(206),0,1);
		colInterrogant = new UnityEngine.Color(0.5333f,0.8078f,0,1);
		colInterrogant = new UnityEngine.Color(0.333333f,0.8f,0,1);

		explo = Resources.Load("pfExplo") as GameObject;
		contactShock = Resources.Load("pfContactShock") as GameObject;

		ok = Resources.Load("Textures/ok") as Texture2D;
		candau = Resources.Load("Textures/candau") as Texture2D;
		canicaPle = Resources.Load("Textures/canicaPle") as Texture2D;
		guiSkin = Resources.Load("skCanicas") as GUISkin;
		hand = Resources.Load("Textures/circleSelectHand") as Texture2D;
		txIcoBuyCaniCoins = Resources.Load("Textures/Gui/icoBuyCaniCoins") as Texture2D;

		// Icons load from "Textures/Gui/ico_" plus the category key, so a new category needs a
		// texture named to match.
		arIcos = new Dictionary<string, Texture2D>();
		string sPart = "Textures/Gui/ico_";
		arIcos.Add(C_SKIN, Resources.Load(sPart+C_SKIN) as Texture2D);
		arIcos.Add(C_SHAPE, Resources.Load(sPart+C_SHAPE) as Texture2D);
		arIcos.Add(C_INSIDE, Resources.Load(sPart+C_INSIDE) as Texture2D);
		arIcos.Add(C_TRAIL, Resources.Load(sPart+C_TRAIL) as Texture2D);
		arIcos.Add(C_DUST, Resources.Load(sPart+C_DUST) as Texture2D);

		//DEFAULT
		arInsides["nothing"].Buy();
		// Free defaults are bought again on every start before the saved id is read, so they count
		// as owned even on a fresh install. An id saved in the prefs that is no longer in the
		// dictionary makes the indexer throw KeyNotFoundException.
		arInsides["streak"].Buy();
		sHelp = Shared.GetString("insideId",string.Empty);
		if(sHelp == string.Empty)
		{
			inside = arInsides["streak"];
		}else{
			inside = arInsides[sHelp];
		}
		AssignInside();

		// Shape is assigned before skin on purpose: AssignSkin writes into canicaShape's renderer,
		// which must already hold the saved shape's instance.
		arShapes["sphere"].Buy();
		sHelp = Shared.GetString("shapeId",string.Empty);
		if(sHelp == string.Empty)
		{
			shape = arShapes["sphere"];
		}else{
			shape = arShapes[sHelp];
		}
		AssignShape();

		arSkins["glass"].Buy();
		sHelp = Shared.GetString("skinId",string.Empty);
		if(sHelp == string.Empty)
		{
			skin = arSkins["glass"];
		}else{
			skin = arSkins[sHelp];
		}
		AssignSkin();

		// Dust and trail each have two free items, "nothing" and "default", and the fresh-install
		// default is "default" for both.
		arDusts["nothing"].Buy();
		arDusts["default"].Buy();
		sHelp = Shared.GetString("dustId",string.Empty);
		if(sHelp == string.Empty)
		{
			dust = arDusts["default"];
		}else{
			dust = arDusts[sHelp];
		}
		AssignDust();

		arTrails["nothing"].Buy();
		arTrails["default"].Buy();
		sHelp = Shared.GetString("trailId",string.Empty);
		if(sHelp == string.Empty)
		{
			trail = arTrails["default"];
		}else{
			trail = arTrails[sHelp];
		}
		AssignTrail();
	}

	/// <summary>
	/// Clears every item's saved ownership through ResetPlayerPref, then re-buys and re-applies
	/// each category's free default. The defaults match Start: glass skin, sphere shape, streak
	/// inside, default dust and default trail.
	/// </summary>
	public void ResetGame()
	{
		foreach (KeyValuePair<string,Skin> pair in arSkins) 
		{
			pair.Value.ResetPlayerPref();
		}
		arSkins["glass"].Buy();
		skin = arSkins["glass"];
		AssignSkin();

		foreach (KeyValuePair<string,Skin> pair in arShapes) 
		{
			pair.Value.ResetPlayerPref();
		}
		arShapes["sphere"].Buy();
		shape = arShapes["sphere"];
		AssignShape();
		// The new shape comes with the prefab's material, so the skin goes onto it again.
		AssignSkin();

		foreach (KeyValuePair<string,Skin> pair in arInsides) 
		{
			pair.Value.ResetPlayerPref();
		}
		arInsides["nothing"].Buy();
		arInsides["streak"].Buy();
		inside = arInsides["streak"];
		AssignInside();

		foreach (KeyValuePair<string,Skin> pair in arDusts) 
		{
			pair.Value.ResetPlayerPref();
		}
		arDusts["nothing"].Buy();
		arDusts["default"].Buy();
		dust = arDusts["default"];
		AssignDust();

		foreach (KeyValuePair<string,Skin> pair in arTrails) 
		{
			pair.Value.ResetPlayerPref();
		}
		arTrails["nothing"].Buy();
		arTrails["default"].Buy();
		trail = arTrails["default"];
		AssignTrail();
	}

	/// <summary>
	/// Opens the screen. The menu state jumps straight to "main" through OpenMenuEnd, with no
	/// slide-out, while the camera rig tweens for one second from its hidden pose to camGoPos with
	/// an overshooting ease.
	/// </summary>
	public void Init()
	{
		cam.enabled = true;
		sli.FlagActiu = true;
		// Stopping the spin and resetting rotation makes each visit start with a still,
		// front-facing marble.
		canicaVect = Vector3.zero;
		canica.transform.rotation = Quaternion.identity;

		estat = estatFutur = "main";
		estatToast = 0;
		OpenMenuEnd();


		Hashtable hash = new Hashtable();
		hash.Add("position", camGoPos);
		hash.Add("time", 1f);
		hash.Add("easeType", iTween.EaseType.easeOutBack);
		iTween.MoveTo(camGo, hash);

		Hashtable hash2 = new Hashtable();
		hash2.Add("rotation", camGoRot);
		hash2.Add("time", 1f);
		hash2.Add("easeType", iTween.EaseType.easeOutBack);
		// iTween sends "ToastGeneral" to this object when the rotation tween ends, so the
		// first-visit help shows only after the camera has settled.
		hash2.Add("oncomplete", "ToastGeneral");
		hash2.Add("oncompletetarget", this.gameObject);
		iTween.RotateTo(camGo, hash2);

		handAlpha = 0f;
		handAlphaEnd = 1f;
	}

	/// <summary>
	/// Shows the general factory help once per install; the flag is saved before the toast opens,
	/// so later visits skip it.
	/// </summary>
	private void ToastGeneral()
	{
		if(Shared.GetInt("flagOpenFactoryInfoFirstTime", Shared.FALSE) == Shared.FALSE)
		{
			Shared.SetInt("flagOpenFactoryInfoFirstTime", Shared.TRUE);
			Toast.FactoryGeneral();
		}
	}

	/// <summary>
	/// Reverse of Init: input is disabled first so nothing is clicked mid-exit, the panel slides
	/// from its current x to menuPosHide, and the rig tweens back to its hidden pose. No completion
	/// callback is set, so estat keeps its value until the next Init.
	/// </summary>
	public void Exit()
	{
		FlagActiu = false;
		TweeenValue(new Vector3(vTweeen.x,0,0), menuPosHide,0.25f,iTween.EaseType.easeInQuad,string.Empty, 0);

		Hashtable hash = new Hashtable();
		hash.Add("position", camGoPosHide);
		hash.Add("time", 1f);
		hash.Add("easeType", iTween.EaseType.easeInBack);
		iTween.MoveTo(camGo, hash);

		Hashtable hash2 = new Hashtable();
		hash2.Add("rotation", camGoRotHide);
		hash2.Add("time", 1f);
		hash2.Add("easeType", iTween.EaseType.easeInBack);
		iTween.RotateTo(camGo, hash2);
	}

	/// <summary>
	/// Per-frame logic. The slide handles paging only while a category list is open; marble spin,
	/// hint fade and capture-image easing run in every state.
	/// </summary>
	public void Updatee()
	{
		switch(estat)
		{
		case C_SKIN:
		case C_SHAPE:
		case C_INSIDE:
		case C_TRAIL:
		case C_DUST:
			sli.Updatee(0,Shared.botRodo,grid.GetFoliW(),grid.GetFoliH(),grid.GetNumFolis());
			break;
		}

		//Partit en canica
		vHelp = MouseTouch.GetPositionNotAdapt();

		// A drag begins only when the press ray hits the marble's collider within 100 units and a
		// toast is not blocking interaction; releasing anywhere ends it.
		if(MouseTouch.GetPress() && Toast.flagInteraction)
		{
			Ray ray = camGo.camera.ScreenPointToRay(vHelp);
			RaycastHit hit;
			if(canica.collider.Raycast(ray,out hit, 100f))
			{
				flagRotate = true;
				mousePositionAnt = vHelp;
			}
		}else if(MouseTouch.GetRelease()){
			flagRotate = false;
		}

		if(flagRotate && Toast.flagInteraction)
		{
			// Drag adds velocity and does not set the angle. For example, a 100-pixel horizontal
			// move in a 0.02 s frame adds 100 × 0.02 × 2 = 4 to canicaVect.x, which turns the
			// marble 4 degrees about world up on each frame until friction wears it down.
			canicaVect += (vHelp - mousePositionAnt) * Time.deltaTime * canicaMult;
			mousePositionAnt = vHelp;
		}
		canica.transform.Rotate(Vector3.up * -canicaVect.x,Space.World);
		canica.transform.Rotate(Vector3.right * canicaVect.y,Space.World);
		// Exponential decay: each frame keeps about (1 − 0.7·deltaTime) of the speed, roughly
		// 98.6% at 50 fps, so a flick coasts for several seconds.
		canicaVect = Vector3.Lerp(canicaVect,Vector3.zero,Time.deltaTime*canicaFriccio);

		// The hint fades toward its target at rate 2·deltaTime; any press, on the marble or not,
		// hides it until the next Init.
		handAlpha = Mathf.Lerp(handAlpha, handAlphaEnd, Time.deltaTime * 2);
		if(MouseTouch.GetPress())
		{
			handAlphaEnd = 0;
		}

		// Alpha eases at rate deltaTime and position and size at rate 4·deltaTime, so the capture
		// image reaches its place before it is fully faded in or out.
		textureCanicaAlpha = Mathf.Lerp(textureCanicaAlpha, textureCanicaAlphaEnd, Time.deltaTime);
		textureCanicaPos = Vector2.Lerp(textureCanicaPos, textureCanicaPosEnd, Time.deltaTime * 4);
		textureCanicaAmple = Vector2.Lerp(textureCanicaAmple, textureCanicaAmpleEnd, Time.deltaTime * 4);
	}

	/// <summary>
	/// Draws the panel inside a group shifted by vTweeen.x, so the tween slides every button as one
	/// block. Toasts, coin count, hand hint and side buttons are drawn outside that group and are
	/// skipped during a capture so they stay out of the screenshot.
	/// </summary>
	public void Draw()
	{
		//Dreta de factory
		GUI.BeginGroup(new Rect(vTweeen.x,0,grid.GetFoliW()+Shared.botRodo,grid.GetFoliH()+Shared.botRodo));
		// Main layout: skins, shapes and insides stack in the left column, while dusts and trails
		// take the second column one round-button height lower.
		switch(estat)
		{
		case "main":
			BotoMain(C_SKIN, Lang.Get(Lang.tFactorySkins),0,Shared.botRodoHalf);
			BotoMain(C_SHAPE, Lang.Get(Lang.tFactoryShapes),0,Shared.gridCellDistY+Shared.botRodoHalf);
			BotoMain(C_INSIDE, Lang.Get(Lang.tFactoryInsides),0,Shared.gridCellDistY*2+Shared.botRodoHalf);
			BotoMain(C_DUST, Lang.Get(Lang.tFactoryDusts),Shared.gridCellDistX,Shared.botRodo+Shared.botRodoHalf);
			BotoMain(C_TRAIL, Lang.Get(Lang.tFactoryTrails),Shared.gridCellDistX,Shared.botRodo+Shared.gridCellDistY+Shared.botRodoHalf);
			break;
		case C_SKIN:
			DrawListSkins(arSkins);
			break;
		case C_SHAPE:
			DrawListSkins(arShapes);
			break;
		case C_INSIDE:
			DrawListSkins(arInsides);
			break;
		case C_TRAIL:
			DrawListSkins(arTrails);
			break;
		case C_DUST:
			DrawListSkins(arDusts);
			break;
		// During a capture the group is left empty so the panel does not appear in the read
		// pixels.
		case C_POST_CANICA:
			break;
		}
		GUI.EndGroup();
		
		if(estat != C_POST_CANICA)
		{
			// Only one toast is drawn at a time, chosen by estatToast; the three C_T_ codes not
			// listed here draw nothing.
			switch(estatToast)
			{
			case 4:
				DrawToast(Lang.Get(Lang.tSkinAsigned)+"\n"+Lang.Get(Lang.tInsideSkinInfo),C_T_NOTHING);
				break;
			case 5:
				DrawToast(Lang.Get(Lang.tShapeAsigned),C_T_NOTHING);
				break;
			case 6:
				DrawToast(Lang.Get(Lang.tInsideAsigned)+"\n"+Lang.Get(Lang.tInsideSkinInfo),C_T_NOTHING);
				break;
			case 7:
				DrawToast(Lang.Get(Lang.tDustAsigned),C_T_NOTHING);
				break;
			case 8:
				DrawToast(Lang.Get(Lang.tTrailAsigned),C_T_NOTHING);
				break;
			case C_T_SELECT_ITEM:
				DrawToast(Lang.Get(Lang.tAreYouSure)+"\n"+Lang.Get(Lang.tCost)+skinSelected.GetCanicasBuy()+" "+Lang.Get(Lang.tCaniCoins),C_T_A_SELECT_ITEM);
				break;
			case C_T_NOT_ENOUGH_CANICOINS:
				DrawToast(Lang.Get(Lang.tBuyNotEnough),C_T_A_BUY_CANICOINS);
				break;
			case C_T_BUY_FULL:
				DrawToast(Lang.Get(Lang.tFactoryGetFullVersion),C_T_A_BUY_FULL);
				break;
			}
			
			//Botó de sota deltotem a l'esquerra
			rHelp = new Rect(Shared.gridCellDistX+Shared.gridMarginInter,Shared.gridMarginInter,Shared.botWHalf,Shared.botH);
			iHelp = Shared.GetCaniCoinsTotal();
			GUI.Label(rHelp,iHelp.ToString(),"botoMenuPetit");
			GUI.DrawTexture(new Rect(Shared.gridCellDistX-16,4,Shared.botH,Shared.botH),canicaPle);

			//mà de dalt de la canica
			if(handAlpha != 0)
			{
				// The hand is placed at the marble's screen position from
				// Shared.WorldToScreenPoint, which receives half the hand width.
				vHelp = Shared.WorldToScreenPoint(cam,canica.transform.position,Shared.handWidth * 0.5f);
				GUI.color = new Color(1,1,1,handAlpha);
				GUI.DrawTexture(new Rect(vHelp.x,vHelp.y,Shared.handWidth,Shared.handWidth),hand);
			}
			// GUI.color is global IMGUI state, so it is reset to opaque white before the next
			// widget.
			GUI.color = new Color(1,1,1,1);

			rHelp = new Rect(Shared.screenW-Shared.boxMargin-Shared.botSocial,Shared.screenH-Shared.boxMargin-Shared.botSocial,Shared.botSocial,Shared.botSocial);
			//Botó Facebook
			if((Shared.flagFacebook))
			{
				// The social slot starts at the bottom-right corner; when both networks are on, it
				// shifts one button width plus a margin to the left after the Facebook button, and
				// Twitter takes the shifted slot.
				if(Audio.ButtonNoTxt(rHelp,"botoFacebook")) PostCanicaTry("facebook");
				//Si tengo activadas las dos  redes sociales, el facebook se ve a la izquierda del twitter
				if(Shared.flagTwitter)rHelp.x += (-Shared.botSocial-Shared.boxMargin);
			}
			//Botó Twitter
			if(Shared.flagTwitter && Audio.ButtonNoTxt(rHelp,"botoTwitter")) PostCanicaTry("twitter");
			//Texte "Comparteix en..."
			if((Shared.flagFacebook)||(Shared.flagTwitter))
			{
				// The share caption sits left of the last social slot and is drawn twice, black
				// first and then white 3 pixels lower right, to give a shadowed label.
				rHelp = new Rect(rHelp.x-Shared.boxMargin-283,rHelp.y-10,280,rHelp.height);
				GUI.color = Color.black;
				GUI.Label(rHelp, Lang.Get(Lang.tShareCanica),"arialWhiteRightBottom");
				rHelp.x += 3;
				rHelp.y += 3;
				GUI.color = Color.white;
				GUI.Label(rHelp, Lang.Get(Lang.tShareCanica),"arialWhiteRightBottom");
			}

			// Buy-coins button sits above the social row; its icon covers the top half of the
			// button.
			fHelp = Shared.screenW-Shared.boxMargin-Shared.botBuyCaniCoins;
			fHelp2 = Shared.screenH - Shared.boxMargin*2 - Shared.botSocial - Shared.botBuyCaniCoins;
			if(Audio.Button(new Rect(fHelp,fHelp2,Shared.botBuyCaniCoins,Shared.botBuyCaniCoins),Lang.Get(Lang.tBuyCaniCoinsBoto),"botoQuadrat") && flagActiu)
			{
				Toast.BuyCaniCoins();
			}
			GUI.DrawTexture(new Rect(fHelp,fHelp2,Shared.botBuyCaniCoins,Shared.botBuyCaniCoins * 0.5f),txIcoBuyCaniCoins);
			// The test purchase button shows only when Shared.flagTest is on and flagTestClean is
			// off.
			if(Shared.flagTest && !Shared.flagTestClean && Audio.Button(new Rect(fHelp-Shared.botBuyCaniCoins-8,fHelp2,Shared.botBuyCaniCoins,Shared.botBuyCaniCoins),"*Pack Whim!","botoQuadrat") && flagActiu)
			{
				Shared.BuyCaniCoinsTest();
			}

			//Botó AYUDA+?
			fHelp = Shared.screenW-Shared.boxMargin-Shared.botSocial;
			// The help button stacks one social-button height plus margin above the buy button;
			// its "?" is a tinted label laid over an empty button.
			fHelp2 = fHelp2 - Shared.boxMargin - Shared.botSocial;
			if(Audio.Button(new Rect(fHelp,fHelp2,Shared.botSocial,Shared.botSocial),string.Empty,"botoQuadrat") && flagActiu)
			{
				Toast.FactoryGeneral();
			}
			GUI.color = colInterrogant;
			GUI.Label(new Rect(fHelp + 10, fHelp2 - 27, Shared.botSocial, Shared.botSocial),"?","massive");
			GUI.color = Color.white;
		}
	}

	/// <summary>
	/// Paints the capture image with its current alpha; when a fade leaves alpha at zero or below
	/// it is snapped to exactly zero. Nothing is drawn during a capture or before the first capture
	/// exists.
	/// </summary>
	public void DrawEnd()
	{
		if(estat != C_POST_CANICA && textureCanica != null)
		{
			GUI.color = new Color(1,1,1,textureCanicaAlpha);
			GUI.DrawTexture(new Rect(textureCanicaPos.x,textureCanicaPos.y,textureCanicaAmple.x,textureCanicaAmple.y),textureCanica);
			GUI.color = new Color(1,1,1,1);

			if(textureCanicaAlpha <= 0)
			{
				textureCanicaAlpha = 0;
			}
		}
	}

	/// <summary>
	/// Remembers the target network for PostCanica. Shared.version 0 or 1 starts the capture
	/// coroutine, and any other value shows the connection-error toast.
	/// </summary>
	private void PostCanicaTry(string _platform)
	{
		platform = _platform;

		switch(Shared.version)
		{
		case 0:
		case 1:
			StartCoroutine(PostCanica());
			break;
		default:
			Toast.ConnectionError(); break;
		}
	}
	//http://answers.unity3d.com/questions/22954/how-to-save-a-picture-take-screenshot-from-a-camer.html
	private IEnumerator PostCanica()
	{
		// Setup for a clean shot: the preview camera clears to a solid colour, the menu camera is
		// turned off, the background camera on, and estat moves to C_POST_CANICA so Draw skips the
		// UI. Two end-of-frame waits let those changes render before the pixels are read.
		cam.clearFlags = CameraClearFlags.SolidColor;
		camMenu.enabled = false;
		camFons.enabled = true;
		estatAnt = estat;
		estat = C_POST_CANICA;
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		// The capture is a square with side three quarters of the screen height, centred on the
		// marble's screen point. With an 800-pixel-high screen and the marble at (640, 400), the
		// side is 600 and the read rectangle starts at (340, 100).
		try{
			iHelp = (Screen.height * 3) / 4;
			vHelp = cam.WorldToScreenPoint(canica.transform.position);
			vHelp.y -= iHelp * 0.5f;
			vHelp.x -= iHelp * 0.5f;
			Shared.Log("CAPTURA: " + vHelp.ToString() + " HEIGHT: " + iHelp + " WIDTH: " + Screen.width );
			textureCanica = new Texture2D(iHelp,iHelp, TextureFormat.RGB24,false);
			textureCanica.ReadPixels( new Rect(vHelp.x,vHelp.y,iHelp,iHelp), 0, 0 ,false);
			textureCanica.Apply();
		}catch{Shared.Log("creating image error");}
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		
		// Captures taller than 512 pixels are scaled down to 512 by 512, and two more frames pass
		// before encoding.
		if(textureCanica.height > 512)
		{
			try {
				textureCanica = Shared.resizeTexture(textureCanica,512,512,1);
			}catch{Shared.Log("rezising image error");}
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
		}
		
		try
		{
			// Encodes at JPEG quality 75 into the static bytes, then opens the dialog for the
			// chosen network with the localised share text; any exception here is only logged.
			JPGEncoder encoder = new JPGEncoder(textureCanica, 75);
			encoder.doEncoding();
			bytes = encoder.GetBytes();
			
			sHelp = Lang.Get(Lang.tSocialCanica);
			switch(platform)
			{
			case "facebook":
				Toast.FacebookDialogImage(this, sHelp);
				break;
			case "twitter":
				Toast.TwitterDialogImage(this, sHelp);
				break;
			}
		}catch{
			Shared.Log("postig image error");
		}
		
		
		// Restores the camera setup and the saved state whatever the capture and encode steps did,
		// so the screen returns to normal even after a failure.
		cam.clearFlags = CameraClearFlags.Depth;
		camMenu.enabled = true;
		camFons.enabled = false;
		
		estat = estatAnt;
		
		// Starts the preview animation: the image begins a quarter of screen height wide near the
		// bottom-right (80% across and down) and grows toward a full-height square centred on
		// screen; 0.75 s later TextureCanicaMove1 retargets it.
		textureCanicaAlpha = 0;
		textureCanicaAlphaEnd = 1;
		fHelp = Shared.screenH*1/4;
		textureCanicaPos = new Vector2(Shared.screenW*0.8f, Shared.screenH*0.8f);
		textureCanicaAmple = new Vector2(fHelp,fHelp);
		fHelp = Shared.screenH;
		textureCanicaPosEnd = new Vector2(Shared.screenW*0.5f-fHelp*0.5f, Shared.screenH*0.5f-fHelp*0.5f);
		textureCanicaAmpleEnd = new Vector2(fHelp,fHelp);
		
		Invoke("TextureCanicaMove1",0.75f);
	}
	
	/// <summary>
	/// Posts to Twitter only with a connection and a logged-in account. Without a login it stores
	/// "factory" in EventEscoltador.pantallaOnFaElLogin and shows the login dialog instead of
	/// posting.
	/// </summary>
	public static void TwitterPostAfterDialogImage(string _message)
	{
		Shared.Log("TWITTER POST AFTER DIALOG IMAGE: interné? "+Shared.IsConnection() + " Twitter Loged? " + TwitterAndroid.isLoggedIn());
		
		if(Shared.IsConnection())
		{
			if(TwitterAndroid.isLoggedIn())
			{
				EnviaImatgeTwitter(_message);
			}else{
				EventEscoltador.pantallaOnFaElLogin = "factory";
				TwitterAndroid.showLoginDialog();
			}
		}else{
			Toast.ConnectionError();
		}
	}
	
	public static void FacebookPostAfterDialogImage(string _message)
	{
	}
	
	public static void EnviaImatgeFacebook(string _message)
	{
	}
	
	/// <summary>
	/// Trims the message with Shared.TwitterSubstring, grants the share achievement, and posts it
	/// with the bytes left by the last PostCanica run.
	/// </summary>
	public static void EnviaImatgeTwitter(string _message)
	{
		sHelp = Shared.TwitterSubstring(_message);
		Achs.Achieve(Achs.cAchShareStyle);
		TwitterAndroid.postUpdateWithImage(sHelp,bytes);
	}
	
	private void TextureCanicaAlpha0()
	{
	}
	/// <summary>
	/// Second step: the image shrinks to a 332-pixel square, horizontally centred with its top at y
	/// 200, and the next step is scheduled by name half a second later.
	/// </summary>
	private void TextureCanicaMove1()
	{
		//Passa de menut a sota i s'aglutina
		fHelp = 332f;
		textureCanicaPosEnd = new Vector2(Shared.screenW*0.5f-fHelp*0.5f, 200);
		textureCanicaAmpleEnd = new Vector2(fHelp,fHelp);
		Invoke("TextureCanicaMove2",0.5f);
	}

	/// <summary>
	/// Final step: the target alpha drops to zero and the image heads back to a centred
	/// quarter-height square, so it shrinks as it fades.
	/// </summary>
	public void TextureCanicaMoveEnd()
	{
		textureCanicaAlphaEnd = 0;
		fHelp = Shared.screenH*1/4;
		textureCanicaPosEnd = new Vector2(Shared.screenW*0.5f-fHelp*0.5f, Shared.screenH*0.5f-fHelp*0.5f);
		textureCanicaAmpleEnd = new Vector2(fHelp,fHelp);
	}
	
	/// <summary>
	/// Callback with an (error, result) pair: a non-null error is logged and the connection-error
	/// toast shown; success does nothing.
	/// </summary>
	private static void completionHandlerImage( string error, object result )
	{
		Shared.Log("EMETO EL COMPLETION HANDLER-CANDER!!!!");
		
		if( error != null ) 
		{
			Shared.LogError( error );
			Toast.ConnectionError();
		}
	}
	/// <summary>
	/// Callback that logs a non-null error with a fixed prefix and ignores success.
	/// </summary>
	private static void completionHandlerGetInfoPost( string error, object result )
	{
		if( error != null )
		{
			Shared.LogError("0.ERR-FACTORY " + error);
		}
	}
	/// <summary>
	/// Callback that logs errors, or on success logs the result's text, type and hash code and
	/// passes it to ResultLogger.
	/// </summary>
	private static void completionHandlerImage2( string error, object result )
	{
		if( error != null )
		{
			Shared.LogError("1.ERR-FACTORY " + error);
		}else{
			Shared.Log("2. PROCESSAT Què nassos hi ha al RESULT? " + result.ToString() + " TIPUS: " + result.GetType() + " HC: " + result.GetHashCode());
			ResultLogger.logObject(result);
		}
	}

	/// <summary>
	/// Draws one category: back button, page buttons, then only the grid cells the slide reports as
	/// potentially visible. Cell i shows the i-th entry in the dictionary's enumeration order, and
	/// each cell is also checked against the slide bounds before it is drawn.
	/// </summary>
	private void DrawListSkins(Dictionary<string, Skin> ar)
	{
		BotoBack(0,0);
		sli.DrawButtons();

		// The grid must know the item count before CellToDrawFirst and CellToDrawLast are asked
		// for the visible range.
		grid.SetNumCells(ar.Count);
		GUI.BeginGroup(sli.rect);
		GUI.BeginGroup(sli.GetRectFoli());
		i = 0;
		rHelp.width = Shared.gridCellW;
		rHelp.height = Shared.gridCellH;
		i = grid.CellToDrawFirst(sli);
		while(i < grid.CellToDrawLast(sli))
		{
			sk = ar.ElementAt(i).Value;
			rHelp.x = grid.GetCellPosX(i);
			rHelp.y = grid.GetCellPosY(i);
			if(sli.IsInsideBounds(rHelp))
			{
				BotoSkin(sk, rHelp, sli.GetFlagAllowInteraction());
			}
			i++;
		}
		GUI.EndGroup();
		GUI.EndGroup();

		sli.DrawFletxa();
	}

	/// <summary>
	/// Switches the toast and resets its height to hidden, so each new toast slides in from above
	/// instead of jumping.
	/// </summary>
	private void OpenToast(uint key)
	{
		estatToast = key;
		vTweeenToast = toastPosHide;
	}

	/// <summary>
	/// Draws the current toast. Height is the text's paragraph height, plus two margins and a
	/// button height when there is an action; for example 60 + 2×10 + 50 = 130 with those sizes.
	/// The y position slerps toward toastPosShow at rate 4·deltaTime on each call.
	/// </summary>
	private void DrawToast(string lbl, uint action)
	{
		fHelp = Shared.GetParagraphHeight(lbl, Shared.boxLine, Shared.boxLineMargin);
		if(action != C_T_NOTHING)
		{
			fHelp += Shared.boxLineMargin*2 + Shared.botH;
		}

		vTweeenToast = Vector3.Slerp(vTweeenToast,toastPosShow, Time.deltaTime * 4);

		GUI.BeginGroup(new Rect(toastPosShow.x,vTweeenToast.y,Shared.mToastW,fHelp));
		GUI.Box(new Rect(0,0,Shared.mToastW,fHelp),lbl,"toastFactory");
		switch(action)
		{
		case C_T_A_SELECT_ITEM:
			if(Audio.ButtonMain(new Rect(Shared.gridMargin,fHelp-Shared.botH-(Shared.gridMargin),Shared.mToastW-Shared.gridMargin*2, Shared.botH),Lang.Get(Lang.tSelect)) && flagActiu)
			{
				// Shared.BuyItemFactory decides whether the price can be paid. On success the item
				// is recorded, bought, checked for set achievements and selected, and SkinSelect
				// replaces this toast with the matching confirmation. On failure the toast is
				// closed.
				if(Shared.BuyItemFactory(skinSelected.GetCanicasBuy()))
				{
					Stats.AddBuy(skinSelected.GetTipus());
					skinSelected.Buy();
					AchievementBuy(skinSelected);
					
					SkinSelect(skinSelected);
				}else{
					OpenToast(C_T_NOTHING);
				}
			}
			break;
		case C_T_BUY_FULL:
			if(Audio.ButtonMain(new Rect(Shared.gridMargin*0.25f,fHelp-Shared.botH-(Shared.gridMargin),Shared.mToastW-Shared.gridMargin*0.5f,Shared.botH),Lang.Get(Lang.tGetFullFactory)) && flagActiu)
			{
				Shared.BuyFull();
			}
			break;
		case C_T_BUY_CANICOINS:
			if(Audio.ButtonMain(new Rect(Shared.gridMargin*0.5f,fHelp-Shared.botH-(Shared.gridMargin),Shared.mToastW-Shared.gridMargin*2,Shared.botH),Lang.Get(Lang.tBuyWithSpace)) && flagActiu)
			{
				Toast.BuyCaniCoins();
			}
			GUI.DrawTexture(new Rect(Shared.mToastW-Shared.gridMargin-Shared.botH+6,fHelp-Shared.botH-(Shared.gridMargin)-8,Shared.botRodo2,Shared.botRodo2),canicaPle);
			break;
		}



		GUI.EndGroup();
	}

	/// <summary>
	/// Category button on the main screen; choosing one clears the capture image, restarts the
	/// back-button pulse and starts the two-step menu switch.
	/// </summary>
	private void BotoMain(string key, string txt, float posX, float posY)
	{
		if(Audio.Button(new Rect(posX,posY,Shared.gridCellW,Shared.gridCellH),txt,"botoGrid") && flagActiu)
		{
			textureCanicaAlpha = 0;
			timeBlink = 0;
			OpenMenu(key);
		}
		GUI.DrawTexture(new Rect(posX+20,posY+38,Shared.gridCellW-40,Shared.gridCellH-40),arIcos[key]);
	}

	/// <summary>
	/// The back button pulses for timeBlinkStop seconds: alpha = sin(6t)·0.5 + 0.5 has a period of
	/// about 1.05 s, so it blinks about three times and then stays opaque.
	/// </summary>
	private void BotoBack(float posX, float posY)
	{
		//Fent que canviï de color
		timeBlink += Time.deltaTime;
		if(timeBlink < timeBlinkStop)
		{
			GUI.color = new Color(1,1,1,Mathf.Sin(timeBlink*6) * 0.5f + 0.5f);
		}
		if(Audio.ButtonNoTxt(new Rect(posX,posY,Shared.botRodo,Shared.botRodo),"botoPrev") && flagActiu)
		{
			textureCanicaAlpha = 0;
			// Any open toast is cleared when leaving a category so it does not carry over to the
			// main screen.
			estatToast = 0;
			OpenMenu("main");
		}
		GUI.color = Color.white;
	}

	/// <summary>
	/// One grid cell. When interaction is allowed a click is routed in this order: locked by the
	/// free version opens the full-version offer, owned selects at once, affordable asks for
	/// confirmation, otherwise the not-enough-coins toast shows. Without interaction the cell is a
	/// plain label.
	/// </summary>
	private void BotoSkin(Skin sk, Rect r, bool _flagAllowInteraction)
	{
		if(_flagAllowInteraction)
		{
			if(Audio.ButtonMain(r,sk.GetTxt(),"botoGrid") && flagActiu)
			{
				textureCanicaAlpha = 0;
				skinSelected = sk;
				if(sk.isLockedByFree())
				{
					OpenToast(C_T_BUY_FULL);
				}else if(sk.GetFlagHave() == Shared.TRUE){
					Stats.AddSkinSelection(sk.GetTipus());
					SkinSelect(sk);
				}else if(Shared.EnoughCaniCoinsToBuy(sk.GetCanicasBuy())){
					OpenToast(C_T_SELECT_ITEM);
				}else{
					OpenToast(C_T_NOT_ENOUGH_CANICOINS);
				}
			}
		}else{
			GUI.Label(r,sk.GetTxt(),"botoGrid");
		}
		
		// The overlay uses the current selection of the item's own category, so an id shared
		// across categories only ticks in the category where it is applied.
		bool flagSelected = false;
		switch(sk.GetTipus())
		{
		case C_SHAPE:
			if(sk.GetId() == shape.GetId()){flagSelected = true;}
			break;
		case C_SKIN:
			if(sk.GetId() == skin.GetId()){flagSelected = true;}
			break;
		case C_INSIDE:
			if(sk.GetId() == inside.GetId()){flagSelected = true;}
			break;
		case C_DUST:
			if(sk.GetId() == dust.GetId()){flagSelected = true;}
			break;
		case C_TRAIL:
			if(sk.GetId() == trail.GetId()){flagSelected = true;}
			break;
		}
		
		if(flagSelected)
		{
			// A selected item gets a tick; an unowned one gets a padlock, coin icon and price.
			// Owned but unselected items get no overlay.
			GUI.DrawTexture(new Rect(r.x+92,r.y+90,Shared.botRodo,Shared.botRodo),ok);
		}else if(sk.GetFlagHave() == Shared.FALSE){
			GUI.DrawTexture(new Rect(r.x+88,r.y+82,Shared.botRodo,Shared.botRodo),candau);
			GUI.DrawTexture(new Rect(r.x+2,r.y+126,Shared.botRodoHalf,Shared.botRodoHalf),canicaPle);
			GUI.Label(new Rect(r.x+52,r.y+142,100,40),string.Empty+sk.GetCanicasBuy(),"arialBlack");
		}
	}

	/// <summary>
	/// Applies the item to its category, saves its id under that category's prefs key, opens the
	/// matching confirmation toast and plays a pop-in animation. Every branch then spawns the
	/// contact effect and checks combination achievements.
	/// </summary>
	private void SkinSelect(Skin sk)
	{
		Hashtable ht = new Hashtable();
		ht.Add("time",0.3f);
		ht.Add("scale",Vector3.one);
		ht.Add("easeType",iTween.EaseType.easeOutBack);

		switch(sk.GetTipus())
		{
		case C_SHAPE:
			shape = sk;
			AssignShape();
			
			Shared.SetString("shapeId",shape.GetId());
			OpenToast(C_T_CONFIRM_SHAPE);
			
			// The new shape instance carries its prefab's material, so the current skin's material
			// is put back before the 0.3 s scale-up from zero.
			canicaShape.renderer.material = skin.GetMaterial();
			
			canicaShape.transform.localScale = Vector3.zero;
			iTween.ScaleTo(canicaShape,ht);
			break;
		case C_SKIN:
			skin = sk;
			AssignSkin();

			Shared.SetString("skinId",skin.GetId());
			OpenToast(C_T_CONFIRM_SKIN);

			canicaShape.transform.localScale = Vector3.zero;
			iTween.ScaleTo(canicaShape,ht);

			break;
		case C_INSIDE:
			inside = sk;
			AssignInside();

			Shared.SetString("insideId",inside.GetId());
			OpenToast(C_T_CONFIRM_INSIDE);

			// Both inside and shell collapse at once; the inside grows first and the shell follows
			// after a 0.3 s delay, so the new inside shows before the shell closes over it.
			canicaInside.transform.localScale = Vector3.zero;
			canicaShape.transform.localScale = Vector3.zero;

			iTween.ScaleTo(canicaInside,ht);

			Hashtable ht2 = new Hashtable();
			ht2.Add("time",0.3f);
			ht2.Add("scale",Vector3.one);
			ht2.Add("easeType",iTween.EaseType.easeOutBack);
			ht2.Add("delay",0.3f);

			iTween.ScaleTo(canicaShape,ht2);
			break;
		case C_DUST:
			dust = sk;
			AssignDust();

			Shared.SetString("dustId", dust.GetId());
			OpenToast(C_T_CONFIRM_DUST);


			break;
		case C_TRAIL:
			trail = sk;
			AssignTrail();

			Shared.SetString("trailId", trail.GetId());
			OpenToast(C_T_CONFIRM_TRAIL);
			
			// The new trail grows along x from 0 to 0.5 over one second while y and z stay at 1.
			canicaTrail.transform.localScale = new Vector3(0,1,1);
			
			Hashtable ht3 = new Hashtable();
			ht3.Add("time",1f);
			ht3.Add("scale",new Vector3(0.5f,1,1));
			ht3.Add("easeType",iTween.EaseType.easeOutSine);
			iTween.ScaleTo(canicaTrail,ht3);
			break;
		}
		
		// The effect faces from the marble toward the camera, tilted by random yaw and pitch; the
		// integer Random.Range picks whole degrees from -45 to 44.
		qHelp = Quaternion.identity;
		vHelp = camGo.transform.position - canica.transform.position;
		qHelp.SetLookRotation(vHelp);
		qHelp *= Quaternion.AngleAxis(Random.Range(-45,45),Vector3.up);
		qHelp *= Quaternion.AngleAxis(Random.Range(-45,45),Vector3.right);
		vHelp = canica.transform.position;
		goHelp = Instantiate(contactShock, vHelp, qHelp) as GameObject;
		goHelp.GetComponent<ContactShock>().Init(vHelp, -2.5f, qHelp * Vector3.forward);
		AchievementSelected(sk);
	}
	
	/// <summary>
	/// Replaces the shape child. Rotation is reset first so the new child is spawned and parented
	/// with the marble in its neutral pose. The new instance has its prefab's material, so callers
	/// apply the skin again afterwards.
	/// </summary>
	private void AssignShape()
	{
		canica.transform.rotation = Quaternion.identity;
		Destroy(canicaShape);
		canicaShape = Instantiate(shape.GetGameObject(), canicaPos, Quaternion.identity) as GameObject;
		canicaShape.transform.parent = canica.transform;
	}
	
	/// <summary>
	/// Only swaps the material on the current shape instance, so canicaShape must already exist.
	/// </summary>
	private void AssignSkin()
	{
		canica.transform.rotation = Quaternion.identity;
		canicaShape.renderer.material = skin.GetMaterial();
	}
	
	/// <summary>
	/// Replaces the inside child the same way AssignShape replaces the shape.
	/// </summary>
	private void AssignInside()
	{
		canica.transform.rotation = Quaternion.identity;
		Destroy(canicaInside);
		canicaInside = Instantiate(inside.GetGameObject(), canicaPos, Quaternion.identity) as GameObject;
		canicaInside.transform.parent = canica.transform;
	}
	
	/// <summary>
	/// Dust is not parented to the marble; it is re-spawned at its saved position, and a legacy
	/// particle emitter, if present, is set to a steady 2.5 particles per second.
	/// </summary>
	private void AssignDust()
	{
		Destroy(canicaDust);
		canicaDust = Instantiate(dust.GetGameObject(), canicaDustPos, Quaternion.identity) as GameObject;
		//Emissió estàtica
		if(canicaDust.particleEmitter)
		{
			canicaDust.particleEmitter.minEmission = 2.5f;
			canicaDust.particleEmitter.maxEmission = 2.5f;
		}
	}
	
	/// <summary>
	/// Rebuilds the trail holder from trailRes, then creates a throwaway copy of the selected trail
	/// prefab 1000 units below the scene only to take its renderer's material. When that copy has
	/// no renderer, the holder is hidden. The copy is destroyed in both cases.
	/// </summary>
	private void AssignTrail()
	{
		Destroy(canicaTrail);
		canicaTrail = Instantiate(trailRes,canicaTrailPos,canicaTrailRot) as GameObject;
		GameObject goHelp = Instantiate(trail.GetGameObject(),new Vector3(0,-1000,0),Quaternion.identity) as GameObject;
		if(goHelp.renderer != null)
		{
			canicaTrail.renderer.material = goHelp.renderer.material;
		}else{
			canicaTrail.renderer.enabled = false;
		}
		Destroy(goHelp);
	}

	//============================================
	//= GETTERS SETTERS 
	//============================================

	public bool FlagActiu
	{
		// Setting the flag also sets the slide's flag, so its paging buttons lock together with
		// the rest of the panel.
		get{return flagActiu;}
		set{
			flagActiu = value;
			sli.FlagActiu = value;
		}
	}

	/// <summary>
	/// Opening a menu takes two steps: the current panel slides out with input blocked, and the
	/// state switch to estatFutur waits for the tween to finish in OpenMenuEnd.
	/// </summary>
	private void OpenMenu(string key)
	{
		// With the existing two-step design, estat changes only in OpenMenuEnd; calling
		// OpenMenuEnd directly, as Init does, skips the slide-out.
		estatFutur = key;
		FlagActiu = false;
		TweeenValue(new Vector3(vTweeen.x,0,0), menuPosHide, 0.25f, iTween.EaseType.easeInQuad, "menu", 0);
	}

	/// <summary>
	/// Second half of a menu switch: the slide is reset through Init, the stored state becomes
	/// current, input is re-enabled, and the panel slides in from hidden over 0.4 s.
	/// </summary>
	private void OpenMenuEnd()
	{
		sli.Init();
		estat = estatFutur;
		FlagActiu = true;
		TweeenValue(menuPosHide, menuPosShow, 0.4f, iTween.EaseType.easeOutBack, string.Empty, 0);
	}

	/// <summary>
	/// Starts an iTween value tween on this object that calls TweeenUpdate with each Vector3 step.
	/// vTweeen is set to the start value at once so the current frame already draws from there. A
	/// non-empty crida is passed to TweeenComplete through the completion parameters.
	/// </summary>
	private void TweeenValue(Vector3 ini, Vector3 fi, float time, iTween.EaseType ease, string crida, float delay)
	{
		Hashtable ht = new Hashtable();
		ht.Add("from",ini);
		ht.Add("to",fi);
		ht.Add("time",time);
		if(delay > 0)ht.Add("delay",delay);
		ease = iTween.EaseType.easeOutBack;
		ht.Add("easeType",ease);
		ht.Add("onupdate","TweeenUpdate");
		if(crida != string.Empty)
		{
			// The "crida" key set here is read back in TweeenComplete; "menu" makes OpenMenuEnd run
			// once the slide-out ends.
			ht.Add("oncomplete","TweeenComplete");
			Hashtable ht2 = new Hashtable();
			ht2.Add("crida",crida);
			ht.Add("oncompleteparams",ht2);
		}
		iTween.ValueTo(this.gameObject, ht);
		vTweeen = ini;
	}

	/// <summary>
	/// Receives each iTween step; Draw reads only the x.
	/// </summary>
	private void TweeenUpdate(Vector3 value)
	{
		vTweeen = value;
	}
	
	/// <summary>
	/// Routes the completion of a value tween by its crida tag; "menu" is the only tag handled, and
	/// any other tag is ignored.
	/// </summary>
	private void TweeenComplete(object value)
	{
		Hashtable ht = (Hashtable) value;
		switch((string) ht["crida"])
		{
		case "menu":
			OpenMenuEnd();
			break;
		}
	}

	//============================================
	//= TOTEM
	//============================================

	public static Skin GetInside()
	{
		// Lazy fallback when no inside is set yet: the saved id, or "nothing" when none is saved.
		// Like the other Get methods it needs Constructor to have built the dictionaries, and an
		// unknown saved id throws.
		if(inside == null)
		{
			sHelp = Shared.GetString("insideId",string.Empty);
			if(sHelp == string.Empty)
			{
				inside = arInsides["nothing"];
			}else{
				inside = arInsides[sHelp];
			}
		}

		return inside;
	}

	/// <summary>
	/// Same lazy pattern as GetInside, with "glass" as the fallback skin.
	/// </summary>
	public static Skin GetSkin()
	{
		if(skin == null)
		{
			sHelp = Shared.GetString("skinId",string.Empty);
			if(sHelp == string.Empty)
			{
				skin = arSkins["glass"];
			}else{
				skin = arSkins[sHelp];
			}
		}

		return skin;
	}

	/// <summary>
	/// Same lazy pattern, falling back to "sphere".
	/// </summary>
	public static Skin GetShape()
	{
		if(shape == null)
		{
			sHelp = Shared.GetString("shapeId",string.Empty);
			if(sHelp == string.Empty)
			{
				shape = arShapes["sphere"];
			}else{
				shape = arShapes[sHelp];
			}
		}
		
		return shape;
	}

	/// <summary>
	/// Same lazy pattern, falling back to the "default" dust.
	/// </summary>
	public static Skin GetDust()
	{
		if(dust == null)
		{
			sHelp = Shared.GetString("dustId",string.Empty);
			if(sHelp == string.Empty)
			{
				dust = arDusts["default"];
			}else{
				dust = arDusts[sHelp];
			}
		}
		
		return dust;
	}

	/// <summary>
	/// Same lazy pattern, falling back to the "default" trail.
	/// </summary>
	public static Skin GetTrail()
	{
		if(trail == null)
		{
			sHelp = Shared.GetString("trailId",string.Empty);
			if(sHelp == string.Empty)
			{
				trail = arTrails["default"];
			}else{
				trail = arTrails[sHelp];
			}
		}
		
		return trail;
	}

	//============================================
	//= ASSOLIMENTS
	//============================================

	private bool HaveFeature(string _tipus, string _idStr)
	{
		// Tells whether the item with this id in the given category is owned; an unknown category
		// logs an error and returns false, and an unknown id throws from the indexer.
		switch(_tipus)
		{
		case C_SKIN:
			return (arSkins[_idStr].GetFlagHave() == Shared.TRUE);
		case C_SHAPE:
			return (arShapes[_idStr].GetFlagHave() == Shared.TRUE);
		case C_INSIDE:
			return (arInsides[_idStr].GetFlagHave() == Shared.TRUE);
		case C_DUST:
			return (arDusts[_idStr].GetFlagHave() == Shared.TRUE);
		case C_TRAIL:
			return (arTrails[_idStr].GetFlagHave() == Shared.TRUE);
		default:
			Shared.LogError("Aquest tipus no existeix!");
			break;
		}
		
		return false;
	}
	
	/// <summary>
	/// Tells whether the given id is the current selection of its category; the current selections
	/// must be non-null when this runs.
	/// </summary>
	private bool SelectedFeature(string _tipus, string _idStr)
	{
		switch(_tipus)
		{
		case C_SKIN:
			return (skin.GetId() == _idStr);
		case C_SHAPE:
			return (shape.GetId() == _idStr);
		case C_INSIDE:
			return (inside.GetId() == _idStr);
		case C_DUST:
			return (dust.GetId() == _idStr);
		case C_TRAIL:
			return (trail.GetId() == _idStr);
		default:
			Shared.LogError("Aquest tipus no existeix!");
			break;
		}
		
		return false;
	}
	
	/// <summary>
	/// Set achievements, checked after a purchase. The switch uses skinSelected's id, and each set
	/// is awarded only once every member in it is owned.
	/// </summary>
	private void AchievementBuy(Skin _sk)
	{
		switch(skinSelected.GetId())
		{
		//Skins Glass + Glass Green + Glass Blue + Glass Red
		case "glass":
		case "glass_green":
		case "glass_blue":
		case "glass_red":
			Shared.Log("Si tinc totes les de vidre");
			if(HaveFeature(C_SKIN, "glass") && HaveFeature(C_SKIN, "glass_green") && HaveFeature(C_SKIN, "glass_blue") && HaveFeature(C_SKIN, "glass_red"))
			{
				Achs.Achieve(Achs.cAchFacAllGlass);
			}
			break;
		//skin lluna + Ganimedes+ Io + Europa
		case "lluna":
		case "ganimedes":
		case "io":
		case "europa":
		case "calisto":
			Shared.Log("Si tinc totes les llunes");
			if(HaveFeature(C_SKIN, "lluna") && HaveFeature(C_SKIN, "ganimedes") && HaveFeature(C_SKIN, "io") && HaveFeature(C_SKIN, "europa") && HaveFeature(C_SKIN, "calisto"))
			{
				Achs.Achieve(Achs.cAchFacMoons);
			}
			break;
		//Skins Metallic Fence + Metallic Holes + Metallic Crossed + Metallic Hexagonal
		case "metallic_fence":
		case "metallic_holes":
		case "metallic_crossed":
		case "metallic_hexagonal":
			Shared.Log("Si tinc tots els SKINS metàlics: //Skins Metallic Fence + Metallic Holes + Metallic Crossed + Metallic Hexagonal");
			if(HaveFeature(C_SKIN,"metallic_fence") && HaveFeature(C_SKIN,"metallic_holes") && HaveFeature(C_SKIN,"metallic_crossed") && HaveFeature(C_SKIN,"metallic_hexagonal"))
			{
				Achs.Achieve(Achs.cAchFacMetallics);
			}
			break;
		case "star":
		case "star1":
		case "star2":
		case "star_cut":
			Shared.Log("Si tinc tots els SHAPES d'stars");
			if(HaveFeature(C_SHAPE,"star") && HaveFeature(C_SHAPE,"star1") && HaveFeature(C_SHAPE,"star2") && HaveFeature(C_SHAPE,"star_cut"))
			{
				Achs.Achieve(Achs.cAchFacStars);
			}
			break;
		case "chop":
		case "chop_side":
		case "chop_double":
			Shared.Log("Si tinc tots els SHAPES de CHOPS");
			if(HaveFeature(C_SHAPE,"chop") && HaveFeature(C_SHAPE,"chop_side") && HaveFeature(C_SHAPE,"chop_double"))
			{
				Achs.Achieve(Achs.cAchFacChops);
			}
			break;
		case "spikes":
		case "spikes2":
		case "spikes3":
			Shared.Log("Si tinc tots els SHAPES de CHOPS");
			if(HaveFeature(C_SHAPE,"spikes") && HaveFeature(C_SHAPE,"spikes2") && HaveFeature(C_SHAPE,"spikes3"))
			{
				Achs.Achieve(Achs.cAchFacSpikes);
			}
			break;
		case "streak":
		case "streak2":
		case "streak_wide":
		case "streak_free":
		case "streak_spiral":
			Shared.Log("Si tinc tots INSIDES dels STREAKS");
			if(HaveFeature(C_INSIDE,"streak") && HaveFeature(C_INSIDE,"streak2") && HaveFeature(C_INSIDE,"streak_wide") && HaveFeature(C_INSIDE,"streak_free") && HaveFeature(C_INSIDE,"streak_spiral"))
			{
				Achs.Achieve(Achs.cAchFacStreaks);
			}
			break;
		case "euro":
		case "dollar":
		case "yen":
			Shared.Log("Si tinc totes les MONEDES");
			if(HaveFeature(C_INSIDE,"euro") && HaveFeature(C_INSIDE,"dollar") && HaveFeature(C_INSIDE,"yen"))
			{
				Achs.Achieve(Achs.cAchFacCurrencies);
			}
			break;
		case "si":
		case "si_arms_up":
		case "si_jelly":
		case "si_octopus":
			Shared.Log("Si tinc tots els INSIDES dels Space Invaders");
			if(HaveFeature(C_INSIDE,"si") && HaveFeature(C_INSIDE,"si_arms_up") && HaveFeature(C_INSIDE,"si_jelly") && HaveFeature(C_INSIDE,"si_octopus"))
			{
				Achs.Achieve(Achs.cAchFacInvaders);
			}
			break;
		case "dragon_ball_1":
		case "dragon_ball_2":
		case "dragon_ball_3":
		case "dragon_ball_4":
		case "dragon_ball_5":
		case "dragon_ball_6":
		case "dragon_ball_7":
		case "dragon_ball_8":
		case "dragon_ball_9":
		case "dragon_ball_10":
			Shared.Log("Si tinc tots els INSIDES de Dragon Ball");
			if(HaveFeature(C_INSIDE,"dragon_ball_1") && HaveFeature(C_INSIDE,"dragon_ball_2") && HaveFeature(C_INSIDE,"dragon_ball_3") && HaveFeature(C_INSIDE,"dragon_ball_4") && HaveFeature(C_INSIDE,"dragon_ball_5") && HaveFeature(C_INSIDE,"dragon_ball_6") && HaveFeature(C_INSIDE,"dragon_ball_7") && HaveFeature(C_INSIDE,"dragon_ball_8") && HaveFeature(C_INSIDE,"dragon_ball_9") && HaveFeature(C_INSIDE,"dragon_ball_10"))
			{
				Achs.Achieve(Achs.cAchFacDragonBallAll);
			}
			break;
		case "tron":
		case "tron_evil":
			Shared.Log("Si tinc els 2 Rastres de TRON");
			if(HaveFeature(C_TRAIL,"tron") && HaveFeature(C_TRAIL,"tron_evil"))
			{
				Achs.Achieve(Achs.cAchFacTrons);
			}
			break;
		}
	}

	/// <summary>
	/// Combination achievements, checked after any selection. The switch uses only skinSelected's
	/// id, so an id shared across categories (such as "sol", "saturn" or "diamond") runs the same
	/// check from either category; each check then reads the current selections.
	/// </summary>
	private void AchievementSelected(Skin _sk)
	{
		switch(skinSelected.GetId())
		{
		//SKIN terra_planeta + SHAPE terra
		case "terra_planeta":
		case "terra":
			Shared.Log("Si tinc SELECCIONATS l'skin de la terra_planeta i el shape de la terra");
			if(SelectedFeature(C_SKIN,"terra_planeta") && SelectedFeature(C_SHAPE,"terra"))
			{
				Achs.Achieve(Achs.cAchFacEarth);
			}
			break;
		//SKIN saturn + SHAPE saturn
		case "saturn":
			Shared.Log("Si tinc SELECCIONATS l'skin de saturn i el shape de saturn");
			if(SelectedFeature(C_SKIN,"saturn") && SelectedFeature(C_SHAPE,"saturn"))
			{
				Achs.Achieve(Achs.cAchFacSaturn);
			}
			break;
		//SKIN jupiter + SHAPE jupiter
		case "jupiter":
			Shared.Log("Si tinc SELECCIONATS l'skin de jupiter i el shape de jupiter");
			if(SelectedFeature(C_SKIN,"jupiter") && SelectedFeature(C_SHAPE,"jupiter"))
			{
				Achs.Achieve(Achs.cAchFacJupiter);
			}
			break;
		//SKIN sol + INSIDE sol
		case "sol":
			Shared.Log("Si tinc SELECCIONATS l'skin del sol i el INSIDE del sol");
			if(SelectedFeature(C_SKIN,"sol") && SelectedFeature(C_INSIDE,"sol"))
			{
				Achs.Achieve(Achs.cAchFacSun);
			}
			break;
		//SKIN rainbow + DUST beach_ball + TRAIL rainbow
		case "rainbow":
		case "color_grid":
		case "beach_ball":
			Shared.Log("Si tinc SELECCIONATS l'skin de la beach_ball (o del cub de colors) i el trail de l'arc iris");
			// Either the colour-grid or the beach-ball skin, together with the rainbow trail,
			// earns this achievement.
			if(SelectedFeature(C_SKIN,"color_grid") || SelectedFeature(C_SKIN,"beach_ball"))
			{
				if(SelectedFeature(C_TRAIL, "rainbow"))
				{
					Achs.Achieve(Achs.cAchFacRainbow);
				}
			}
			break;
		//SKIN bombolla + DUST bombolles
		case "bombolla":
		case "bombolles":
			Shared.Log("Si tinc SELECCIONATS l'skin de la bombolla i el DUST de les bombolles");
			if(SelectedFeature(C_SKIN,"bombolla") && SelectedFeature(C_DUST,"bombolles"))
			{
				Achs.Achieve(Achs.cAchFacSoapBubbles);
			}
			break;
		//SKIN flames/flames2+ DUST fire/fire2
		case "flames":
		case "flames2":
		case "fire":
		case "fire2":
			Shared.Log("Si tinc SELECCIONATS l'skin de de flames OR flames2 i el DUST de fire OR fire2");
			// Either flames skin paired with either fire dust earns it.
			if(SelectedFeature(C_SKIN, "flames") || SelectedFeature(C_SKIN, "flames2"))
			{
				if(SelectedFeature(C_DUST, "fire") || SelectedFeature(C_DUST, "fire2"))
				{
					Achs.Achieve(Achs.cAchFacFlames);
				}
			}
			break;
		//SKIN dragon_ball + algun INSIDE de Dragon_Ball
		case "dragon_ball":
		case "dragon_ball_1":
		case "dragon_ball_2":
		case "dragon_ball_3":
		case "dragon_ball_4":
		case "dragon_ball_5":
		case "dragon_ball_6":
		case "dragon_ball_7":
		case "dragon_ball_8":
		case "dragon_ball_9":
		case "dragon_ball_10":
			Shared.Log("Si tinc SELECCIONATS l'skin de dragon ball i algun dels insides de dragon_Ball...");
			if(SelectedFeature(C_SKIN,"dragon_ball"))
			{
				// Any of the ten Dragon Ball insides counts when the Dragon Ball skin is on.
				if(SelectedFeature(C_INSIDE,"dragon_ball_1") || SelectedFeature(C_INSIDE,"dragon_ball_2") || SelectedFeature(C_INSIDE,"dragon_ball_3")
				   || SelectedFeature(C_INSIDE,"dragon_ball_4") || SelectedFeature(C_INSIDE,"dragon_ball_5") || SelectedFeature(C_INSIDE,"dragon_ball_6")
				   || SelectedFeature(C_INSIDE,"dragon_ball_7") || SelectedFeature(C_INSIDE,"dragon_ball_8") || SelectedFeature(C_INSIDE,"dragon_ball_9")
				   || SelectedFeature(C_INSIDE,"dragon_ball_10"))
				{
					Achs.Achieve(Achs.cAchFacDragonBall);
				}
			}
			break;
		//SKIN diamond + SHAPE algun de diamond
		case "diamond":
		case "diamond2":
		case "diamond_raw":
		case "diamond_polish":
		case "diamond_polish2":
			Shared.Log("Si tinc SELECCIONATS l'skin de diamond i algun dels shapes de diamond...");
			if(SelectedFeature(C_SKIN,"diamond"))
			{
				// The diamond skin with any of the five diamond shapes earns it.
				if(SelectedFeature(C_SHAPE,"diamond") || SelectedFeature(C_SHAPE,"diamond2") || SelectedFeature(C_SHAPE,"diamond_raw")
				   || SelectedFeature(C_SHAPE,"diamond_polish") || SelectedFeature(C_SHAPE,"diamond_polish2"))
				{
					Achs.Achieve(Achs.cAchFacDiamond);
				}
			}
			break;
		//SHAPE alguna star + INSIDE star + DUST star
		case "star":
		case "star1":
		case "star2":
		case "star_cut":
		case "stars":
			Shared.Log("Si tinc algun dels SHAPES d'stars, l'INSIDE D'STAR i el DUST d'STARs...");
			// Needs both the "stars" inside and the "stars" dust, plus any one of the four star
			// shapes.
			if(SelectedFeature(C_INSIDE,"stars") && SelectedFeature(C_DUST,"stars"))
			{
				if(SelectedFeature(C_SHAPE,"star") || SelectedFeature(C_SHAPE,"star1") || SelectedFeature(C_SHAPE,"star2") || SelectedFeature(C_SHAPE,"star_cut"))
				{
					Achs.Achieve(Achs.cAchFacStarsCombination);
				}
			}
			break;
		//TRAIL Green Ring + DUST lantern
		case "rings_green":
		case "green_lantern":
			Shared.Log("Si tinc el DUST Green Rings + Rastre Lantern Green");
			// The green rings dust and green lantern trail must both be applied.
			if(SelectedFeature(C_DUST,"rings_green") && SelectedFeature(C_TRAIL,"green_lantern"))
			{
				Achs.Achieve(Achs.cAchFacGreenFx);
			}
			break;
		}
	}

}
