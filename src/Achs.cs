/*
 * Holds the game's achievement catalogue and draws its scrollable list screen with Unity's
 * immediate-mode GUI. Init must run before any other member: it loads the icons once, registers
 * every achievement under its numeric id and splits them into achieved and unachieved dictionaries
 * by asking each one IsAchieved. Achieve moves one entry from the unachieved side to the achieved
 * side. Draw renders a header with a count and a progress bar, then the rows the GUITouchScroll
 * reports as visible, then three filter buttons. The filter buttons go through SetIdBotAct, which
 * resizes the scroller's cell count, and Updatee keeps the scroll position in step with touch
 * input; all state is static and shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every member used by the game is static; an instance only carries the two percentage fields,
/// which nothing in this class reads.
/// </summary>
public class Achs {
	/// <summary>
	/// Height of one drawn achievement row; rows are laid out 84 apart, so a 4-unit gap separates
	/// consecutive rows.
	/// </summary>
	private const float cAlt = 80;
	private const float cAltMargin = 4;

	/// <summary>
	/// Achievement ids run from 0 to 130 with no gaps, and Init registers each one exactly once
	/// with Dictionary.Add, which throws on a repeated key, so any new id needs a value not already
	/// used here. Ids ending in 0, 1, 2… are tiers of one counter whose hints ask for rising
	/// thresholds.
	/// </summary>
	public const uint cAchCanicasFirst0 = 0;
	public const uint cAchCanicasFirst1 = 1;
	public const uint cAchCanicasFirst2 = 2;
	public const uint cAchCanicasFirst3 = 3;
	public const uint cAchCanicasFirst4 = 4;
	public const uint cAchCanicasFirst5 = 5;
	public const uint cAchCanicasFirst6 = 6;
	public const uint cAchCanicasFirst7 = 7;
	public const uint cAchCanicasFirst8 = 8;
	public const uint cAchCanicasFirst9 = 9;
	public const uint cAchCanicasFirst10 = 10;

	/// <summary>
	/// Credits pair: entering the credits section, and reading it through to the end.
	/// </summary>
	public const uint cAchCredits = 11;
	public const uint cAchCreditsEnd = 12;

	/// <summary>
	/// Five shot tiers whose hints ask for 10, 40, 100, 250 and 500 shots; this class keeps no
	/// counter and only records the unlock when Achieve is called with the id.
	/// </summary>
	public const uint cAchShots0 = 13;
	public const uint cAchShots1 = 14;
	public const uint cAchShots2 = 15;
	public const uint cAchShots3 = 16;
	public const uint cAchShots4 = 17;

	/// <summary>
	/// Distance tiers, hinted at 1000 to 20000 decimeters travelled.
	/// </summary>
	public const uint cAchDistance0 = 18;
	public const uint cAchDistance1 = 19;
	public const uint cAchDistance2 = 20;
	public const uint cAchDistance3 = 21;
	public const uint cAchDistance4 = 22;

	public const uint cAchBounces0 = 23;
	public const uint cAchBounces1 = 24;
	public const uint cAchBounces2 = 25;
	public const uint cAchBounces3 = 26;
	public const uint cAchBounces4 = 27;

	public const uint cAchGuas0 = 28;
	public const uint cAchGuas1 = 29;
	public const uint cAchGuas2 = 30;
	public const uint cAchGuas3 = 31;
	public const uint cAchGuas4 = 32;

	/// <summary>
	/// Death tiers: a general count, then separate counts for falling, electrocution (Bolt) and
	/// burning (Fire), each with three thresholds.
	/// </summary>
	public const uint cAchDie0 = 33;
	public const uint cAchDie1 = 34;
	public const uint cAchDie2 = 35;

	public const uint cAchDieFall0 = 36;
	public const uint cAchDieFall1 = 37;
	public const uint cAchDieFall2 = 38;

	public const uint cAchDieBolt0 = 39;
	public const uint cAchDieBolt1 = 40;
	public const uint cAchDieBolt2 = 41;

	public const uint cAchDieFire0 = 42;
	public const uint cAchDieFire1 = 43;
	public const uint cAchDieFire2 = 44;

	public const uint cAchButtonPressed0 = 45;
	public const uint cAchButtonPressed1 = 46;
	public const uint cAchButtonPressed2 = 47;

	public const uint cAchTeleport0 = 48;
	public const uint cAchTeleport1 = 49;
	public const uint cAchTeleport2 = 50;

	public const uint cAchHoleInOne0 = 51;
	public const uint cAchHoleInOne1 = 52;
	public const uint cAchHoleInOne2 = 53;

	public const uint cAchPartides0 = 54;
	public const uint cAchPartides1 = 55;
	public const uint cAchPartides2 = 56;

	public const uint cAchPartidesReload0 = 57;
	public const uint cAchPartidesReload1 = 58;
	public const uint cAchPartidesReload2 = 59;

	public const uint cAchPartidesMenu0 = 60;
	public const uint cAchPartidesMenu1 = 61;
	public const uint cAchPartidesMenu2 = 62;

	public const uint cAchPartidesNextLevel0 = 63;
	public const uint cAchPartidesNextLevel1 = 64;
	public const uint cAchPartidesNextLevel2 = 65;

	public const uint cAchSecondChances0 = 66;
	public const uint cAchSecondChances1 = 67;
	public const uint cAchSecondChances2 = 68;

	public const uint cAchBoosters0 = 69;
	public const uint cAchBoosters1 = 70;
	public const uint cAchBoosters2 = 71;

	public const uint cAchMushrooms0 = 72;
	public const uint cAchMushrooms1 = 73;
	public const uint cAchMushrooms2 = 74;

	public const uint cAchFacBuy0 = 75;	
	public const uint cAchFacBuy1 = 76;	
	public const uint cAchFacBuy2 = 77;

	public const uint cAchFacSelected0 = 78;
	public const uint cAchFacSelected1 = 79;
	public const uint cAchFacSelected2 = 80;

	public const uint cAchDecoDia = 81;
	public const uint cAchDecoGreen = 82;
	public const uint cAchDecoCity = 83;
	public const uint cAchDecoDesert = 84;
	public const uint cAchDecoJungle = 85;
	public const uint cAchDecoEgipte = 86;
	public const uint cAchDecoFish = 87;
	public const uint cAchDecoSchool = 88;
	public const uint cAchDecoStar = 89;

	public const uint cAchPurchase = 90;
	public const uint cAchShare = 91;
	public const uint cAchShareStyle = 92;

	/// <summary>
	/// Tiers for owning Second Chance items on different levels, separate from
	/// cAchSecondChances0–2, which count uses.
	/// </summary>
	public const uint cAchFinishedLevels102 = 93;
	public const uint cAchCompletedLevels102 = 94;

	public const uint cAchFacAllGlass = 95;
	public const uint cAchFacEarth = 96;
	public const uint cAchFacSaturn = 97;
	public const uint cAchFacJupiter = 98;
	public const uint cAchFacSun = 99;
	public const uint cAchFacRainbow = 100;
	public const uint cAchFacSoapBubbles = 101;
	public const uint cAchFacFlames = 102;
	public const uint cAchFacDragonBall = 103;
	public const uint cAchFacMoons = 104;
	public const uint cAchFacDiamond = 105;
	public const uint cAchFacMetallics = 106;
	public const uint cAchFacSpikes = 107;
	public const uint cAchFacStars = 108;
	public const uint cAchFacStarsCombination = 109;
	public const uint cAchFacChops = 110;
	public const uint cAchFacStreaks = 111;
	public const uint cAchFacCurrencies = 112;
	public const uint cAchFacInvaders = 113;
	public const uint cAchFacDragonBallAll = 114;
	public const uint cAchFacGreenFx = 115;
	public const uint cAchFacTrons = 116;

	public const uint cAchFirstTime = 117;
	public const uint cAchAllLevelsUnlocked = 118;

	public const uint cAchDecoDiaGua = 119;
	public const uint cAchDecoGreenGua = 120;
	public const uint cAchDecoCityGua = 121;
	public const uint cAchDecoDesertGua = 122;
	public const uint cAchDecoJungleGua = 123;
	public const uint cAchDecoEgipteGua = 124;
	public const uint cAchDecoFishGua = 125;
	public const uint cAchDecoSchoolGua = 126;
	public const uint cAchDecoStarGua = 127;

	public const uint cAchSecondChancesTotals0 = 128;
	public const uint cAchSecondChancesTotals1 = 129;
	public const uint cAchSecondChancesTotals2 = 130;


	/// <summary>
	/// Reloaded on every Init call, unlike the textures and dictionaries below, which are built
	/// only on the first call.
	/// </summary>
	static GUISkin guiSkin;
	/// <summary>
	/// Master table of every achievement; arAchieved and arUnachieved partition the same objects so
	/// that, after Init, each id sits in exactly one of them, and Achieve keeps that split. Draw
	/// reads all three by position with ElementAt.
	/// </summary>
	private static Dictionary<uint, Achievement> arAchievements;
	private static Dictionary<uint, Achievement> arAchieved, arUnachieved;
	/// <summary>
	/// Scratch values shared by Draw and SetIdBotAct; each use assigns them first, so nothing
	/// carries over between calls.
	/// </summary>
	private static int i, iHelp;
	private static uint uiHelp;
	private static Rect rHelp, rHelp2, rHelp3;
	private static string sHelp;
	private static bool bHelp;
	private static Achievement ach;
	private static GUITouchScroll scroll;
	private static float fHelp;
	private static Color blauClar;

	public string strPorc = "0.0";
	private float porc;

	/// <summary>
	/// Set on the first Init so textures, dictionaries and the scroller are created only once.
	/// </summary>
	private static bool flagInit = false;
	private static Texture2D txOk, txCandau, txCanicaSimple, txCanicaPle, txCredits, txFletxa, txInHole, txDead;
	private static Texture2D txButton, txTeleport, txBooster, txPlus, txBounce, txBolet, txPlay;
	private static Texture2D txSocial, txPurchase, txEstrella;
	private static Texture2D txFactory, txSkin, txShape, txInside, txDust, txTrail;
	/// <summary>
	/// Active list filter: 0 shows all achievements, 1 only achieved ones, 2 only unachieved ones.
	/// It selects both the count shown in the header and the dictionary the rows come from.
	/// </summary>
	private static ushort idBotAct = 0;
	/// <summary>
	/// Position shared between GUI.BeginScrollView and the touch scroller so that either input
	/// source moves the same view.
	/// </summary>
	private static Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// Tint applied to locked rows.
	/// </summary>
	private static Color grisClar = new Color(0.9f, 0.9f, 0.95f);

	/// <summary>
	/// Safe to call repeatedly: only the skin is reloaded, and the catalogue is not rebuilt or
	/// re-partitioned after the first call.
	/// </summary>
	public static void Init() {
		guiSkin = Resources.Load("skCanicas") as GUISkin;
		if (!flagInit) {
			// Highlight tint used by Destacat for the selected filter button.
			blauClar = Shared.ColorToFloat(0, 206, 256);
			flagInit = true;
			txOk = Resources.Load("Textures/ok") as Texture2D;
			txCandau = Resources.Load("Textures/candau") as Texture2D;
			txCanicaSimple = Resources.Load("Textures/Gui/icoCanicaSimple") as Texture2D;
			txCanicaPle = Resources.Load("Textures/canicaPle") as Texture2D;
			txCredits = Resources.Load("Textures/Gui/credits") as Texture2D;
			txFletxa = Resources.Load("Textures/Gui/fletxa") as Texture2D;
			txInHole = Resources.Load("Textures/Gui/inHole") as Texture2D;
			txDead = Resources.Load("Textures/Gui/skull") as Texture2D;
			txButton = Resources.Load("Textures/Missatges/interruptorBoto") as Texture2D;
			txTeleport = Resources.Load("Textures/Missatges/interruptorTeletransport") as Texture2D;
			txBooster = Resources.Load("Textures/Missatges/interruptorPropulsor") as Texture2D;
			txPlus = Resources.Load("Textures/Missatges/botoPlusNormal") as Texture2D;
			txBolet = Resources.Load("Textures/Gui/bolet") as Texture2D;
			txBounce = Resources.Load("Textures/Gui/bounce") as Texture2D;
			txPlay = Resources.Load("Textures/Gui/play") as Texture2D;
			// The social icon is picked from Shared.flagFacebook at the first Init only; a later
			// change of the flag keeps the first icon.
			if (Shared.flagFacebook) {
				txSocial = Resources.Load("Textures/Gui/facebookOver") as Texture2D;
			} else {
				txSocial = Resources.Load("Textures/Gui/twitterOver") as Texture2D;
			}
			txPurchase = Resources.Load("Textures/Gui/purchase") as Texture2D;
			txEstrella = Resources.Load("Textures/Gui/estrella") as Texture2D;
			txFactory = Resources.Load("Textures/Gui/factory") as Texture2D;
			txSkin = Resources.Load("Textures/Gui/ico_skin") as Texture2D;
			txShape = Resources.Load("Textures/Gui/ico_shape") as Texture2D;
			txInside = Resources.Load("Textures/Gui/ico_inside") as Texture2D;
			txDust = Resources.Load("Textures/Gui/ico_dust") as Texture2D;
			txTrail = Resources.Load("Textures/Gui/ico_trail") as Texture2D;

			// The dictionaries are created before any Add so the partition loop below has
			// somewhere to put each entry.
			arAchieved = new Dictionary<uint, Achievement>();
			arUnachieved = new Dictionary<uint, Achievement>();
			arAchievements = new Dictionary<uint, Achievement>();
			// Each entry is keyed by its constant and also given the same id in its constructor.
			// The partition loop files entries by IdAch while Achieve looks them up by key, so the
			// two must match or the achieved and unachieved sets drift apart.
			arAchievements.Add(cAchFirstTime, new Achievement(cAchFirstTime, _description: "Thank you to Play Canica Game!", _tx: txCanicaSimple, _hint: "Start the game for the First Time"));
			arAchievements.Add(cAchCanicasFirst0, new Achievement(cAchCanicasFirst0, _description: "First Time Zero", _tx: txCanicaPle, _hint: "First Time you achieve 0 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst1, new Achievement(cAchCanicasFirst1, _description: "First Time One", _tx: txCanicaPle, _hint: "First Time you achieve 1 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst2, new Achievement(cAchCanicasFirst2, _description: "First Time Two", _tx: txCanicaPle, _hint: "First Time you achieve 2 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst3, new Achievement(cAchCanicasFirst3, _description: "First Time Three", _tx: txCanicaPle, _hint: "First Time you achieve 3 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst4, new Achievement(cAchCanicasFirst4, _description: "First Time Four", _tx: txCanicaPle, _hint: "First Time you achieve 4 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst5, new Achievement(cAchCanicasFirst5, _description: "First Time Five", _tx: txCanicaPle, _hint: "First Time you achieve 5 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst6, new Achievement(cAchCanicasFirst6, _description: "First Time Six", _tx: txCanicaPle, _hint: "First Time you achieve 6 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst7, new Achievement(cAchCanicasFirst7, _description: "First Time Seven", _tx: txCanicaPle, _hint: "First Time you achieve 7 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst8, new Achievement(cAchCanicasFirst8, _description: "First Time Eight", _tx: txCanicaPle, _hint: "First Time you achieve 8 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst9, new Achievement(cAchCanicasFirst9, _description: "First Time Nine", _tx: txCanicaPle, _hint: "First Time you achieve 9 Canicas playing a Level"));
			arAchievements.Add(cAchCanicasFirst10, new Achievement(cAchCanicasFirst10, _description: "First Time Ten", _tx: txCanicaPle, _hint: "First Time you achieve 10 Canicas playing a Level"));

			arAchievements.Add(cAchCredits, new Achievement(cAchCredits, _description: "Who the hell...", _tx: txCredits, _hint: "Enter the Credits section"));
			arAchievements.Add(cAchCreditsEnd, new Achievement(cAchCreditsEnd, _description: "Curiosity Master", _tx: txCredits, _hint: "Read the Credits section until it finishes"));

			arAchievements.Add(cAchShots0, new Achievement(cAchShots0, _description: "Beginner Shoter", _tx: txFletxa, _hint: "Do 10 Shots"));
			arAchievements.Add(cAchShots1, new Achievement(cAchShots1, _description: "Good Shoter", _tx: txFletxa, _hint: "Do 40 Shots"));
			arAchievements.Add(cAchShots2, new Achievement(cAchShots2, _description: "Pro Shoter", _tx: txFletxa, _hint: "Do 100 Shots"));
			arAchievements.Add(cAchShots3, new Achievement(cAchShots3, _description: "Genius Shoter", _tx: txFletxa, _hint: "Do 250 Shots"));
			arAchievements.Add(cAchShots4, new Achievement(cAchShots4, _description: "The Shoter God", _tx: txFletxa, _hint: "Do 500 Shots"));

			arAchievements.Add(cAchDistance0, new Achievement(cAchDistance0, _description: "Beginner Runner", _tx: txTrail, _hint: "Travel 1000 decimeters"));
			arAchievements.Add(cAchDistance1, new Achievement(cAchDistance1, _description: "Good Runner", _tx: txTrail, _hint: "Travel 2000 decimeters"));
			arAchievements.Add(cAchDistance2, new Achievement(cAchDistance2, _description: "Pro Runner", _tx: txTrail, _hint: "Travel 5000 decimeters"));
			arAchievements.Add(cAchDistance3, new Achievement(cAchDistance3, _description: "Genius Runner", _tx: txTrail, _hint: "Travel 10000 decimeters"));
			arAchievements.Add(cAchDistance4, new Achievement(cAchDistance4, _description: "The Runner God", _tx: txTrail, _hint: "Travel 20000 decimeters"));

			arAchievements.Add(cAchBounces0, new Achievement(cAchBounces0, _description: "Beginner Bouncer", _tx: txBounce, _hint: "Do 100 bounces (bounces on Mushrooms aren't valid)"));
			arAchievements.Add(cAchBounces1, new Achievement(cAchBounces1, _description: "Good Bouncer", _tx: txBounce, _hint: "Do 300 bounces (bounces on Mushrooms aren't valid)"));
			arAchievements.Add(cAchBounces2, new Achievement(cAchBounces2, _description: "Bouncer Pro", _tx: txBounce, _hint: "Do 700 bounces (bounces on Mushrooms aren't valid)"));
			arAchievements.Add(cAchBounces3, new Achievement(cAchBounces3, _description: "Bouncer Genius", _tx: txBounce, _hint: "Do 1500 bounces (bounces on Mushrooms aren't valid)"));
			arAchievements.Add(cAchBounces4, new Achievement(cAchBounces4, _description: "The Bouncer God", _tx: txBounce, _hint: "Do 3000 bounces (bounces on Mushrooms aren't valid)"));

			arAchievements.Add(cAchGuas0, new Achievement(cAchGuas0, _description: "First Time in-Hole", _tx: txInHole, _hint: "Enter the Hole 1 time"));
			arAchievements.Add(cAchGuas1, new Achievement(cAchGuas1, _description: "Good in-Holes", _tx: txInHole, _hint: "Enter the Hole 10 times"));
			arAchievements.Add(cAchGuas2, new Achievement(cAchGuas2, _description: "In-Holes Pro", _tx: txInHole, _hint: "Enter the Hole 30 times"));
			arAchievements.Add(cAchGuas3, new Achievement(cAchGuas3, _description: "In-Holes Genius", _tx: txInHole, _hint: "Enter the Hole 80 times"));
			arAchievements.Add(cAchGuas4, new Achievement(cAchGuas4, _description: "The In-Holes God", _tx: txInHole, _hint: "Enter the Hole 150 times"));

			arAchievements.Add(cAchBoosters0, new Achievement(cAchBoosters0, _description: "First Time Booster", _tx: txBooster, _hint: "Use a booster 1 time"));
			arAchievements.Add(cAchBoosters1, new Achievement(cAchBoosters1, _description: "Booster Pro", _tx: txBooster, _hint: "Use a booster 50 times"));
			arAchievements.Add(cAchBoosters2, new Achievement(cAchBoosters2, _description: "Booster Genius", _tx: txBooster, _hint: "Use a booster 400 times"));

			arAchievements.Add(cAchMushrooms0, new Achievement(cAchMushrooms0, _description: "First Mushroom Hit", _tx: txBolet, _hint: "Hit 1 Mushroom"));
			arAchievements.Add(cAchMushrooms1, new Achievement(cAchMushrooms1, _description: "Mushroom Hit Pro", _tx: txBolet, _hint: "Hit 100 Mushrooms"));
			arAchievements.Add(cAchMushrooms2, new Achievement(cAchMushrooms2, _description: "Mushroom Hit Genius", _tx: txBolet, _hint: "Hit 1000 Mushrooms"));

			arAchievements.Add(cAchTeleport0, new Achievement(cAchTeleport0, _description: "First Time Teleport", _tx: txTeleport, _hint: "Teleported 1 time"));
			arAchievements.Add(cAchTeleport1, new Achievement(cAchTeleport1, _description: "Teleport Pro", _tx: txTeleport, _hint: "Teleported 10 times"));
			arAchievements.Add(cAchTeleport2, new Achievement(cAchTeleport2, _description: "Teleport Genius", _tx: txTeleport, _hint: "Teleported 50 times"));

			arAchievements.Add(cAchButtonPressed0, new Achievement(cAchButtonPressed0, _description: "First Time Button Presser", _tx: txButton, _hint: "Button pressed by the Canica 1 time"));
			arAchievements.Add(cAchButtonPressed1, new Achievement(cAchButtonPressed1, _description: "Button Presser Pro", _tx: txButton, _hint: "Button pressed by the Canica 10 times"));
			arAchievements.Add(cAchButtonPressed2, new Achievement(cAchButtonPressed2, _description: "Button Presser Genius", _tx: txButton, _hint: "Button pressed by the Canica 50 times"));

			arAchievements.Add(cAchDie0, new Achievement(cAchDie0, _description: "First Time Dead", _tx: txDead, _hint: "Dead 1 time"));
			arAchievements.Add(cAchDie1, new Achievement(cAchDie1, _description: "Dead Pro", _tx: txDead, _hint: "Dead 40 times"));
			arAchievements.Add(cAchDie2, new Achievement(cAchDie2, _description: "Dead Genius", _tx: txDead, _hint: "Dead 150 times"));

			arAchievements.Add(cAchDieFall0, new Achievement(cAchDieFall0, _description: "First Time Falling Down", _tx: txDead, _hint: "Fall down 1 time"));
			arAchievements.Add(cAchDieFall1, new Achievement(cAchDieFall1, _description: "Falling Down Pro", _tx: txDead, _hint: "Fall down 20 times"));
			arAchievements.Add(cAchDieFall2, new Achievement(cAchDieFall2, _description: "Falling Down Genius", _tx: txDead, _hint: "Fall down 80 times"));

			arAchievements.Add(cAchDieBolt0, new Achievement(cAchDieBolt0, _description: "First Time Electric Shock", _tx: txDead, _hint: "1 time Electrocuted"));
			arAchievements.Add(cAchDieBolt1, new Achievement(cAchDieBolt1, _description: "Electric Shock Pro", _tx: txDead, _hint: "15 times Electrocuted"));
			arAchievements.Add(cAchDieBolt2, new Achievement(cAchDieBolt2, _description: "Electric Shock Genius", _tx: txDead, _hint: "50 times Electrocuted"));

			arAchievements.Add(cAchDieFire0, new Achievement(cAchDieFire0, _description: "First Time Burn", _tx: txDead, _hint: "1 time Burned"));
			arAchievements.Add(cAchDieFire1, new Achievement(cAchDieFire1, _description: "Burn Pro", _tx: txDead, _hint: "15 times Burned"));
			arAchievements.Add(cAchDieFire2, new Achievement(cAchDieFire2, _description: "Burn Genius", _tx: txDead, _hint: "50 times Burned"));

			arAchievements.Add(cAchHoleInOne0, new Achievement(cAchHoleInOne0, _description: "Hole in One First Time", _tx: txInHole, _hint: "1 Hole in One"));
			arAchievements.Add(cAchHoleInOne1, new Achievement(cAchHoleInOne1, _description: "Hole In One Pro", _tx: txInHole, _hint: "10 Holes in One"));
			arAchievements.Add(cAchHoleInOne2, new Achievement(cAchHoleInOne2, _description: "Hole In One Genius", _tx: txInHole, _hint: "40 Holes in One"));

			arAchievements.Add(cAchPartides0, new Achievement(cAchPartides0, _description: "Beginner Player", _tx: txPlay, _hint: "Start a game 1 time"));
			arAchievements.Add(cAchPartides1, new Achievement(cAchPartides1, _description: "Pro Player", _tx: txPlay, _hint: "Start a game 100 times"));
			arAchievements.Add(cAchPartides2, new Achievement(cAchPartides2, _description: "Genius Player", _tx: txPlay, _hint: "Start a game 500 times"));

			arAchievements.Add(cAchPartidesReload0, new Achievement(cAchPartidesReload0, _description: "Beginner Reloader", _tx: txPlay, _hint: "Game reloaded 10 times"));
			arAchievements.Add(cAchPartidesReload1, new Achievement(cAchPartidesReload1, _description: "Pro Reloader", _tx: txPlay, _hint: "Game reloaded 80 times"));
			arAchievements.Add(cAchPartidesReload2, new Achievement(cAchPartidesReload2, _description: "Genius Reloader", _tx: txPlay, _hint: "Game reloaded 400 times"));

			arAchievements.Add(cAchPartidesMenu0, new Achievement(cAchPartidesMenu0, _description: "First Time Menu Player", _tx: txPlay, _hint: "Start a game from the menu 1 time"));
			arAchievements.Add(cAchPartidesMenu1, new Achievement(cAchPartidesMenu1, _description: "Menu Player Pro", _tx: txPlay, _hint: "Start a game from the menu 40 times"));
			arAchievements.Add(cAchPartidesMenu2, new Achievement(cAchPartidesMenu2, _description: "Menu Player Genius", _tx: txPlay, _hint: "Start a game from the menu 150 times"));

			arAchievements.Add(cAchPartidesNextLevel0, new Achievement(cAchPartidesNextLevel0, _description: "Next Level First Time", _tx: txPlay, _hint: "Go to the Next Level 1 time"));
			arAchievements.Add(cAchPartidesNextLevel1, new Achievement(cAchPartidesNextLevel1, _description: "Next Level Pro", _tx: txPlay, _hint: "Go to the Next Level 20 times"));
			arAchievements.Add(cAchPartidesNextLevel2, new Achievement(cAchPartidesNextLevel2, _description: "Next Level Genius", _tx: txPlay, _hint: "Go to the Next Level 80 times"));

			arAchievements.Add(cAchSecondChances0, new Achievement(cAchSecondChances0, _description: "Second Chance First Time User", _tx: txPlus, _hint: "Use 1 Second Chance"));
			arAchievements.Add(cAchSecondChances1, new Achievement(cAchSecondChances1, _description: "Second Chance Pro User", _tx: txPlus, _hint: "Use 30 Second Chances"));
			arAchievements.Add(cAchSecondChances2, new Achievement(cAchSecondChances2, _description: "Second Chance Genius User", _tx: txPlus, _hint: "Use 100 Second Chances"));

			arAchievements.Add(cAchSecondChancesTotals0, new Achievement(cAchSecondChancesTotals0, _description: "Second Chance First Time Owner", _tx: txPlus, _hint: "Achieve 1 Second Chance Item on different Levels"));
			arAchievements.Add(cAchSecondChancesTotals1, new Achievement(cAchSecondChancesTotals1, _description: "Second Chance Pro Owner", _tx: txPlus, _hint: "Achieve 8 Second Chance Items on different Levels"));
			arAchievements.Add(cAchSecondChancesTotals2, new Achievement(cAchSecondChancesTotals2, _description: "Second Chance Genius Owner", _tx: txPlus, _hint: "Achieve 20 Second Chance Items on different Levels"));

			arAchievements.Add(cAchFacBuy0, new Achievement(cAchFacBuy0, _description: "First Time Factory Buyer", _tx: txFactory, _hint: "Buy 1 item at the Factory"));
			arAchievements.Add(cAchFacBuy1, new Achievement(cAchFacBuy1, _description: "Factory Buyer Pro", _tx: txFactory, _hint: "Buy 20 items at the Factory"));
			arAchievements.Add(cAchFacBuy2, new Achievement(cAchFacBuy2, _description: "Factory Buyer Genius", _tx: txFactory, _hint: "Buy 80 items at the Factory"));

			arAchievements.Add(cAchFacSelected0, new Achievement(cAchFacSelected0, _description: "Second Time Factory Selector", _tx: txFactory, _hint: "Select 2 items at the Factory"));
			arAchievements.Add(cAchFacSelected1, new Achievement(cAchFacSelected1, _description: "Factory Selector Pro", _tx: txFactory, _hint: "Select 200 items at the Factory"));
			arAchievements.Add(cAchFacSelected2, new Achievement(cAchFacSelected2, _description: "Factory Selector Genius", _tx: txFactory, _hint: "Select 1000 items at the Factory"));

			arAchievements.Add(cAchDecoDiaGua, new Achievement(cAchDecoDiaGua, _description: "Hole in all Day Levels", _tx: txInHole, _hint: "Hole in all 'Day' decoration Levels"));
			arAchievements.Add(cAchDecoGreenGua, new Achievement(cAchDecoGreenGua, _description: "Hole in all Green Levels", _tx: txInHole, _hint: "Hole in all 'Green' decoration Levels"));
			arAchievements.Add(cAchDecoCityGua, new Achievement(cAchDecoCityGua, _description: "Hole in all City Levels", _tx: txInHole, _hint: "Hole in all 'City' decoration Levels"));
			arAchievements.Add(cAchDecoDesertGua, new Achievement(cAchDecoDesertGua, _description: "Hole in all Desert Levels", _tx: txInHole, _hint: "Hole in all 'Desert' decoration Levels"));
			arAchievements.Add(cAchDecoJungleGua, new Achievement(cAchDecoJungleGua, _description: "Hole in all Jungle Levels", _tx: txInHole, _hint: "Hole in all 'Jungle' decoration Levels"));
			arAchievements.Add(cAchDecoEgipteGua, new Achievement(cAchDecoEgipteGua, _description: "Hole in all Egypt Levels", _tx: txInHole, _hint: "Hole in all 'Egypt' decoration Levels"));
			arAchievements.Add(cAchDecoFishGua, new Achievement(cAchDecoFishGua, _description: "Hole in all Fish Levels", _tx: txInHole, _hint: "Hole in all 'Fish' decoration Levels"));
			arAchievements.Add(cAchDecoSchoolGua, new Achievement(cAchDecoSchoolGua, _description: "Hole in all School Levels", _tx: txInHole, _hint: "Hole in all 'School' decoration Levels"));
			arAchievements.Add(cAchDecoStarGua, new Achievement(cAchDecoStarGua, _description: "Hole in all Star Levels", _tx: txInHole, _hint: "Hole in all 'Star' decoration Levels"));

			arAchievements.Add(cAchDecoDia, new Achievement(cAchDecoDia, _description: "All 'Day' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'Day' decoration Levels"));
			arAchievements.Add(cAchDecoGreen, new Achievement(cAchDecoGreen, _description: "All 'Green' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'Green' decoration Levels"));
			arAchievements.Add(cAchDecoCity, new Achievement(cAchDecoCity, _description: "All 'City' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'City' decoration Levels"));
			arAchievements.Add(cAchDecoDesert, new Achievement(cAchDecoDesert, _description: "All 'Desert' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'Desert' decoration Levels"));
			arAchievements.Add(cAchDecoJungle, new Achievement(cAchDecoJungle, _description: "All 'Jungle' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'Jungle' decoration Levels"));
			arAchievements.Add(cAchDecoEgipte, new Achievement(cAchDecoEgipte, _description: "All 'Egypt' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'Egypt' decoration Levels"));
			arAchievements.Add(cAchDecoFish, new Achievement(cAchDecoFish, _description: "All 'Fish' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'Fish' decoration Levels"));
			arAchievements.Add(cAchDecoSchool, new Achievement(cAchDecoSchool, _description: "All 'School' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'School' decoration Levels"));
			arAchievements.Add(cAchDecoStar, new Achievement(cAchDecoStar, _description: "All 'Star' Levels Perfect", _tx: txEstrella, _hint: "Achieve 10 Canicas on all 'Star' decoration Levels"));

			arAchievements.Add(cAchFacAllGlass, new Achievement(cAchFacAllGlass, _description: "All Glass", _tx: txSkin, _hint: "Factory: Buy all the skin glasses"));
			arAchievements.Add(cAchFacEarth, new Achievement(cAchFacEarth, _description: "Mother Earth", _tx: txShape, _hint: "Factory: Buy & Select Earth Skin & Shape"));
			arAchievements.Add(cAchFacSaturn, new Achievement(cAchFacSaturn, _description: "King of Rings Planet", _tx: txShape, _hint: "Factory: Buy & Select Saturn Skin & Shape"));
			arAchievements.Add(cAchFacJupiter, new Achievement(cAchFacJupiter, _description: "Largest in Solar System", _tx: txShape, _hint: "Factory: Jupiter Skin & Shape"));
			arAchievements.Add(cAchFacSun, new Achievement(cAchFacSun, _description: "Full Burning Sun", _tx: txSkin, _hint: "Factory: Sun Skin & Inside"));
			arAchievements.Add(cAchFacRainbow, new Achievement(cAchFacRainbow, _description: "Rainbow Color Master", _tx: txSkin, _hint: "Factory: Buy & Select Rainbow Trail & Color Grid or Beach Ball Skins"));
			arAchievements.Add(cAchFacSoapBubbles, new Achievement(cAchFacSoapBubbles, _description: "Soap Bubbles", _tx: txDust, _hint: "Factory: Buy & Select Soap Bubble Skin & Dust"));
			arAchievements.Add(cAchFacFlames, new Achievement(cAchFacFlames, _description: "Flames", _tx: txDust, _hint: "Factory: Buy & Select Flames 1 or 2 Skins & Fire 1 or 2 Dusts"));
			arAchievements.Add(cAchFacDragonBall, new Achievement(cAchFacDragonBall, _description: "Complete Ball Dragon", _tx: txInside, _hint: "Factory: Buy & Select Dragon Ball Skin & any Dragon Ball Inside"));
			arAchievements.Add(cAchFacMoons, new Achievement(cAchFacMoons, _description: "All Solar System Moons", _tx: txSkin, _hint: "Factory: Buy the Moon, Ganimedes, Io, Europa & Callisto Skins"));
			arAchievements.Add(cAchFacDiamond, new Achievement(cAchFacDiamond, _description: "Diamond", _tx: txSkin, _hint: "Factory: Buy & Select Diamond Skin & any Diamond Shape"));
			arAchievements.Add(cAchFacMetallics, new Achievement(cAchFacMetallics, _description: "Every Metal", _tx: txSkin, _hint: "Factory: Buy Fence, Holes, Crossed & Hexagonal Metallic Skins"));
			arAchievements.Add(cAchFacSpikes, new Achievement(cAchFacSpikes, _description: "Spikes", _tx: txShape, _hint: "Factory: Buy Spikes, Spikes 2 & Spikes 3 Shapes"));
			arAchievements.Add(cAchFacStars, new Achievement(cAchFacStars, _description: "Stars", _tx: txInside, _hint: "Factory: Buy Star, Star 2, Star 3 & Star Cut Shapes"));
			arAchievements.Add(cAchFacStarsCombination, new Achievement(cAchFacStarsCombination, _description: "Star Combination", _tx: txInside, _hint: "Factory: Buy & Select Star Inside & Dust & any Star Shape"));
			arAchievements.Add(cAchFacChops, new Achievement(cAchFacChops, _description: "Chops", _tx: txShape, _hint: "Factory: Buy Chop, Chop Side & Chop Double Shapes"));
			arAchievements.Add(cAchFacStreaks, new Achievement(cAchFacStreaks, _description: "Streaks", _tx: txInside, _hint: "Factory: Buy Streak, Streak 2, Streak Wide, Streak Free & Streak Spiral Insides"));
			arAchievements.Add(cAchFacCurrencies, new Achievement(cAchFacCurrencies, _description: "Currencies", _tx: txInside, _hint: "Factory: Buy Euro, Dollar & Yan/Yuen Currencies Insides"));
			arAchievements.Add(cAchFacInvaders, new Achievement(cAchFacInvaders, _description: "Space Invaders", _tx: txInside, _hint: "Factory: Buy Standard, Arms Up, Jelly & Octopus Space Invader Insides"));
			arAchievements.Add(cAchFacDragonBallAll, new Achievement(cAchFacDragonBallAll, _description: "All Dragon Balls", _tx: txInside, _hint: "Factory: Buy all the Dragon Ball Star Insides"));
			arAchievements.Add(cAchFacGreenFx, new Achievement(cAchFacGreenFx, _description: "Green FX", _tx: txTrail, _hint: "Factory: Buy & Select Green Lantern Trail & Green Rings Dust"));
			arAchievements.Add(cAchFacTrons, new Achievement(cAchFacTrons, _description: "Trons", _tx: txTrail, _hint: "Factory: Buy Tron & Evil Tron Trails"));

			arAchievements.Add(cAchAllLevelsUnlocked, new Achievement(cAchAllLevelsUnlocked, _description: "All Levels Unlocked!", _tx: txCanicaSimple, _hint: "Unlock All Levels"));
			arAchievements.Add(cAchFinishedLevels102, new Achievement(cAchFinishedLevels102, _description: "All 102 Levels Finished!", _tx: txCanicaSimple, _hint: "Hole in all 102 Original Levels"));
			arAchievements.Add(cAchCompletedLevels102, new Achievement(cAchCompletedLevels102, _description: "All 102 Levels Totally Completed!", _tx: txCanicaSimple, _hint: "Achieve 10 Canicas on all 102 Original Levels"));

			arAchievements.Add(cAchPurchase, new Achievement(cAchPurchase, _description: "In App Purchaser", _tx: txPurchase, _hint: "Purchase something: Upgrade to Full, Unlock Levels or a CaniCoins Pack"));
			arAchievements.Add(cAchShare, new Achievement(cAchShare, _description: "Socially Active", _tx: txSocial, _hint: "Share something on facebook or twitter"));
			arAchievements.Add(cAchShareStyle, new Achievement(cAchShareStyle, _description: "Canica Style Sharer", _tx: txSocial, _hint: "Share an image of your Canica Style on facebook or twitter"));

			// Initial partition by whatever each Achievement reports at this moment; later changes
			// only arrive through Achieve.
			foreach (Achievement a in arAchievements.Values) {
				if (a.IsAchieved())
					arAchieved.Add(a.IdAch, a);
				else
					arUnachieved.Add(a.IdAch, a);
			}

			// Viewport 430 high and boxW-14 wide; content height is one 84-unit cell per
			// achievement, so with the 131 ids above it is 131 × 84 = 11004. The cell count
			// matches filter 0, which is the initial value of idBotAct.
			scroll = new GUITouchScroll(false, new Rect(0, 0, Shared.boxW - 14, 430), new Rect(0, 0, Shared.boxW - 40, arAchievements.Count * 84), 84, arAchievements.Count);
		}
	}

	/// <summary>
	/// Has every achievement write its own stored preference; nothing here depends on the order.
	/// </summary>
	public static void SetPlayerPrefs() {
		foreach (Achievement a in arAchievements.Values) {
			a.SetPlayerPref();
		}
	}

	/// <summary>
	/// An unknown id makes the indexer throw KeyNotFoundException. The entry is moved only when
	/// Achievement.Achieve returns true; if it returned true for an id already in arAchieved, the
	/// Add would throw on the duplicate key. The scroller's cell count is not changed here, and
	/// SetIdBotAct recomputes it when a filter is chosen.
	/// </summary>
	public static void Achieve(uint _idAch) {
		if (arAchievements[_idAch].Achieve()) {
			arAchieved.Add(_idAch, arAchievements[_idAch]);
			arUnachieved.Remove(_idAch);
		}
	}

	/// <summary>
	/// Meant to run each frame: the touch scroller advances its own state, and its position is
	/// copied into scrollPosition only when it reports true.
	/// </summary>
	public static void Updatee() {		
		if (scroll.Updatee()) {
			scrollPosition = scroll.GetScrollPosition();
		}
	}

	/// <summary>
	/// Falls back to the padlock texture when an achievement has no icon, so every row draws an
	/// image.
	/// </summary>
	private static Texture2D AchGetTx(Achievement _ach) {
		if (_ach.GetTx() == null)
			return txCandau;
		return _ach.GetTx();
	}

	/// <summary>
	/// Panel is drawn at a fixed x of 505 and at _posY. Order matters: the header and progress bar
	/// come first, then the scroll view whose y depends on them, then the filter buttons drawn
	/// outside the group in screen coordinates.
	/// </summary>
	public static void Draw(float _posY)  {
		rHelp = new Rect(505, _posY, Shared.boxW, Shared.boxHLanguages);
		// The touch area is the panel minus its right 26 units, which keeps that strip out of
		// touch scrolling.
		scroll.UpdateRectInteractive(new UnityEngine.Rect(rHelp.x, rHelp.y, rHelp.width - 26, rHelp.height));
		// PINTAR INTERFICIE
		GUI.BeginGroup(rHelp);
		GUI.Box(new Rect(0, 0, Shared.boxW, Shared.boxHLanguages), string.Empty);

		// From here on coordinates are relative to the group opened above.
		rHelp = new Rect(Shared.boxMargin, Shared.boxMargin, Shared.boxW - Shared.boxMargin * 2, Shared.botH);
		GUI.Label(rHelp, Lang.Get(Lang.tAchievements), "creditsMain");

		rHelp.y += Shared.boxInlineBig;
		rHelp.height = Shared.boxLine;
		GUI.color = Color.black;
		// Header count follows the filter: the total number of achievements,
		// Achievement.TotalCompleted, or Achievement.GetLeft (a uint, hence the separate
		// variable).
		switch (idBotAct) {
			case 1:
				iHelp = Achievement.TotalCompleted;
				sHelp = iHelp.ToString();
				break;
			case 2:
				uiHelp = Achievement.GetLeft();
				sHelp = uiHelp.ToString();
				break;
			default:
				sHelp = arAchievements.Count.ToString();
				break;
		}
		// Shows the count in parentheses followed by the completion text, e.g. "(131)    " plus
		// the percentage string.
		GUI.Label(rHelp, "(" + sHelp + ")    " + Achievement.GetPorcCompleted(), "arialWhiteRightBottom");
		GUI.color = Color.white;

		rHelp.y += Shared.boxLine;
		GUI.Box(new Rect(rHelp.x, rHelp.y, rHelp.width, 32), string.Empty);
		// Bar width is the inner width times GetPorcFloat. With a width of 417 and a value of 0.25
		// the bar is 400 × 0.25 = 100 wide; a value of 0 gives 0, which is raised to 16 so the bar
		// keeps a visible minimum.
		fHelp = (rHelp.width - 17) * Achievement.GetPorcFloat();
		if (fHelp < 16)
			fHelp = 16;
		GUI.Box(new Rect(rHelp.x + 8, rHelp.y + 6, fHelp, 16), string.Empty, "barraPorc");
		// The scroll view's y is computed from the bar's row before rHelp is overwritten with the
		// scroller's container rect on the next line; swapping these steps would lose the
		// position.
		fHelp = rHelp.y + Shared.boxLine + Shared.boxLineMargin;
		rHelp = scroll.rectContainer;
		rHelp.y = fHelp;
		// BeginScrollView returns the position after scrollbar or wheel input, and pushing it back
		// into the touch scroller keeps both inputs agreeing on one position.
		scrollPosition = GUI.BeginScrollView(rHelp, scrollPosition, scroll.rectScroll);
		scroll.SetScrollPosition(scrollPosition);
		// Row rect in scroll-content coordinates, cAlt (80) high; x, y and width are reset for
		// every row below.
		rHelp = new Rect(10, 0, Shared.boxW - 20, cAlt);
		// With both test flags set, every row is drawn as unlocked and clickable regardless of its
		// real state.
		bHelp = false;
		if (Shared.flagTest && Shared.flagTestAchievements)
			bHelp = true;
		// Only the cells the scroller reports as visible are drawn, with CellToDrawLast exclusive.
		// i is the absolute index, used both as the ElementAt position and for the row's y. Under
		// filters 1 and 2 the cell count comes from Achievement.TotalCompleted or GetLeft, so it
		// must not exceed the size of the dictionary being indexed.
		for (i = scroll.CellToDrawFirst(); i < scroll.CellToDrawLast(); i++) {
			switch (idBotAct) {
				case 1:
					ach = arAchieved.ElementAt(i).Value;
					break;
				case 2:
					ach = arUnachieved.ElementAt(i).Value;
					break;
				default:
					ach = arAchievements.ElementAt(i).Value;
					break;
			}
			rHelp.x = 10;
			// Rows are 84 apart, so for example i = 3 starts at y = 252 and its 80-high box ends
			// at 332.
			rHelp.y = i * 84;
			rHelp.width = Shared.boxW - 40;
			// A 66×66 icon near the row's left edge and a 36×36 status badge that overlaps the
			// icon's right side.
			rHelp2 = new Rect(rHelp.x + 6, rHelp.y + 5, 66, 66);
			rHelp3 = new Rect(rHelp.x + 48, rHelp.y + 4, 36, 36);
			if (ach.IsAchieved() || bHelp) {
				// While the scroller does not allow interaction, a plain box replaces the button
				// so the row cannot be clicked.
				if (scroll.GetFlagInteract()) {
					// Only unlocked rows are buttons; clicking one shows that achievement's
					// explanation.
					if (Audio.Button(rHelp, string.Empty, "botoAch") ) {
						ach.AlertExplanation();
					}
				} else {
					GUI.Box(rHelp, string.Empty);
				}
				GUI.DrawTexture(rHelp2, AchGetTx(ach));
				GUI.DrawTexture(rHelp3, txOk);
			} else {
				// Locked rows are tinted grey, and the colour is reset to white afterwards so the
				// tint does not carry into the next row or the buttons.
				GUI.color = grisClar;
				GUI.Box(rHelp, string.Empty);
				GUI.DrawTexture(rHelp2, AchGetTx(ach));
				GUI.DrawTexture(rHelp3, txCandau);
				GUI.color = Color.white;
			}
			// The description starts 68 units right of the row edge, past the icon, and is 80
			// narrower so it stays inside the row.
			rHelp.x += 68;
			rHelp.width -= 80;
			GUI.Label(rHelp, ach.GetDescription(), "txtLeft");
		}
		// Scroll view and group are closed in the reverse order they were opened, as Unity's GUI
		// requires.
		GUI.EndScrollView();
		GUI.EndGroup();
		// Botons 
		Destacat(0);
		// Each filter button sits between Destacat(n) and DestacatEnd, so only the button matching
		// idBotAct is drawn in blauClar and the tint is cleared before the next control.
		if (Audio.Button(new Rect(354, _posY + 10, Shared.botWHalf, Shared.botH), Lang.Get(Lang.tAll), "botoMenuPetit"))
			SetIdBotAct(0);
		DestacatEnd();

		// Two square buttons are stacked below the "All" button: the upper selects achieved ones,
		// the lower unachieved ones.
		rHelp = new Rect(400, _posY + Shared.botH + 20, Shared.botSocial, Shared.botSocial);
		Destacat(1);
		if (Audio.Button(rHelp, string.Empty, "botoQuadrat"))
			SetIdBotAct(1);
		DestacatEnd();
		// The tick is drawn after its button so it appears on top of it.
		GUI.DrawTexture(rHelp, txOk);
		rHelp.y += Shared.botSocial + 10;
		Destacat(2);
		if (Audio.Button(rHelp, string.Empty, "botoQuadrat"))
			SetIdBotAct(2);
		DestacatEnd();
		// The padlock is inset 6 units on every side, so its width and height shrink by 12.
		rHelp.x += 6;
		rHelp.y += 6;
		rHelp.width -= 12;
		rHelp.height -= 12;
		GUI.DrawTexture(rHelp, txCandau);
	}

	/// <summary>
	/// Returns the list to the "all" filter with the scroll at its start.
	/// </summary>
	public static void ReStart() {
		SetIdBotAct(0);
	}

	/// <summary>
	/// The cell count defaults to the size of the whole catalogue, and filters 1 and 2 replace it
	/// with Achievement's completed or remaining count. The position is reset after the count
	/// changes so a shorter list is not left scrolled past its end.
	/// </summary>
	private static void SetIdBotAct(ushort _idBot) {
		idBotAct = _idBot;
		iHelp = arAchievements.Count;
		switch (idBotAct) {
			case 1:
				iHelp = Achievement.TotalCompleted;
				break;
			case 2:
				iHelp = (int)Achievement.GetLeft();
				break;
		}
		scroll.UpdateNumCells(iHelp);
		scroll.SetScrollPositionInit();
	}

	/// <summary>
	/// GUI.color tints every later GUI call until it is changed, so the highlight covers exactly
	/// the controls drawn before the matching DestacatEnd.
	/// </summary>
	private static void Destacat(ushort _idBot) {
		if (idBotAct == _idBot)
			GUI.color = blauClar;
		else
			GUI.color = Color.white;
	}
	/// <summary>
	/// Restores white so the highlight stops at the end of one button.
	/// </summary>
	private static void DestacatEnd() {
		GUI.color = Color.white;
	}

}
