/// <summary>
/// Holds the game's interface texts in one string table indexed by the t-prefixed uint ids, and
/// keeps the two-letter code of the active language. Init runs once: it builds the table, reads the
/// code stored under the key "lang" through Shared, and falls back to English when nothing is
/// stored, reporting that by returning "language_not_set". SetLangBotoIdioma switches language
/// later, saves the code under that same key and rebuilds the table. SetArray is the one place that
/// fills the table, with one switch case per language, and Get reads whichever table is current, so
/// Init or a language setter must run before the first Get.
/// </summary>
public class Lang 
{
	/// <summary>
	/// Native display names of the languages. They are not the values SetArray switches on, and
	/// nothing in this class maps a display name to its code, so a picker that shows these names
	/// has to pass the matching C_ code when it calls a setter.
	/// </summary>
	public const string cEnglish	= "English";
	public const string cCatala 	= "Català";
	public const string cCastellano = "Español";
	public const string cFrancais 	= "Français";
	public const string cDeutsch 	= "Deutsch";
	public const string cItaliano 	= "Italiano";
	public const string cPortuguese = "Portuguese";


	/// <summary>
	/// Two-letter codes that SetArray matches, that Init reads back from storage and that
	/// SetLangBotoIdioma saves. Changing one of these values changes which stored settings still
	/// resolve to their language. For example, a player who saved "ca" would fall to the English
	/// texts if C_CATALA were changed to "cat", because the stored string would no longer match any
	/// case.
	/// </summary>
	public const string C_ENGLISH	= "en";
	/// <summary>
	/// Holds the same "en" as C_ENGLISH. Init's fallback passes C_ENGLISH directly, not this
	/// constant.
	/// </summary>
	public const string C_DEFAULT   = "en";
	public const string C_CATALA	= "ca";
	public const string C_CASTELLANO= "es";
	public const string C_FRANCAIS	= "fr";
	public const string C_ITALIANO	= "it";
	public const string C_DEUTSCH	= "de";
	public const string C_PORTUGUESE= "pt";

	/// <summary>
	/// Size of the text table built by Init and SetArray. Every id below must be smaller than this,
	/// because Get indexes the array directly. The highest id here, tRestorePurchases, is 334,
	/// which leaves slots 335 to 349 free for new texts before this value has to grow.
	/// </summary>
	private const uint C_NUM_TXTS = 350; 

	private static string langForced = string.Empty;

	/// <summary>
	/// Caption, address and tag constants for sharing, kept beside the texts. They are the same in
	/// every language, and SetArray never writes them because it only fills arTxts.
	/// </summary>
	public const string cWebCaption = "Canica Game";
	public const string cWeb 		= "http://www.studio.example";
	public const string cWebGooglePlay = "http://www.game.example";
	public const string cWebCanicaGame = "http://www.game.example";
	public const string cTwitterHashTag = "#CanicaGame";
	public const string cTwitterPage = "@ExampleMarbles";
	/// <summary>
	/// Length limits for social posts, kept next to the share texts. No method in this class checks
	/// a text against them, so any trimming to these sizes has to happen where a post is built.
	/// </summary>
	public const int cTweetMax = 100;
	public const int cFacebookPostMax = 300;
	public const string cWebIco 	= "http://www.assets.example/img/icoCanicaFree.png";

	public const string cFary				= "The Fary is G0D, and from now on 152 you have to repeat"; 
	/// <summary>
	/// Small punctuation pieces for building lines by concatenation. cDosEspaisGuio is the same
	/// two-spaces-and-dash marker that starts the list entries inside texts such as
	/// tFactoryGeneral, so entries appended with it line up with the translated ones.
	/// </summary>
	public const string cDosPuntsEspai 		= ": ";
	public const string cDosEspaisGuio 		= "  -";
	public const string cEuro 				= "€";

	/// <summary>
	/// A newline as a named constant, the same line break that the translations embed as \n inside
	/// their strings.
	/// </summary>
	public const string _LINE_	= "\n";


	/// <summary>
	/// From here each t-constant is a slot number in arTxts. Ids must stay unique, since two ids
	/// with one value would let the later assignment in a case overwrite the earlier text, and they
	/// must stay below C_NUM_TXTS. The values run without gaps from 0 to 334, counting the two
	/// derived ones.
	/// </summary>
	public const uint tContinue = 0;
	public const uint tConfirm = 1;
	public const uint tSelect = 2;
	public const uint tCancel = 3;
	public const uint tCredits = 4;
	public const uint tBack = 5;

	/// <summary>
	/// Texts for leaving the game and for wiping saved data. tResetMessageConfirm is the warning
	/// before the wipe and tResetMessageOk the notice after it, as their English wording shows.
	/// </summary>
	public const uint tExitGame = 6;
	public const uint tResetGame = 7;
	public const uint tResetMessageOk = 8;
	public const uint tResetMessageConfirm = 9;
	public const uint tExitMessageConfirm = 10;
	
	/// <summary>
	/// Navigation titles. tStats is a screen heading, separate from the tStat labels further down
	/// that name individual counters.
	/// </summary>
	public const uint tLevelSelect = 11;
	public const uint tMainMenu = 12;
	public const uint tStats = 13;

	/// <summary>
	/// Second-chance and purchase texts. tPlusGet and tPlusAlready are the two outcomes of reaching
	/// the second-chance item: gained for the first time, or already owned for that level.
	/// </summary>
	public const uint tPlusGet = 14;
	public const uint tPlusAlready = 15;
	public const uint tGetFullFactory = 16;
	public const uint tGetCanicaFull = 17;
	public const uint tUpgradeFull = 18;
	/// <summary>
	/// Buy and upgrade labels. Several of these read almost the same in some languages, yet they
	/// remain separate ids, so changing the text of one leaves the others as they are.
	/// </summary>
	public const uint tBuyWithSpace = 19;
	public const uint tBuyCaniCoinsTitle = 20;
	public const uint tBuyCaniCoinsBoto = 21;
	public const uint tGetFullToUnlock = 22;
	/// <summary>
	/// Rating prompt texts: tRate5Stars is the request and tDontAskAnymore the opt-out choice
	/// offered with it.
	/// </summary>
	public const uint tRate5Stars = 23;
	public const uint tDontAskAnymore = 24;
	/// <summary>
	/// Error texts for network and billing failures. tPurchaseFailed states in every language that
	/// nothing was charged, so it fits only a failure where no payment went through.
	/// </summary>
	public const uint tConnectionError = 25;
	public const uint tNoBillingPossible = 26;
	public const uint tPurchaseFailed =27;
	/// <summary>
	/// Headings for the two share actions: sharing a score and sharing the look of the player's
	/// marble.
	/// </summary>
	public const uint tShareScore =28;
	public const uint tShareCanica =29;
	/// <summary>
	/// tListBreak starts a bulleted line and tListBreak2 an indented continuation line. Both begin
	/// with a newline, so they go in front of the text they introduce. Example in English:
	/// tListBreak + tUnlockFactoryItems + tListBreak2 + tUnlockFactoryItems2 gives a starred line
	/// followed by the rest of the sentence on the next line.
	/// </summary>
	public const uint tListBreak =30;
	/// <summary>
	/// Derived rather than written out: 30 + 1 = 31, so the next literal id resumes at 32. Changing
	/// tListBreak would move this id as well and could make it collide with
	/// tRemoveRestrictionGames.
	/// </summary>
	public const uint tListBreak2 =tListBreak+1;

	/// <summary>
	/// Benefit lines for the upgrade offer, each meant to follow a tListBreak. The daily limit of
	/// 20 games is written into the wording of each translation, so it is not filled from any value
	/// in code.
	/// </summary>
	public const uint tRemoveRestrictionGames = 32;
	public const uint tRemoveAds = 33;
	public const uint tUnlockFactoryItems = 34;
	/// <summary>
	/// Also derived: 34 + 1 = 35, the second half of the factory-unlock sentence, which is why
	/// tMaybeLater picks up at 36.
	/// </summary>
	public const uint tUnlockFactoryItems2 =tUnlockFactoryItems+1;

	public const uint tMaybeLater = 36;
	/// <summary>
	/// tUnlockAllLevels is a button caption and tCaniCoinsAchievedPlayingLevels a two-line label.
	/// The Catalan, Castellano and Portuguese captions use the short form "Desbloq.", which keeps
	/// them short.
	/// </summary>
	public const uint tUnlockAllLevels = 37;
	public const uint tCaniCoinsAchievedPlayingLevels = 38;

	/// <summary>
	/// Two heading-and-body pairs for the factory screen: tFactoryTitle goes with tFactoryGeneral,
	/// and tFactoryTitle2 with tFactoryGeneral2. The bodies carry their own line breaks and list
	/// indents, so their line layout is part of each translation.
	/// </summary>
	public const uint tFactoryTitle = 39;
	public const uint tFactoryGeneral = 40;
	public const uint tFactoryTitle2 = 41;
	public const uint tFactoryGeneral2 =42;

	/// <summary>
	/// Confirmation text shown after a social post has been sent.
	/// </summary>
	public const uint tTwitterUpdateSended = 43;

	/// <summary>
	/// Pack names. Every language case assigns the same English names to these five ids.
	/// </summary>
	public const uint tPack1=44;
	public const uint tPack2=45;
	public const uint tPack3=46;
	public const uint tPack4=47;
	public const uint tPack5=48;

	/// <summary>
	/// Share messages. tSocialScore takes {0} for a count and {1} for a level, tSocialMain takes
	/// only a count, and tSocialMainStart has no slots. Their companion tSocialAchievements has id
	/// 333 at the end of the list, but each case assigns it together with these.
	/// </summary>
	public const uint tSocialScore=49;
	public const uint tSocialMain=50;
	public const uint tSocialMainStart=51;
	public const uint tSocialCanica=52;

	/// <summary>
	/// Level-summary words. The count and the noun are separate slots in
	/// tSummaryYouWinXCanicasFinal and tSummaryYouWinXCanicasProces, which leaves the choice
	/// between tSummaryCanicaSingular and tSummaryCanicasPlural to the code that fills them.
	/// Formatting the English final text with 3 and the plural gives "You win 3 CANICAS"; with 1
	/// and the singular it gives "You win 1 CANICA".
	/// </summary>
	public const uint tSummaryWonAnyCanica = 53;
	public const uint tSummaryCanicasPlural = 54;
	public const uint tSummaryCanicaSingular = 55;
	public const uint tSummaryYouWinXCanicasFinal = 56;
	public const uint tSummaryYouWinXCanicasProces = 57;
	
	/// <summary>
	/// Summary verdicts after a level ends. Each is a complete sentence with no slots.
	/// </summary>
	public const uint tSummaryMsgLose = 58;
	public const uint tSummaryMsgBestResult = 59;
	public const uint tSummaryMsgNotImproved = 60;
	public const uint tSummaryMsgWinSome = 61;
	public const uint tSummaryMsgImproved = 62;

	/// <summary>
	/// Confirmations for the five item kinds, in the same order as the category names tFactorySkins
	/// to tFactoryTrails.
	/// </summary>
	public const uint tSkinAsigned = 63;
	public const uint tShapeAsigned = 64;
	public const uint tInsideAsigned = 65;
	public const uint tDustAsigned = 66;
	public const uint tTrailAsigned = 67;
	public const uint tAreYouSure = 68;
	/// <summary>
	/// tCost keeps a trailing space in every case ("Cost: ", "Coste: ", "Custo: ", "Coût: ",
	/// "Preis: "), so a price can be appended straight after it: "Cost: " + 150 gives "Cost: 150".
	/// </summary>
	public const uint tCost = 69;
	public const uint tCaniCoins = 70;
	public const uint tBuyNotEnough = 71;
	public const uint tFactoryGetFullVersion = 72;
	/// <summary>
	/// tInsideSkinInfo says that an inside item cannot be seen through a non-transparent skin.
	/// tGetFull3D carries a \n in every case, which makes it a two-line caption.
	/// </summary>
	public const uint tInsideSkinInfo = 73;
	public const uint tGetFull3D = 74;

	/// <summary>
	/// Credits headings. tCreditsTitle has the same text in every case. tCreditsMain and
	/// tCreditsStudents end with a colon so a list of names can follow them.
	/// </summary>
	public const uint tCreditsTitle = 75;
	public const uint tCreditsMain = 76;
	public const uint tCreditsStudents = 77;
	public const uint tLanguages = 78;

	/// <summary>
	/// Main-menu captions.
	/// </summary>
	public const uint tPlay = 79;
	public const uint tFactory = 80;
	public const uint tOptions = 81;
	public const uint tLevels = 82;

	/// <summary>
	/// Labels for the statistics counters. tStatItemsSelected, tStatBooster, tStatMushrooms and the
	/// two second-chance counters belong to the same list but have later ids (311, 325 and 330 to
	/// 332), so the counter labels are not one contiguous range.
	/// </summary>
	public const uint tStatShots = 83;
	public const uint tStatDistanceTraveled = 84;
	public const uint tStatBounces = 85;
	public const uint tStatInHole = 86;
	public const uint tStatTeleports = 87;
	public const uint tStatTotalDeads = 88;
	public const uint tStatFallOutDeads = 89;
	public const uint tStatFireDeads = 90;
	public const uint tStatLaserDeads = 91;
	public const uint tStatButtonPressed = 92;
	public const uint tStatTotalGames = 93;
	public const uint tStatGamesFromMenu = 94;
	public const uint tStatGamesFromNextFase = 95;
	public const uint tStatGamesReloaded = 96;
	public const uint tStatItemsPurchased = 97;

	/// <summary>
	/// tFinishedPart1 to tFinishedPart3 are consecutive lines of one message. The Castellano case
	/// splits a word across Part1 and Part2, so showing either part alone would leave half a word
	/// on screen.
	/// </summary>
	public const uint tFinishedPart1 = 98;
	public const uint tFinishedPart2 = 99;
	public const uint tFinishedPart3 = 100;

	/// <summary>
	/// Four lines of the game-completed message, the companion to the finished-levels message
	/// above.
	/// </summary>
	public const uint tCompletedPart1 = 101;
	public const uint tCompletedPart2 = 102;
	public const uint tCompletedPart3 = 103;
	public const uint tCompletedPart4 = 104;

	/// <summary>
	/// Free-version prompt. tFreePart1 has a {0} slot for a level number: formatting the English
	/// text with 8 gives "Unlock restriction from LEVEL 8 and UP".
	/// </summary>
	public const uint tFreeWhy = 105;
	public const uint tFreePart1 = 106;
	public const uint tFreePart2 = 107;
	public const uint tFreePart3 = 108;

	/// <summary>
	/// Rating prompt for the full version, four parts read as one message.
	/// </summary>
	public const uint tFullPart1 = 109;
	public const uint tFullPart2 = 110;
	public const uint tFullPart3 = 111;
	public const uint tFullPart4 = 112;

	/// <summary>
	/// In-level tip texts, most with embedded line breaks that set their layout. The class relies
	/// on no order among these ids: tFasesSecondChance is 164, while tFasesSecondChance2 is 136.
	/// </summary>
	public const uint tFasesGoal = 113;
	public const uint tFasesPower = 114;
	public const uint tFasesWalls = 115;
	public const uint tFasesCameraTurn = 116;
	public const uint tFasesSlide = 117;
	public const uint tFasesZoom = 118;
	public const uint tFasesLessShots=119;
	public const uint tFasesJump = 120;
	public const uint tFasesRollZoom = 121;
	public const uint tFasesStrength = 122;
	public const uint tFasesWhichSide = 123;
	public const uint tFasesMud = 124;
	public const uint tFasesCancel = 125;
	public const uint tFasesOuch = 126;
	public const uint tFasesFactory = 127;
	public const uint tFasesSaveShots = 128;
	public const uint tFasesTryMushrooms = 129;
	public const uint tFasesFactory2 = 130;
	public const uint tFasesSeldomLuck = 131;
	public const uint tFasesBoosters =132;
	public const uint tFasesAngle = 133;
	public const uint tFasesElectricRays = 134;
	public const uint tFasesLittleSteps = 135;
	public const uint tFasesSecondChance2 = 136;
	public const uint tFasesTeleport = 137;
	public const uint tFasesTeleport2 = 138;
	public const uint tFasesButton = 139;
	public const uint tFasesGates = 140;
	public const uint tFasesGates2 = 141;
	public const uint tFasesPipe = 142;
	public const uint tFasesTooHardHitRoof = 143;
	public const uint tFasesPipeWalls = 144;
	public const uint tFasesPipeSkaters = 145;
	public const uint tFasesCrate = 146;
	public const uint tFasesCountdown = 147;
	public const uint tFasesGravitationalFields = 148;
	public const uint tFasesGravitationalFields2 = 149;
	public const uint tFasesRememberPower = 150;
	public const uint tFasesLookWiderPerspective = 151;
	public const uint tFasesCrate2 = 152;
	public const uint tFasesEgypt = 153;
	public const uint tFasesBrave = 154;
	public const uint tFasesBounce = 155;
	public const uint tFasesSeldomLongestBest = 156;
	public const uint tFasesAngle2 = 157;
	
	/// <summary>
	/// Category names for the five item kinds, in the order of the numbered list inside
	/// tFactoryGeneral2.
	/// </summary>
	public const uint tFactorySkins = 158;
	public const uint tFactoryShapes = 159;
	public const uint tFactoryInsides = 160;
	public const uint tFactoryDusts = 161;
	public const uint tFactoryTrails = 162;
	
	/// <summary>
	/// tShots labels a shot counter. tFasesSecondChance is the main second-chance tip, numbered
	/// apart from the other tips.
	/// </summary>
	public const uint tShots = 163;
	public const uint tFasesSecondChance = 164;

	/// <summary>
	/// Toast texts for locked levels. One title and body are for levels that need the full version;
	/// one title with two body parts is for levels that need more marbles from earlier levels.
	/// </summary>
	public const uint tToastGetFullTitle = 165;
	public const uint tToastGetFullPart1 = 166;
	public const uint tToastUnlockLevelsTitle = 167;
	public const uint tToastUnlockLevelsPart1 = 168;
	public const uint tToastUnlockLevelsPart2 = 169;

	/// <summary>
	/// Display names of the factory items, ids 170 to 303, which is 134 names. Each name is found
	/// only by its id, so any code that lists items by these ids depends on the numbers staying as
	/// they are; swapping two values here would swap the names shown for two items.
	/// </summary>
	public const uint tFacGlass = 170;
	public const uint tFacGreenGlass = 171;
	public const uint tFacBlueGlass = 172;
	public const uint tFacRedGlass = 173;
	public const uint tFacAgate = 174;
	public const uint tFacBlueRedCeramic = 175;
	public const uint tFacCeramicYellowGreen = 176;
	public const uint tFacSurrealWaves = 177;
	public const uint tFacOxBlood = 178;
	public const uint tFacBlueInk = 179;
	public const uint tFacMixedInk = 180;
	public const uint tFacBlueStreaks = 181;
	public const uint tFacSoapBubble = 182;
	public const uint tFacColorBlur = 183;
	public const uint tFacColorGrid = 184;
	public const uint tFacBeachBall = 185;
	public const uint tFacGrass = 186;
	public const uint tFacSandWaves = 187;
	public const uint tFacDesert = 188;
	public const uint tFacHotDesert = 189;
	public const uint tFacFlames = 190;
	public const uint tFacFlames2 = 191;
	public const uint tFacBarcelonaCab = 192;
	public const uint tFacPirata = 193;
	public const uint tFacMilitar = 194;
	public const uint tFacClassicTiles = 195;
	public const uint tFacHoneyComb = 196;
	public const uint tFacRockScratch = 197;
	public const uint tFacZebra = 198;
	public const uint tFacBallDragon = 199;
	public const uint tFacVenus = 200;
	public const uint tFacMoon = 201;
	public const uint tFacEarth = 202;
	public const uint tFacMars = 203;
	public const uint tFacJupiter = 204;
	public const uint tFacSaturn = 205;
	public const uint tFacUranus = 206;
	public const uint tFacNeptune = 207;
	public const uint tFacSun = 208;
	public const uint tFacGanimedes = 209;
	public const uint tFacIo = 210;
	public const uint tFacEuropa = 211;
	public const uint tFacCalisto = 212;
	public const uint tFacEvilPlanet = 213;
	public const uint tFacMetallicFence = 214;
	public const uint tFacMetallicHoles = 215;
	public const uint tFacModernDevice = 216;
	public const uint tFacMetallicCrossed = 217;
	public const uint tFacMetallicHexagonal = 218;
	public const uint tFacDiamond = 219;
	public const uint tFacNothing = 220;
	public const uint tFacStreak = 221;
	public const uint tFacStreak2 = 222;
	public const uint tFacWideStreaks = 223;
	public const uint tFacFreeStreak = 224;
	public const uint tFacSpiralStreaks = 225;
	public const uint tFacCrystalBubbles = 226;
	public const uint tFacTriangles20 = 227;
	public const uint tFacTriangles50 = 228;
	public const uint tFacTriangles100 =  229;
	public const uint tFacRandomCubes10 = 230;
	public const uint tFacRandomCubes20 = 231;
	public const uint tFacRandomCubes40 = 232;
	public const uint tFacSimsJewel = 233;
	public const uint tFacEuro = 234;
	public const uint tFacDollar = 235;
	public const uint tFacYuanYen = 236;
	public const uint tFacInvader = 237;
	public const uint tFacInvadesArmsUp = 238;
	public const uint tFacInvaderJelly = 239;
	public const uint tFacInvaderOctopus = 240;
	/// <summary>
	/// Ten numbered variants, ids 241 to 250. In English the names gain one more exclamation mark
	/// at 8, 9 and 10.
	/// </summary>
	public const uint tFacBallDragon1 = 241;
	public const uint tFacBallDragon2 = 242;
	public const uint tFacBallDragon3 = 243;
	public const uint tFacBallDragon4 = 244;
	public const uint tFacBallDragon5 = 245;
	public const uint tFacBallDragon6 = 246;
	public const uint tFacBallDragon7 = 247;
	public const uint tFacBallDragon8 = 248;
	public const uint tFacBallDragon9 = 249;
	public const uint tFacBallDragon10 = 250;
	public const uint tFacSnow = 251;
	public const uint tFacSparks = 252;
	public const uint tFacStars = 253;
	public const uint tFacSandStorm = 254;
	public const uint tFacSphere = 255;
	public const uint tFacSpikes = 256;
	public const uint tFacSpikes2 = 257;
	public const uint tFacSpikes3 = 258;
	public const uint tFacGolf = 259;
	public const uint tFacMeteor = 260;
	public const uint tFacDiamond2 = 261;
	public const uint tFacDiamondRaw = 262;
	public const uint tFacDiamondPolish = 263;
	public const uint tFacDiamondPolish2 = 264;
	public const uint tFacDodecahedre = 265;
	public const uint tFacDodecahedreSpikes = 266;
	public const uint tFacStar = 267;
	public const uint tFacStar2 = 268;
	public const uint tFacStar3 = 269;
	public const uint tFacStarCut = 270;
	public const uint tFacFractal = 271;
	public const uint tFacFractal2 = 272;
	public const uint tFacPenta = 273;
	public const uint tFac12Protuberances = 274;
	public const uint tFacChop = 275;
	public const uint tFacChopSide = 276;
	public const uint tFacChopDouble = 277;
	public const uint tFacTeapot = 278;
	public const uint tFacPacman = 279;
	public const uint tFacSkull = 280;
	public const uint tFacBasicDust = 281;
	public const uint tFacFire = 282;
	public const uint tFacFire2 = 283;
	public const uint tFacPollution = 284;
	public const uint tFacRingsGreen = 285;
	public const uint tFacLaserDonuts = 286;
	public const uint tFacSoapBubbles = 287;
	public const uint tFacBasicTrail = 288;
	public const uint tFacSides = 289;
	public const uint tFacAccordion = 290;
	public const uint tFacGhost = 291;
	public const uint tFacSword = 292;
	public const uint tFacGas = 293;
	public const uint tFacFireBall = 294;
	public const uint tFacHalley = 295;
	public const uint tFacLanternGreen = 296;
	public const uint tFacPurpleLaser = 297;
	public const uint tFacRainbow = 298;
	public const uint tFacMangaActionLines = 299;
	public const uint tFacTron = 300;
	public const uint tFacEvilTron = 301;
	public const uint tFacRastafari = 302;
	public const uint tFacFourStripes = 303;

	/// <summary>
	/// Ids from 304 onward mix loading, purchase, credits, achievement and level-unlock texts. The
	/// number says nothing about which screen a text belongs to.
	/// </summary>
	public const uint tLoading = 304;
	public const uint tLoadingFirstTime = 305;
	public const uint tProcessing = 306;
	public const uint tRemoveAdsGame = 307;
	public const uint tFasesChooseWay = 308;
	public const uint tFacebookLike = 309;
	public const uint tRate5Stars2 = 310;
	public const uint tStatItemsSelected = 311;
	public const uint tQuitAndRestartErrorBuy = 312;
	public const uint tQuit = 313;
	public const uint tLater = 314;
	/// <summary>
	/// tPurchaseConfirmation and tQuitAndRestartErrorBuy cover a purchase that takes time to
	/// activate. One confirms that it is active; the other tells the player to keep playing and to
	/// restart if activation does not come.
	/// </summary>
	public const uint tPurchaseConfirmation = 315;
	public const uint tCreditsSocialMirror = 316;
	/// <summary>
	/// tCreditsTranslator has a {0} slot: formatted with a language name, the English text becomes
	/// "Translations (Deutsch):".
	/// </summary>
	public const uint tCreditsTranslator = 317;
	public const uint tCreditsMusic = 318;
	public const uint tCreditsCollaboration = 319;
	public const uint tAdPlayMarbles = 320;
	public const uint tAdNewWayPlayMarbles = 321;
	public const uint tAchievement = 322;
	public const uint tAchievements = 323;
	public const uint tNewAchievement = 324;
	public const uint tStatBooster = 325;
	public const uint tAll = 326;
	public const uint tCompleted = 327;
	/// <summary>
	/// tLevelUnlocked and tLevelUnlockedDescription each take {0}. In English the first shows it
	/// bare ("Level 5 Unlocked!") and the second inside single quotes ("NOW you can PLAY the Level
	/// '5'").
	/// </summary>
	public const uint tLevelUnlocked = 328;
	public const uint tLevelUnlockedDescription = 329;
	public const uint tStatMushrooms =330;
	public const uint tStatSecondChanceClicks= 331;
	public const uint tStatSecondChanceFound= 332;
	public const uint tSocialAchievements = 333;
	
	/// <summary>
	/// Highest id in use. A new text takes 335 or above, up to 349, and needs an assignment in each
	/// language case, or Get returns null for it in that language.
	/// </summary>
	public const uint tRestorePurchases = 334;

	/// <summary>
	/// Active language code. It starts null, is set by SetLang or SetLangBotoIdioma, and is what
	/// SetPlayerPrefs writes. Init tests it for null or empty to choose between loading the stored
	/// code and rebuilding for a code already set.
	/// </summary>
	private static string	lang;
	/// <summary>
	/// Current text table, replaced as a whole by each SetArray call rather than edited in place.
	/// It stays null until Init or a language setter runs, so a Get before that throws a
	/// NullReferenceException.
	/// </summary>
	private static string[]	arTxts		= null;
	/// <summary>
	/// Holds the code read from storage during Init. No other method reads or writes it.
	/// </summary>
	private static string 	sHelp		= null;
	/// <summary>
	/// Guards Init so its body runs only on the first call for the life of this static class. Later
	/// calls return an empty string and leave the table and the language untouched.
	/// </summary>
	private static bool 	flagInit 	= false;

	//==============================================================================
	public static string Init() 
	{
		// Init returns "language_not_set" only when no code was stored and English had to be
		// chosen. Every other path, repeat calls included, returns an empty string, which lets a
		// caller tell a first run apart from a normal start. The flag is set before any work, so a
		// call that comes back in during Init also returns at once.
		if (!flagInit) {flagInit = true;}
		else {return "";}

		// Fills each slot with a marker built from its id before any language texts are loaded, so
		// slot 7 reads "--7--".
		arTxts = new string[C_NUM_TXTS];
		// qui runs from 0 to 349. Its type is uint, the same as the ids, and C# accepts a uint as
		// an array index.
		for (uint qui=0; qui<C_NUM_TXTS; qui++) 
		{ arTxts[qui] = "--"+qui+"--"; }

		// A null or empty code means no language has been chosen yet in this run, so the stored
		// preference decides. A code set earlier, for instance by SetLangBotoIdioma before Init,
		// skips storage and keeps that choice.
		if ((lang == "") || (lang == null)) 
		{
			langForced = null;

			if (langForced != "" && langForced != null) 
			{
				SetLang(langForced); 
			}
			else
			{
				//Загружаем из памяти язык
				sHelp = Shared.GetString("lang", "");
				
				//Language is not set
				if (sHelp == "") 
				{
					// With nothing stored, English becomes the active language but is not saved.
					// Within this class only SetPlayerPrefs writes the key, so the next start
					// comes back to this branch until a language is saved, for example through
					// SetLangBotoIdioma.
					SetLang(C_ENGLISH);
					// The one signal of a first run. When it is returned, the English texts are
					// already loaded, so a caller can show its screens and offer a language
					// choice.
					return "language_not_set";
				}
				//Language is set
				else 	{SetLang(sHelp);}
			}
		}
		// A language chosen before this first Init gets its texts back over the placeholders.
		else {SetArray(lang);}

		// Every path that loaded texts, from storage or from a code already set, ends here with an
		// empty string.
		return "";
	}
	//==============================================================================
	public static string GetLang() {return lang;}
	//==============================================================================
	public static string Get( uint _id ) 
	{
	    // A direct array read with no checks. The id must be below C_NUM_TXTS or an
	    // IndexOutOfRangeException is thrown, and an id that the active case never assigns comes
	    // back null because SetArray starts from an empty array. Example: after SetArray("de"),
	    // Get(tCost) returns "Preis: ".
	    return arTxts[_id]; 
	}
	//==============================================================================
	public static void SetPlayerPrefs() 
	{
		// Saves the active code under "lang", the same key Init reads, so the two key strings have
		// to change together. If lang is still null, null is what gets passed to Shared.
		Shared.SetString("lang",lang);
	}
	//==============================================================================
	public static bool SetLangBotoIdioma(string _lang)
	{
		// Called with a new code, for example when the player picks a language. It returns true
		// only when the code actually changed, which lets the caller skip refreshing texts when
		// nothing changed. C# compares strings here by value, so two separate "fr" strings count
		// as equal.
		if (lang!=_lang)
		{
			// The field is set first because SetPlayerPrefs reads the field, not the argument;
			// saving before this assignment would store the old code.
			lang = _lang;
			SetPlayerPrefs();
			// Rebuilds the table for the new code. A string fetched earlier through Get still
			// holds the old language's text; the table is replaced, and strings already handed out
			// keep their old values.
			SetArray(lang);

			return true;
		}

		// The same code is saved too, so picking the fallback of a first run keeps it.
		SetPlayerPrefs();
		// No change: the table is left as it is and false is returned, so picking the same
		// language twice rebuilds nothing. Example: with "es" active, passing "es" saves "es" and
		// returns false, while passing "fr" switches, saves "fr" and returns true.
		return false;
	}

	//==============================================================================
	private static void SetLang( string _lang ) 
	{
		// Sets the code without saving it. Init uses it for both the stored code and the English
		// fallback, so the stored value stays as it was.
		lang = _lang; 
		// Builds the table from the field just set, the same order of steps SetLangBotoIdioma
		// uses.
		SetArray(lang);
	}
	//==============================================================================
	private static void SetArray( string _lang )
	{
		// A fresh array on each call, so no text from the previous language survives a switch;
		// each switch costs one allocation of 350 references. Nothing here copies English into
		// slots a language leaves empty, so each case below has to write every id it needs.
		arTxts = new string[C_NUM_TXTS];

		// The cases match the two-letter C_ codes, not the display names in cEnglish, cCatala and
		// the rest. Stored settings and callers must pass the codes; any other code, such as
		// C_ITALIANO, which has no texts, gets English.
		switch (_lang) 
		{
			//============================= ENGLISH =============================
			case C_ENGLISH:	
			// default shares the English body with C_ENGLISH. A null code lands here as well: a
			// switch on a null string matches no case label and goes to default.
			default:

				//=== Level General Buttons
				arTxts[tContinue] = "Continue";
				// Each line writes one slot, and only the id matters, not the position of the
				// line. Adding a text means adding one such line to each case, because a case that
				// leaves it out keeps that slot null.
				arTxts[tConfirm] = "Confirm";
				arTxts[tSelect] = "Select";
				arTxts[tCancel] = "Cancel";
				arTxts[tCredits] = "Credits";
				arTxts[tBack] = "Back";
				arTxts[tExitGame] = "Exit Game";
				arTxts[tResetGame] = "Reset Game";
				arTxts[tResetMessageOk] = "Game data erased. Now, you can start again from zero :)";
				// Embedded \n and four-space indents lay out the kept purchases as a list inside
				// one string. No code here reflows the text, so each translation has to keep this
				// shape.
				arTxts[tResetMessageConfirm] = "You're about to RESET the saved data.\nHowever you WILL KEEP the ACHIEVEMENTS\nand all you've bought:\n    -Upgrade to FULL\n    -Levels UNLOCKED\n    -Remaining CaniCoins purchased\nAre You Sure?";
				arTxts[tExitMessageConfirm] = "You're about to EXIT Canica Game. Are You Sure?";

				arTxts[tLevelSelect] = "Level Select";
				arTxts[tMainMenu] = "Main Menu";
				arTxts[tStats] = "Stats";

				// Each \n is a forced line break that gives a fixed five-line block. The breaks
				// are chosen per language, which is why the translations break at different words
				// and some use six lines.
				arTxts[tPlusGet] ="You Get the SECOND CHANCE!\nFrom now on, you can\nREPEAT ONE BAD SHOT\nevery GAME in THIS Level.\nJust TAP the Button Above";
				arTxts[tPlusAlready] = "You don't need to get\nthe SECOND CHANCE ITEM\nanymore.You've already\ngot it, and you have it\nFOREVER in every GAME\nin this LEVEL";
				arTxts[tGetFullFactory] = "Get Full!";
				arTxts[tGetCanicaFull] = "Get Canica Full";
				arTxts[tUpgradeFull] = "Upgrade Full";
				arTxts[tBuyWithSpace] = "Buy!";
				arTxts[tBuyCaniCoinsTitle] = "Buy Canicoins!";
				arTxts[tBuyCaniCoinsBoto] = "Buy! CaniCoins";
				arTxts[tGetFullToUnlock] = "*get FULL v. to UNLOCK";
				
				arTxts[tRate5Stars] = "Rate 5 Stars";
				arTxts[tDontAskAnymore] = "Don't ask anymore";

				// Connection and billing messages put \n at different points in each language; the
				// Catalan connection message has none and is a single line.
				arTxts[tConnectionError] = "internet connection or service\nprovider problem";
				arTxts[tNoBillingPossible] = "Sorry, billing is not accepted or\nthere is no Network Connection";
				arTxts[tPurchaseFailed] = "Sorry, purchase failed.\nYou have not been charged anything.\nPlease, try again later.";

				arTxts[tShareScore] = "Share your Score!";
				arTxts[tShareCanica] = "Share your Cool Canica Style!";

				// English list markers: a newline, two spaces and an asterisk for a new bullet,
				// and a newline with four spaces for its continuation. So tListBreak + "A" +
				// tListBreak2 + "B" yields "\n  *A\n    B".
				arTxts[tListBreak] = "\n  *";
				arTxts[tListBreak2] = "\n    ";
				// The 20 is written into the text of each language rather than filled from a slot,
				// so the figure can only change by editing every translation of this line.
				arTxts[tRemoveRestrictionGames] = "Remove the 20 GAMES a day restriction";
				arTxts[tRemoveAds] = "Remove all ADs FOREVER";
				arTxts[tUnlockFactoryItems] = "Unlock ALL the FACTORY Items to TUNE";
				arTxts[tUnlockFactoryItems2] = "and COOLify your CANICA";
				arTxts[tMaybeLater] = "Maybe later";
				
				arTxts[tUnlockAllLevels] = "Unlock All levels";
				arTxts[tCaniCoinsAchievedPlayingLevels] = "CaniCoins achieved by\nplaying the Levels";

				arTxts[tFactoryTitle] = "The Factory";
				// The figure of 10 per finished level is written into the text in each language,
				// like the daily limit, and no slot supplies it. The lines starting with two
				// spaces and a dash use the same marker as cDosEspaisGuio.
				arTxts[tFactoryGeneral] = "Here is where you TUNE and\nCOOLify your CANICA.\nYou select Items in exchange\nof CaniCoins.\nHow can you ACHIEVE CaniCoins?\n  -Playing the Game\n   (10 for each level finished)\n  -You can Buy CaniCoins!";
				arTxts[tFactoryTitle2] = "5 Types of Items";
				// A numbered list of the five item kinds, in the same order as the ids
				// tFactorySkins to tFactoryTrails.
				arTxts[tFactoryGeneral2] = "  1.SKIN, the material\n  2.SHAPE\n  3.INSIDE elements\n  4.The DUST left behind\n  5.The TRAIL drawn\nYou have endless possibilities!\nGlass, Planets, Fire,\nthe Skull, Pacman,\nDragon Balls, Tron Trails...";

				arTxts[tTwitterUpdateSended] = "Tweet successfully sended!";

				// Pack names stay in English in each case.
				arTxts[tPack1] = "Start Pack";
				arTxts[tPack2] = "Extra Pack";
				arTxts[tPack3] = "Power Pack";
				arTxts[tPack4] = "Future Pack";
				arTxts[tPack5] = "Infinite & Beyond Pack";


				arTxts[tSocialScore]="I win {0} CANICAS at level {1} of CANICA Game. Beat that!";
                arTxts[tSocialMain]="I achieved {0} CANICAS playing the CANICA Game. Play you too!";
                arTxts[tSocialMainStart]="I've just started playing CANICA Game and I really like it. Play you too!";
                arTxts[tSocialCanica]="My CANICA looks like that: (Play also the CANICA Game!)";
                arTxts[tSocialAchievements] = "I got {0} ACHIEVEMENTS of {1} playing the CANICA Game. Beat that!";

				arTxts[tSummaryWonAnyCanica] = "You have not won any Canica";
				// Uppercase plural and singular nouns for the {1} slot of the summary lines.
				// tSummaryWonAnyCanica just above is a full sentence for winning none, so it needs
				// no count and no noun.
				arTxts[tSummaryCanicasPlural] = "CANICAS";
				arTxts[tSummaryCanicaSingular] = "CANICA";
				arTxts[tSummaryYouWinXCanicasFinal] = "You win {0} {1}";
				// The Proces variant adds an ellipsis before the slots, so with 3 and the plural
				// it reads "You win... 3 CANICAS", an in-progress form of the Final line above it.
				arTxts[tSummaryYouWinXCanicasProces] = "You win... {0} {1}";

				arTxts[tSummaryMsgLose] = "Level finished, but too many shots.";
				arTxts[tSummaryMsgBestResult] = "You get the best result!";
				arTxts[tSummaryMsgNotImproved] = "Level finished. You haven't improved";
				arTxts[tSummaryMsgWinSome] = "Level finished. You win some CANICAS!";
				arTxts[tSummaryMsgImproved] = "Level finished. You have improved!";

				arTxts[tSkinAsigned] = "Skin Asigned";
				arTxts[tShapeAsigned] = "Shape Asigned";
				arTxts[tInsideAsigned] = "Inside Asigned";
				arTxts[tDustAsigned] = "Dust Asigned";
				arTxts[tTrailAsigned] = "Trail Asigned";
				arTxts[tAreYouSure] = "Are You Sure?";
				// The trailing space after the colon is part of the text, so the price is appended
				// without adding a separator.
				arTxts[tCost] = "Cost: ";
				arTxts[tCaniCoins] = "CaniCoins";
				// The message is split by hand into five short lines. Each language breaks it at
				// its own points, and some need six lines.
				arTxts[tBuyNotEnough] = "Not enough CaniCoins\nto select this item.\nImprove your Shots\nplaying Game or\nbuy CaniCoins!";
				arTxts[tFactoryGetFullVersion] = "Only Available with\nthe FULL Version";
				arTxts[tInsideSkinInfo] = "(If the selected Skin\nisn't transparent,you\ncan not see\nthe Inside)";
				arTxts[tGetFull3D] = "Get\nFull!";

				// tCreditsTitle has the same text in each case.
				arTxts[tCreditsTitle] = "Example Works";
				arTxts[tCreditsMain] = "Idea, Design, Code, Test, 2D & 3D:";
				arTxts[tCreditsStudents] = "Level Design & Test:";
				// This English label is the only one of its id without the "(Lang)" suffix that
				// each of the other cases adds.
				arTxts[tLanguages] = "Languages";
				
				arTxts[tPlay] = "Play";
				arTxts[tFactory] = "Factory";
				arTxts[tOptions] = "Options";
				arTxts[tLevels] = "Levels";

				// Stat labels are single lines with no \n, unlike most of the tips further down.
				arTxts[tStatShots] = "Shots";
				arTxts[tStatDistanceTraveled] = "Distance Traveled";
				arTxts[tStatBounces] = "Bounces";
				arTxts[tStatInHole] = "In Hole";
				arTxts[tStatTeleports] = "Teleports";
				arTxts[tStatTotalDeads] = "Total Deads";
				arTxts[tStatFallOutDeads] = "Fall Out Deads";
				arTxts[tStatFireDeads] = "Fire Deads";
				arTxts[tStatLaserDeads] = "Laser Deads";
				arTxts[tStatButtonPressed] = "Button Pressed";
				arTxts[tStatTotalGames] = "Total Games";
				arTxts[tStatGamesFromMenu] = "Games from Menu";
				arTxts[tStatGamesFromNextFase] = "Games 'Next Level'";
				arTxts[tStatGamesReloaded] = "Games Reloaded";
				arTxts[tStatItemsPurchased] = "Items Purchased";
				arTxts[tStatItemsSelected] = "Items Selected";

				// tFinishedPart1 and tCompletedPart1 have the same English words but are separate
				// ids, and Catalan, Castellano and Portuguese give them different texts.
				arTxts[tFinishedPart1] = "Congratulations!  You've";
				arTxts[tFinishedPart2] = "Finished All the Levels!";
				arTxts[tFinishedPart3] = "Now, try to get all the CANICAS!";

				arTxts[tCompletedPart1] = "Congratulations!  You've";
				arTxts[tCompletedPart2] = "Completed The Game!";
				arTxts[tCompletedPart3] = "You have all the CANICAS! There will be more levels, CANICAS and fun soon.";
				arTxts[tCompletedPart4] = "Thank you to play the CANICA Game";

				arTxts[tFreeWhy] = "WHY?";
				// {0} takes the number of the first restricted level; the words around it state
				// that every level from that one on is included.
				arTxts[tFreePart1] = "Unlock restriction from LEVEL {0} and UP";
				arTxts[tFreePart2] = "OR contribute by RATING it with 5 STARS:";
				arTxts[tFreePart3] = "Thank you!";

				arTxts[tFullPart1] = "Enjoying?";
				arTxts[tFullPart2] = "If you like CANICA Game, please\nRATE it with 5 STARS";
				arTxts[tFullPart3] = "Thank you!";
				arTxts[tFullPart4] = "If you don't want to do it now...";

				// The first and longest tip, eight lines. Its uppercase words mark the key
				// actions, and each translation keeps that style.
				arTxts[tFasesGoal] = "GOAL: get the HOLE\nindicated by a shiny beam.\nTAP inside the CIRCLE,\nand DRAG in the opposite\ndirection you want to go.\nThe WIDER you DRAG,\nthe further you will get.\nRelease to SHOOT.";
				arTxts[tFasesPower] = "POWER: Calibrate the Strength\nCarefully to get straight\nto the target.\nThe NARROW you DRAG,\nthe closer you will get.";
				arTxts[tFasesWalls] = "Fewer SHOTS, MORE CANICAS:\nTake advantage of the\nWALLS to reach the\ndestination with fewer shots.";
				arTxts[tFasesCameraTurn] = "CAMERA TURN:\nTap & Drag Outside\nthe Circle to\nTURN the Camera";
				arTxts[tFasesSlide] = "SLIDE your CANICA\nalong the walls\ninstead of BOUNCE it\nto go further";
				arTxts[tFasesZoom] = "ZOOM: Use two fingers\nOUTSIDE the Circle.\nUsefull to have a\nbetter prespective";
				arTxts[tFasesLessShots] = "The LESS SHOTS you do\nto FINISH the level,\nwill achieve more CANICAS";
				arTxts[tFasesJump] = "Use the ramp\nto JUMP";
				arTxts[tFasesRollZoom] = "Remember to ROLL & ZOOM\nthe Camera to see BEYOND";
				arTxts[tFasesStrength] = "Measure your STRENGHT";
				arTxts[tFasesWhichSide] = "Which side?";
				arTxts[tFasesMud] = "Beware the MUD,\nit SLOWS down\nyour CANICA speed";
				arTxts[tFasesCancel] = "To CANCEL a Shot while\nyou are AIMING,\nTAP with SECOND finger";
				arTxts[tFasesOuch] = "Ouch!";
				arTxts[tFasesFactory] = "FACTORY: You can improve\n& tune your Canica\nat FACTORY.\nGo to Main Menu.";
				arTxts[tFasesSaveShots] = "Use corners wisely\nto SAVE SHOTS";
				arTxts[tFasesTryMushrooms] = "Try the Mushrooms";
				arTxts[tFasesFactory2] = "When you've won some CaniCoins,\nyou can spend them in\ndecorating your CANICA\nwith cooler features.\nGo to MENU > FACTORY";
				arTxts[tFasesSeldomLuck] = "Seldom LUCK\nplays a major role";
				arTxts[tFasesBoosters] = "Use BOOSTERS to go further";
				arTxts[tFasesAngle] = "PARABOLIC Shot: Is\nenabled in certain levels.\nSWITCH it to launch\nthe CANICA UP or the\ncommon horizontal way.";
				arTxts[tFasesElectricRays] = "Beware of the electric RAYS";
				arTxts[tFasesLittleSteps] = "Sometimes it's better\nto progress in LITTLE steps";
				arTxts[tFasesSecondChance2] = "The SECOND CHANCE Item\nis often really hard\nto get, but is WORTH IT!";
				arTxts[tFasesTeleport] = "TELEPORT Igloo:\nQuantum physicists say\nit is not possible.\nBut the wildest dreams\ncome true in CANICA world";
				arTxts[tFasesTeleport2] = "To ACCESS a TELEPORT Igloo\nyou need to place the\nball properly.\nThe CANICA EXITS with\nthe SPEED it ENTERED";
				arTxts[tFasesButton] = "BUTTON: PRESS it to SWITCH\nthings like electric rays,\nfires, gates, teleports...";
				arTxts[tFasesGates] = "GATES: They lasts a while\nto OPEN or CLOSE.\nThe SWITCHED element\nby the BUTTON can be\nanywhere in the LEVEL";
				arTxts[tFasesGates2] = "The GATES may open\nand close intermittently";
				arTxts[tFasesPipe] = "The PIPE is a more sliding\nand fast surface.\nFull of new possibilities";
				arTxts[tFasesTooHardHitRoof] = "if you shoot TOO HARD\nyou can hit the roof\nand therefore LOSE speed";
				arTxts[tFasesPipeWalls] = "You can overcome obstacles\nby taking advantage\nof the pipe WALLS";
				arTxts[tFasesPipeSkaters] = "Keep in mind you can use\na PIPE to jump from side\nto side as SKATERS do.\nTo achieve this, first\nyou have put the CANICA\nclose to the obstacle";
				arTxts[tFasesCrate] = "The CLASSIC VIDEOGAME\nCRATE is your friend when you\nneed to keep a button pressed.\nYou have to hit the CRATE in\nthe right point to PUSH it";
				arTxts[tFasesCountdown] = "When there is a COUNTDOWN\nafter switch any button,\nyou have to play QUICK\nand efficiently.";
				arTxts[tFasesGravitationalFields] = "GRAVITATIONAL FIELDS:\nWhen you get close to them\nthey attract or repel\nthe CANICA. Sometimes you\ncan SWITCH them OFF so\nthey don't influence";
				arTxts[tFasesGravitationalFields2] = "Don't Fall into\ngravitational FIELDS...\nor maybe you can\nTAKE ADVANTAGE of them";
				arTxts[tFasesRememberPower] = "It's a good idea to REMEMBER\nthe right POWER to face\nthe next ATTEMPTS";
				arTxts[tFasesLookWiderPerspective] = "It's important to\nlook with a slightly\nwider perspective";
				arTxts[tFasesCrate2] = "You can PUSH the CRATE\nanywhere you want";
				arTxts[tFasesEgypt] = "The Ancient Egypt\nkeeps a lot of secrets\n...in fact too many";
				arTxts[tFasesBrave] = "You need to apply all your\nknowledge and learned skills\nto finish that damned level.\nGood luck & be BRAVE!";
				arTxts[tFasesBounce] = "Bounce!";
				arTxts[tFasesSeldomLongestBest] = "Seldom the LONGEST way\nis the BEST way";
				arTxts[tFasesAngle2] = "Remember to Switch between\nNORMAL and PARABOLIC Mode\nwhen more appropiate";

				arTxts[tFactorySkins] = "Skins";
				arTxts[tFactoryShapes] = "Shapes";
				arTxts[tFactoryInsides] = "Insides";
				arTxts[tFactoryDusts] = "Dusts";
				arTxts[tFactoryTrails] = "Trails";

				arTxts[tShots] = "Shots";
				// Six fixed lines. The 1 in "repeat 1 bad shot" is literal text, not a slot.
				arTxts[tFasesSecondChance] = "SECOND CHANCE: When you\nget that item (present\nonly in some levels)\nyou keep it FOREVER.\nIt gives you the CHANCE to\nrepeat 1 bad shot each game.";

				arTxts[tToastGetFullTitle] = "To unLock those Levels";
				arTxts[tToastGetFullPart1] = "you must UPGRADE to FULL version.\nIf you do so, also you will get:";
				arTxts[tToastUnlockLevelsTitle] = "To unlock further levels";
				// States a maximum of 10 per level as literal text, so it does not change unless
				// every translation is edited.
				arTxts[tToastUnlockLevelsPart1] = "You must achieve more CANICAS from\nthe PREVIOUS levels!\nFEWER SHOTS means MORE CANICAS\nYou have a maximum of 10 per level.";
				arTxts[tToastUnlockLevelsPart2] = "Or you can UNLOCK ALL the levels\nonce and for all and FOREVER";

				arTxts[tFacGlass] = "Glass";
				arTxts[tFacGreenGlass] = "Green Glass";
				arTxts[tFacBlueGlass] = "Blue Glass";
				arTxts[tFacRedGlass] = "Red Glass";
				arTxts[tFacAgate] = "Agate";
				arTxts[tFacBlueRedCeramic] = "Blue/Red Ceramic";
				arTxts[tFacCeramicYellowGreen] = "Yellow/Green Ceramic";
				arTxts[tFacSurrealWaves] = "Surreal Waves";
				arTxts[tFacOxBlood] = "Oxblood";
				arTxts[tFacBlueInk] = "Blue Ink";
				arTxts[tFacMixedInk] = "Mixed Ink";
				arTxts[tFacBlueStreaks] = "Blue_Streaks";
				arTxts[tFacSoapBubble] = "Soap Bubble";
				arTxts[tFacColorBlur] = "Color Blur";
				arTxts[tFacColorGrid] = "Color Grid";
				arTxts[tFacBeachBall] = "Beach Ball";
				arTxts[tFacGrass] = "Grass";
				arTxts[tFacSandWaves] = "Sand Waves";
				arTxts[tFacDesert] = "Desert";
				arTxts[tFacHotDesert] = "Hot Desert";
				arTxts[tFacFlames] = "Flames";
				arTxts[tFacFlames2] = "Flames 2";
				arTxts[tFacBarcelonaCab] = "Barcelona Cab";
				arTxts[tFacPirata] = "Pirata";
				arTxts[tFacMilitar] = "Militar";
				arTxts[tFacClassicTiles] = "Classic Tiles";
				arTxts[tFacHoneyComb] = "HoneyComb";
				arTxts[tFacRockScratch] = "Rock Cracks";
				arTxts[tFacZebra] = "Zebra";
				arTxts[tFacBallDragon] = "Ball Dragon";
				arTxts[tFacVenus] = "Venus";
				arTxts[tFacMoon] = "Moon";
				arTxts[tFacEarth] = "Earth";
				arTxts[tFacMars] = "Mars";
				arTxts[tFacJupiter] = "Jupiter";
				arTxts[tFacSaturn] = "Saturn";
				arTxts[tFacUranus] = "Uranus";
				arTxts[tFacNeptune] = "Neptune";
				arTxts[tFacSun] = "Sun";
				arTxts[tFacGanimedes] = "Ganimedes";
				arTxts[tFacIo] = "Io";
				arTxts[tFacEuropa] = "Europa";
				arTxts[tFacCalisto] = "Callisto";
				arTxts[tFacEvilPlanet] = "Evil Planet";
				arTxts[tFacMetallicFence] = "Metallic Fence";
				arTxts[tFacMetallicHoles] = "Metallic Holes";
				arTxts[tFacModernDevice] = "Modern Device";
				arTxts[tFacMetallicCrossed] = "Metallic Crossed";
				arTxts[tFacMetallicHexagonal] = "Metallic Hexagonal";
				arTxts[tFacDiamond] = "Diamond";
				arTxts[tFacNothing] = "Nothing";
				arTxts[tFacStreak] = "Streak";
				arTxts[tFacStreak2] = "Streak 2";
				arTxts[tFacWideStreaks] = "Wide Streaks";
				arTxts[tFacFreeStreak] = "Free Streak";
				arTxts[tFacSpiralStreaks] = "Spiral Streaks";
				arTxts[tFacCrystalBubbles] = "Crystal Bubbles";
				arTxts[tFacTriangles20] = "20 Triangles";
				arTxts[tFacTriangles50] = "50 Triangles";
				arTxts[tFacTriangles100] = "100 Triangles";
				arTxts[tFacRandomCubes10] = "10 Random Cubes";
				arTxts[tFacRandomCubes20] = "20 Random Cubes";
				arTxts[tFacRandomCubes40] = "40 Random Cubes";
				arTxts[tFacSimsJewel] = "Sims Jewel";
				arTxts[tFacEuro] = "Euro";
				arTxts[tFacDollar] = "Dollar";
				arTxts[tFacYuanYen] = "Yuan-Yen";
				arTxts[tFacInvader] = "Invader";
				arTxts[tFacInvadesArmsUp] = "Arms Up Invader";
				arTxts[tFacInvaderJelly] = "Jelly Invader";
				arTxts[tFacInvaderOctopus] = "Octopus Invader";
				arTxts[tFacBallDragon1] = "Ball Dragon 1";
				arTxts[tFacBallDragon2] = "Ball Dragon 2";
				arTxts[tFacBallDragon3] = "Ball Dragon 3";
				arTxts[tFacBallDragon4] = "Ball Dragon 4";
				arTxts[tFacBallDragon5] = "Ball Dragon 5";
				arTxts[tFacBallDragon6] = "Ball Dragon 6";
				arTxts[tFacBallDragon7] = "Ball Dragon 7";
				// The exclamation marks grow by one from 8 to 10. The other cases keep this
				// pattern, and the Castellano and German cases add inverted marks.
				arTxts[tFacBallDragon8] = "Ball Dragon 8!";
				arTxts[tFacBallDragon9] = "Ball Dragon 9!!";
				arTxts[tFacBallDragon10] = "Ball Dragon 10!!!";
				arTxts[tFacSnow] = "Snow";
				arTxts[tFacSparks] = "Sparks";
				arTxts[tFacStars] = "Stars";
				arTxts[tFacSandStorm] = "Sand Storm";
				arTxts[tFacSphere] = "Sphere";
				arTxts[tFacSpikes] = "Spikes";
				arTxts[tFacSpikes2] = "Spikes 2";
				arTxts[tFacSpikes3] = "Spikes 3";
				arTxts[tFacGolf] = "Golf";
				arTxts[tFacMeteor] = "Meteor";
				arTxts[tFacDiamond2] = "Diamond 2";
				arTxts[tFacDiamondRaw] = "Diamond Raw";
				arTxts[tFacDiamondPolish] = "Diamond Polish";
				arTxts[tFacDiamondPolish2] = "Diamond Polish 2";
				arTxts[tFacDodecahedre] = "Dodecahedre";
				arTxts[tFacDodecahedreSpikes] = "Dodecahedre Spikes";
				arTxts[tFacStar] = "Star";
				arTxts[tFacStar2] = "Star 2";
				arTxts[tFacStar3] = "Star 3";
				arTxts[tFacStarCut] = "Star Cut";
				arTxts[tFacFractal] = "Fractal";
				arTxts[tFacFractal2] = "Fractal 2";
				arTxts[tFacPenta] = "Penta";
				// The space after the hyphen lets a word-wrapping label split the long word there.
				// The German case puts an explicit \n after the hyphen instead.
				arTxts[tFac12Protuberances] = "12 Protube- rances";
				arTxts[tFacChop] = "Chop";
				arTxts[tFacChopSide] = "Chop Side";
				arTxts[tFacChopDouble] = "Chop Double";
				arTxts[tFacTeapot] = "Teapot";
				arTxts[tFacPacman] = "Pacman";
				arTxts[tFacSkull] = "Skull";
				arTxts[tFacBasicDust] = "Basic Dust";
				arTxts[tFacFire] = "Fire";
				arTxts[tFacFire2] = "Fire 2";
				arTxts[tFacPollution] = "Pollution";
				arTxts[tFacRingsGreen] = "Rings Green";
				arTxts[tFacLaserDonuts] = "Laser Donuts";
				arTxts[tFacSoapBubbles] = "Soap Bubbles";
				arTxts[tFacBasicTrail] = "Basic Trail";
				arTxts[tFacSides] = "Sides";
				arTxts[tFacAccordion] = "Accordion";
				arTxts[tFacGhost] = "Ghost";
				arTxts[tFacSword] = "Sword";
				arTxts[tFacGas] = "Gas";
				arTxts[tFacFireBall] = "Fire Ball";
				arTxts[tFacHalley] = "Halley";
				arTxts[tFacLanternGreen] = "Lantern Green";
				arTxts[tFacPurpleLaser] = "Purple Laser";
				arTxts[tFacRainbow] = "Rainbow";
				arTxts[tFacMangaActionLines] = "Manga Action Lines";
				arTxts[tFacTron] = "Tron";
				arTxts[tFacEvilTron] = "Evil Tron";
				arTxts[tFacRastafari] = "Rastafari";
				arTxts[tFacFourStripes] = "Four Stripes";
				arTxts[tLoading] = "Loading";
				// The longest loading text, split by two explicit line breaks into three lines.
				arTxts[tLoadingFirstTime] = "The first time can take a little longer. It must load a\nlot of magic stuff: textures, environments, music, sounds...\nThanks for understanding! :)";
				arTxts[tProcessing] = "Processing";
				arTxts[tRemoveAdsGame] = "Remove\nAds!";
				arTxts[tFasesChooseWay] = "Choose your way";
				arTxts[tFacebookLike] = "Follow us\non facebook!";
				arTxts[tRate5Stars2] = "Rate App with 5 Stars";
				// A paragraph with no \n, unlike most texts here, so its layout depends entirely
				// on how the label showing it wraps.
				arTxts[tQuitAndRestartErrorBuy] = "Keep playing, we will notify you when your purchase is active. It takes a while to process, sometimes minutes. If it still don't activate, restart the game.";
				arTxts[tQuit] = "Quit";
				arTxts[tLater] = "Later";
				arTxts[tPurchaseConfirmation] = "Your purchase is now activated\nThank you!";
				arTxts[tCreditsSocialMirror] = "Media & Communication:";
				// {0} takes the name of the translated language: formatted with "Français" it
				// reads "Translations (Français):".
				arTxts[tCreditsTranslator] = "Translations ({0}):";
				arTxts[tCreditsMusic] = "Music:";
				arTxts[tCreditsCollaboration] = "With the support of:";
				arTxts[tAdPlayMarbles] = "Play Marbles!";
				arTxts[tAdNewWayPlayMarbles] = "The new way of playing Marbles";
				arTxts[tAchievement] = "Achievement";
				arTxts[tAchievements] = "Achievements";
				arTxts[tNewAchievement] = "New Achievement!";
				arTxts[tStatBooster] = "Boosters";
				arTxts[tAll] = "All";
				arTxts[tCompleted] = "COMPLETED";
				arTxts[tLevelUnlocked] = "Level {0} Unlocked!";
				// The slot sits inside single quotes: formatted with 4 it reads "NOW you can PLAY
				// the Level '4'".
				arTxts[tLevelUnlockedDescription] = "NOW you can PLAY the Level '{0}'";
				arTxts[tStatMushrooms]= "Mushrooms";
				arTxts[tStatSecondChanceClicks]= "Second Chance Clicks";
				arTxts[tStatSecondChanceFound]= "Second Chance Found";
				// Last English assignment. No id above 334 is defined, so slots 335 to 349 get no
				// text in any case.
				arTxts[tRestorePurchases] = "Restore Purchases";
			// Ends the body shared by C_ENGLISH and default. C# does not allow control to fall
			// through from a non-empty section into the next case, so this break is required.
			break;


//================ CATALA
			case C_CATALA:	

				//=== Level General Buttons
				arTxts[tContinue] = "Continuar";
				// Catalan texts, matched only by the exact code "ca". They follow the English
				// order; a line missing here leaves its slot null, not English.
				arTxts[tConfirm] = "Confirmar";
				arTxts[tSelect] = "Seleccionar";
				arTxts[tCancel] = "Cancel·lar";
				arTxts[tCredits] = "Crèdits";
				arTxts[tBack] = "Tornar";
				arTxts[tExitGame] = "Sortir del Joc";
				arTxts[tResetGame] = "Reiniciar Dades";
				arTxts[tResetMessageOk] = "Dades del joc borrades. Tornes a començar de zero :)";
				// Same list layout as the English reset warning, with four-space indents before
				// each dash.
				arTxts[tResetMessageConfirm] = "Estàs a punt de borrar les dades salvades.\nTot i això MANTINDRÀS els ASSOLIMENTS\ni tot el què hagis comprat:\n    -El joc COMPLET\n    -El DESBLOQUEJAT de nivells\n    -Les CaniCoins comprades que et quedin\nN'estàs segur/a?";
				arTxts[tExitMessageConfirm] = "Estàs a punt d'abandonar el joc. Segur/a?";


				arTxts[tLevelSelect] = "Selecciona Nivell";
				arTxts[tMainMenu] = "Menu Principal";
				arTxts[tStats] = "Stats";

				// Six lines here against five in English; each translation sets its own breaks for
				// this block.
				arTxts[tPlusGet] ="Has agafat la SEGONA\nOPORTUNITAT! D'ara endavant,\npots REPETIR UN MAL TIR\nper cada PARTIDA en\nAQUEST Nivell. Simplement\nprem el botó de dalt";
				arTxts[tPlusAlready] = "No cal agafar l'ítem de\nSEGONA OPORTUNITAT més.\nJa el tens, i el tindràs\nper sempre en TOTES les\nPARTIDES d'aquest NIVELL";
				arTxts[tGetFullFactory] = "Joc Complet!";
				arTxts[tGetCanicaFull] = "Compra el joc complet";
				arTxts[tUpgradeFull] = "Joc Complet!";
				arTxts[tBuyWithSpace] = "Compra!";
				arTxts[tBuyCaniCoinsTitle] = "Compra Canicoins!";
				arTxts[tBuyCaniCoinsBoto] = "Compra CaniCoins!";
				// Keeps the leading asterisk and the short "v." form, so this footnote-style line
				// stays short like the English one.
				arTxts[tGetFullToUnlock] = "*compra la v. COMPLETA per DESBLOQUEJAR";
				
				arTxts[tRate5Stars] = "Valorar 5 estrelles";
				arTxts[tDontAskAnymore] = "No preguntar més";

				arTxts[tConnectionError] = "Problemes amb la connexió a internet o amb el servei sol·licitat";
				arTxts[tNoBillingPossible] = "Ho sentim, la compra no està permesa\no no hi ha connexió a internet";
				arTxts[tPurchaseFailed] = "Ho sentim, la compra ha fallat.\nNo se t'ha cobrat RES.\nSisplau, torna-ho a prova després.";

				arTxts[tShareScore] = "Comparteix la puntuació!";
				arTxts[tShareCanica] = "Comparteix les pintes de la teva CANICA!";

				// List markers identical to English, so benefit lists built from these ids line up
				// the same way in Catalan.
				arTxts[tListBreak] = "\n  *";
				arTxts[tListBreak2] = "\n    ";
				arTxts[tRemoveRestrictionGames] = "Eliminar la restricció de 20 partides al dia.";
				arTxts[tRemoveAds] = "Eliminar tots els anuncis PER SEMPRE";
				arTxts[tUnlockFactoryItems] = "Desbloquejar TOTS els ítems de la FACTORIA";
				arTxts[tUnlockFactoryItems2] = "per tunejar la CANICA al teu gust";
				arTxts[tMaybeLater] = "Potser més tard";
				
				arTxts[tUnlockAllLevels] = "Desbloq. Nivells!";
				arTxts[tCaniCoinsAchievedPlayingLevels] = "CaniCoins guanyades\njugant als Nivells";

				arTxts[tFactoryTitle] = "La Factoria";
				arTxts[tFactoryGeneral] = "Aquí és on pots DECORAR la\nCANICA al teu gust.\nHas de seleccionar ítems\na canvi de CaniCoins.\nCom pots aconseguir CaniCoins?\n  -Jugant al Joc\n   (10 per cada nivell acabat)\n  -Pots comprar CaniCoins!";
				arTxts[tFactoryTitle2] = "5 Tipus d'ítems";
				arTxts[tFactoryGeneral2] = "  1.PELL, el material\n  2.FORMA\n  3.Elements INTERNS\n  4.La POLS que aixeques\n  5.El RASTRE que dibuixes\nLes possibilitats són infinites!\nVidre, Planetes, Foc,\nla Calavera, Pacman, Boles\nde Drac, els rastres de Tron...";

				arTxts[tTwitterUpdateSended] = "Tweet enviat correctament!";

				// The pack names are left in English, as in each other case.
				arTxts[tPack1] = "Start Pack";
				arTxts[tPack2] = "Extra Pack";
				arTxts[tPack3] = "Power Pack";
				arTxts[tPack4] = "Future Pack";
				arTxts[tPack5] = "Infinite & Beyond Pack";

				// Same two slots as English, in the same order, with the sentence reworded around
				// them.
				arTxts[tSocialScore]="He guanyat {0} CANIQUES al nivell {1} del joc CANICA. Supera-ho!!";
                arTxts[tSocialMain]="He aconseguit {0} CANIQUES jugant al joc CANICA. Juga-hi tu també!";
                arTxts[tSocialMainStart]="Tot just començo a jugar amb el joc CANICA i m'està agradant molt. Juga-hi tu també!";
                arTxts[tSocialCanica]="La meva CANICA té aquestes pintes: (Juga tu també al joc CANICA!)";
                arTxts[tSocialAchievements] = "He aconseguit {0} ASSOLIMENTS de {1} jugant al Joc CANICA. Supera-ho!";

				arTxts[tSummaryWonAnyCanica] = "No has guanyat cap CANICA";
				arTxts[tSummaryCanicasPlural] = "CANIQUES";
				arTxts[tSummaryCanicaSingular] = "CANICA";
				// Slots {0} and {1} sit at the end of the sentence, as in English.
				arTxts[tSummaryYouWinXCanicasFinal] = "Has guanyat {0} {1}";
				arTxts[tSummaryYouWinXCanicasProces] = "Has guanyat... {0} {1}";

				arTxts[tSummaryMsgLose] = "Nivell acabat. Però amb massa tirs.";
				arTxts[tSummaryMsgBestResult] = "Has aconseguit el millor resultat!";
				arTxts[tSummaryMsgNotImproved] = "Nivell finalitzat. No has millorat.";
				arTxts[tSummaryMsgWinSome] = "Molt bé, has guanyat algunes CANIQUES!";
				arTxts[tSummaryMsgImproved] = "Nivell finalitzat. Has millorat!";

				arTxts[tSkinAsigned] = "PELL assignada";
				arTxts[tShapeAsigned] = "FORMA assignada";
				arTxts[tInsideAsigned] = "INTERIOR assignat";
				arTxts[tDustAsigned] = "POLS assignada";
				arTxts[tTrailAsigned] = "RASTRE assignat";
				arTxts[tAreYouSure] = "N'estàs segur/a?";
				// The trailing space is kept, so an appended price still has a separator.
				arTxts[tCost] = "Cost: ";
				arTxts[tCaniCoins] = "CaniCoins";
				arTxts[tBuyNotEnough] = "No tens prous\nCaniCoins per a selec-\ncionar aquest ítem.\nMillora els teus tirs\njugant als Nivells o\ncompra CaniCoins!";
				arTxts[tFactoryGetFullVersion] = "Només disponible\namb la versió\nCOMPLETA del JOC";
				arTxts[tInsideSkinInfo] = "(Si la PELL\nseleccionada no és\ntransparent no podràs\nveure l'INTERIOR)";
				// A two-line caption: the \n separates the two words.
				arTxts[tGetFull3D] = "Joc!\nComplet";

				arTxts[tCreditsTitle] = "Example Works";
				arTxts[tCreditsMain] = "Idea, Disseny, Codi, Testeig, 2D i 3D:";
				arTxts[tCreditsStudents] = "Disseny de nivells i Testeig:";
				arTxts[tLanguages] = "Idiomes(Lang)";
				
				arTxts[tPlay] = "Jugar";
				arTxts[tFactory] = "Factoria";
				arTxts[tOptions] = "Opcions";
				arTxts[tLevels] = "Nivells";

				arTxts[tStatShots] = "Tirs";
				arTxts[tStatDistanceTraveled] = "Distància Recorreguda";
				arTxts[tStatBounces] = "Rebots";
				arTxts[tStatInHole] = "Forats";
				arTxts[tStatTeleports] = "Teletransports";
				arTxts[tStatTotalDeads] = "Morts Totals";
				arTxts[tStatFallOutDeads] = "Estimbades pel barranc";
				arTxts[tStatFireDeads] = "Cremades amb foc";
				arTxts[tStatLaserDeads] = "Electrocutacions làsers";
				arTxts[tStatButtonPressed] = "Botons premuts";
				arTxts[tStatTotalGames] = "Total de Partides";
				arTxts[tStatGamesFromMenu] = "Partides des del Menú";
				arTxts[tStatGamesFromNextFase] = "Partides 'Següent Nivell'";
				arTxts[tStatGamesReloaded] = "Partides Reiniciades";
				arTxts[tStatItemsPurchased] = "Ítems Adquirits";
				arTxts[tStatItemsSelected] = "Ítems Seleccionats";

				arTxts[tFinishedPart1] = "Felicitats!  Has";
				arTxts[tFinishedPart2] = "Acabat Tots els Nivells!";
				arTxts[tFinishedPart3] = "Ara has d'aconseguir totes les CANIQUES!";

				arTxts[tCompletedPart1] = "Moltes felicitats!";
				arTxts[tCompletedPart2] = "Has completat el Joc!";
				arTxts[tCompletedPart3] = "Has aconseguit totes les CANIQUES! Ben aviat tindràs més diversió i més nivells.";
				arTxts[tCompletedPart4] = "Gràcies per jugar al CANICA";

				arTxts[tFreeWhy] = "QUÈ OBTINDRIA?";
				arTxts[tFreePart1] = "Desbloquejar el NIVELL {0} i els següents";
				arTxts[tFreePart2] = "O contribueix valorant el joc amb 5 estrelles:";
				arTxts[tFreePart3] = "Gràcies!";

				arTxts[tFullPart1] = "T'ho estàs passant bé?";
				arTxts[tFullPart2] = "Si t'agrada el joc CANICA, sisplau\nVALORA'L amb 5 ESTRELLES";
				arTxts[tFullPart3] = "Gràcies!";
				arTxts[tFullPart4] = "Si no vols fer-ho ara...";

				// Eight lines like the English goal tip, with extra wording about the pull
				// direction, so the breaks fall at different words.
				arTxts[tFasesGoal] = "OBJECTIU: entra al forat\nindicat pel feix de llum. PREM\na dins del CERCLE, i\nARROSSEGA en la direcció\noposada on vols tirar, com\nsi fos un tirador. Com més\nESTIRIS,més lluny anirà.\nDEIXA ANAR per DISPARAR.";
				arTxts[tFasesPower] = "POTÈNCIA: Regula la potència\namb compte per arribar\ndirecte a l'objectiu.\nCom MENYS ESTIRIS,\nmenys distància recorreràs.";
				arTxts[tFasesWalls] = "Menys TIRS, MÉS CANIQUES:\nAprofita les PARETS per arribar\na l'objectiu amb menys TIRS.";
				arTxts[tFasesCameraTurn] = "GIRA LA CÀMERA: Prem i\narrastra FÒRA del CERCLE\nper MOURE la Càmera";
				arTxts[tFasesSlide] = "Per arribar MÉS lluny, fes\nLLISCAR la CANICA resseguint\nles PARETS en comptes\nde REBOTAR contra elles";
				arTxts[tFasesZoom] = "ZOOM: Empra dos dits\nFÒRA del CERCLE.\nMolt útil per tenir\nuna millor prespectiva";
				arTxts[tFasesLessShots] = "Com MENYS TIRS facis\nper ACABAR el nivell,\nmés CANIQUES guanyaràs";
				arTxts[tFasesJump] = "Empra la rampa\nper SALTAR";
				arTxts[tFasesRollZoom] = "Recorda de MOURE i fer\nZOOM amb la Càmera\nper veure més ENLLÀ.";
				arTxts[tFasesStrength] = "Regula la teva POTÈNCIA";
				arTxts[tFasesWhichSide] = "Quina banda?";
				arTxts[tFasesMud] = "Compte amb el FANG,\net FRENA la CANICA";
				arTxts[tFasesCancel] = "Per CANCEL·LAR un TIR mentre\nestàs APUNTANT, PREM amb\nun segon dit a qualssevol\nlloc de la pantalla.";
				arTxts[tFasesOuch] = "Ai!";
				arTxts[tFasesFactory] = "FACTORIA: Pots MILLORAR\ni decorar la teva CANICA\na la Factoria.\nVes al MENÚ principal";
				arTxts[tFasesSaveShots] = "Empra de manera sàvia\nles cantonades per\nestalviar TIRs";
				arTxts[tFasesTryMushrooms] = "Ets boletaire?";
				arTxts[tFasesFactory2] = "Quan hagis guanyat unes\nquantes CaniCoins, pots\ngastar-les DECORANT la\nteva CANICA amb formes,\ncolors i efectes més guais.\nVes al MENU > FACTORIA";
				arTxts[tFasesSeldomLuck] = "La SORT, algunes vegades,\njuga un paper important";
				arTxts[tFasesBoosters] = "Empra els IMPULSORS\nper anar més enllà";
				arTxts[tFasesAngle] = "TIR PARABÒLIC: Està\nhabilitat en alguns nivells.\nACTIVA'l per llançar la\nCANICA cap amunt o de la\nmanera horitzontal estàndar";
				arTxts[tFasesElectricRays] = "Compte amb els\nLÀSERS elèctrics";
				arTxts[tFasesLittleSteps] = "A vegades és adequat\navançar poc a poquet";
				arTxts[tFasesSecondChance2] = "La SEGONA OPORTUNITAT\nacostuma a ser difícil\nd'aconseguir. Però val la pena!";
				arTxts[tFasesTeleport] = "Iglú TELETRANSPORTADOR:\nEls físics quantics deien que\nno era possible. Però els\nsomnis més bojos es fan\nrealitat al joc de la CANICA";
				arTxts[tFasesTeleport2] = "Per entrar a un Iglú TELE-\nTRANSPORTADOR has de dirigir\nla CANICA adequadament.\nImportant: La CANICA SURT a\nla mateixa velocitat que ENTRA";
				arTxts[tFasesButton] = "BOTÓ: Presiona'l per ACTIVAR\nelements com els Làsers,\nFocs, Portals, Iglús...";
				arTxts[tFasesGates] = "PORTALS: Tarden una estona\nen OBRIR o TANCAR-se.\nL'element ACTIVAT pel\nBOTÓ pot estar a qualssevol\nlloc del nivell";
				arTxts[tFasesGates2] = "Els PORTALS poden obrir\ni tancar-se de manera\nintermitent";
				arTxts[tFasesPipe] = "El 'PIPE' és una superfície\nmés LLISCANT i ràpida, un\nmón nou ple de possibilitats.";
				arTxts[tFasesTooHardHitRoof] = "Si dispares massa FORT\npotser toques el sostre\ni per tant PERDRÀS velocitat.";
				arTxts[tFasesPipeWalls] = "Pots superar obstacles\naprofitant les possibilitats\nde les parets del 'PIPE'";
				arTxts[tFasesPipeSkaters] = "Tingues present que pots\naprofitar els 'PIPEs' per\nSALTAR d'una banda a l'altra\ntal i com ho fan els SKATERS.\nPer aconseguir-ho, primer\nhas de col·locar la CANICA\na prop de l'obstacle";
				arTxts[tFasesCrate] = "La CLÀSSICA CAIXA de\nVIDEOJOC és la teva amiga\nquan necessites mantenir un\nbotó premut.\nHas de colpejar la caixa al\nlloc exacte per empènyer-la";
				arTxts[tFasesCountdown] = "Quan hi ha un COMPTE\nENRRERE després d'activar\nun botó has de jugar ràpid\ni de manera eficient";
				arTxts[tFasesGravitationalFields] = "CAMPS GRAVITACIONALS:\nQuan hi passes a prop atrauen\no repel·leixen la CANICA. A\nvegades pots DESACTIVAR-los";
				arTxts[tFasesGravitationalFields2] = "No caiguis als CAMPS\nGRAVITACIONALS... O potser\npots APROFITAR-te'n";
				arTxts[tFasesRememberPower] = "És recomenable RECORDAR la\npotència ADEQUADA dels TIRs\nper encarar amb més opcions\nels següents intents";
				arTxts[tFasesLookWiderPerspective] = "És important mirar-se\nles coses amb més\namplitud de mires";
				arTxts[tFasesCrate2] = "Empeny la CLÀSSICA CAIXA\nde VIDEOJOC allà on et\npugui ser d'ajuda";
				arTxts[tFasesEgypt] = "L'Antic Egipte guarda un\nmunt d'obscurs secrets...\nPotser masses i tot.";
				arTxts[tFasesBrave] = "Hauràs d'aplicar tots els\nteus coneixements i habilitats\napreses per finalitzar amb\nèxit aquest maleït nivell.\nBona sort i sigues VALENT!";
				arTxts[tFasesBounce] = "Rebota!";
				arTxts[tFasesSeldomLongestBest] = "Algunes vegades la VIA\nmés llarga és la MILLOR";
				arTxts[tFasesAngle2] = "Recorda de canviar entre els\nmodes de tir NORMAL i\nPARABÒLIC depenent de\nquan sigui més escaient";

				arTxts[tFactorySkins] = "Pells";
				arTxts[tFactoryShapes] = "Formes";
				arTxts[tFactoryInsides] = "Interiors";
				arTxts[tFactoryDusts] = "Pols";
				arTxts[tFactoryTrails] = "Rastres";

				arTxts[tShots] = "Tirs";
				arTxts[tFasesSecondChance] = "SEGONA OPORTUNITAT: Quan\nagafes aquest ítem (només\npresent en determinats nivells)\nel mantens per SEMPRE més.\nEt dóna l'oportunitat de repetir\nun mal TIR per cada partida.";

				arTxts[tToastGetFullTitle] = "Per jugar a aquests nivells";
				arTxts[tToastGetFullPart1] = "Has de comprar la versió COMPLETA.\nA més, si ho fas, aconseguiràs:";
				arTxts[tToastUnlockLevelsTitle] = "Per jugar als següents nivells:";
				// States the maximum of 10 per level in the text, as each translation does.
				arTxts[tToastUnlockLevelsPart1] = "Necessites aconseguir més CANIQUES\ndels ANTERIORS nivells!\nMENYS TIRS = MÉS CANIQUES.\nN'hi han 10 com a màxim per nivell.";
				arTxts[tToastUnlockLevelsPart2] = "O pots DESBLOQUEJAR TOTS els\nnivells de cop i per SEMPRE";

				arTxts[tFacGlass] = "Vidre";
				arTxts[tFacGreenGlass] = "Vidre Verd";
				arTxts[tFacBlueGlass] = "Vidre Blau";
				arTxts[tFacRedGlass] = "Vidre Vermell";
				arTxts[tFacAgate] = "Àgata";
				arTxts[tFacBlueRedCeramic] = "Ceràmica Blau/Vermella";
				arTxts[tFacCeramicYellowGreen] = "Ceràmica Groga/Verda";
				arTxts[tFacSurrealWaves] = "Ones Surrealistes";
				arTxts[tFacOxBlood] = "Oxblood";
				arTxts[tFacBlueInk] = "Tinta Blava";
				arTxts[tFacMixedInk] = "Tinta Barrejada";
				arTxts[tFacBlueStreaks] = "Vetes blaves";
				arTxts[tFacSoapBubble] = "Bombolla de Sabó";
				arTxts[tFacColorBlur] = "Color Desenfocat";
				arTxts[tFacColorGrid] = "Quadrícula de Color";
				arTxts[tFacBeachBall] = "Pilota de Platja";
				arTxts[tFacGrass] = "Gespa";
				arTxts[tFacSandWaves] = "Ones de Sorra";
				arTxts[tFacDesert] = "Desert";
				arTxts[tFacHotDesert] = "Desert Calent";
				arTxts[tFacFlames] = "Flames";
				arTxts[tFacFlames2] = "Flames 2";
				arTxts[tFacBarcelonaCab] = "Taxi de Barcelona";
				arTxts[tFacPirata] = "Pirata";
				arTxts[tFacMilitar] = "Militar";
				arTxts[tFacClassicTiles] = "Rajoles Clàssiques";
				arTxts[tFacHoneyComb] = "Rusc d'Abelles";
				arTxts[tFacRockScratch] = "Roca Esquerdada";
				arTxts[tFacZebra] = "Zebra";
				arTxts[tFacBallDragon] = "Bola de Drac";
				arTxts[tFacVenus] = "Venus";
				arTxts[tFacMoon] = "Lluna";
				arTxts[tFacEarth] = "Terra";
				arTxts[tFacMars] = "Mart";
				arTxts[tFacJupiter] = "Jupiter";
				arTxts[tFacSaturn] = "Saturn";
				arTxts[tFacUranus] = "Urà";
				arTxts[tFacNeptune] = "Neptú";
				arTxts[tFacSun] = "Sol";
				arTxts[tFacGanimedes] = "Ganímedes";
				arTxts[tFacIo] = "Io";
				arTxts[tFacEuropa] = "Europa";
				arTxts[tFacCalisto] = "Cal·listo";
				arTxts[tFacEvilPlanet] = "Planeta Malvat";
				arTxts[tFacMetallicFence] = "Reixa Metàl·lica";
				arTxts[tFacMetallicHoles] = "Forats Metàl·lics";
				arTxts[tFacModernDevice] = "Dispositiu Modern";
				arTxts[tFacMetallicCrossed] = "Metall Creuat";
				arTxts[tFacMetallicHexagonal] = "Metall Hexagonal";
				arTxts[tFacDiamond] = "Diamant";
				arTxts[tFacNothing] = "Res";
				arTxts[tFacStreak] = "Cinta";
				arTxts[tFacStreak2] = "Cinta 2";
				arTxts[tFacWideStreaks] = "Cinta Ampla";
				arTxts[tFacFreeStreak] = "Cinta Lliure";
				arTxts[tFacSpiralStreaks] = "Cintes Espirals";
				arTxts[tFacCrystalBubbles] = "Bombolles de Vidre";
				arTxts[tFacTriangles20] = "20 Triangles";
				arTxts[tFacTriangles50] = "50 Triangles";
				arTxts[tFacTriangles100] = "100 Triangles";
				arTxts[tFacRandomCubes10] = "10 Cubs Aleatoris";
				arTxts[tFacRandomCubes20] = "20 Cubs Aleatoris";
				arTxts[tFacRandomCubes40] = "40 Cubs Aleatoris";
				arTxts[tFacSimsJewel] = "Joia Sims";
				arTxts[tFacEuro] = "Euro";
				arTxts[tFacDollar] = "Dòlar";
				arTxts[tFacYuanYen] = "Yuan-Yen";
				arTxts[tFacInvader] = "Invasor";
				arTxts[tFacInvadesArmsUp] = "Invasor Màns Enlaire";
				arTxts[tFacInvaderJelly] = "Invasor Medusa";
				arTxts[tFacInvaderOctopus] = "Invasor Pop";
				arTxts[tFacBallDragon1] = "Bola de Drac 1";
				arTxts[tFacBallDragon2] = "Bola de Drac 2";
				arTxts[tFacBallDragon3] = "Bola de Drac 3";
				arTxts[tFacBallDragon4] = "Bola de Drac 4";
				arTxts[tFacBallDragon5] = "Bola de Drac 5";
				arTxts[tFacBallDragon6] = "Bola de Drac 6";
				arTxts[tFacBallDragon7] = "Bola de Drac 7";
				arTxts[tFacBallDragon8] = "Bola de Drac 8!";
				arTxts[tFacBallDragon9] = "Bola de Drac 9!!";
				arTxts[tFacBallDragon10] = "Bola de Drac 10!!!";
				arTxts[tFacSnow] = "Neu";
				arTxts[tFacSparks] = "Espurnes";
				arTxts[tFacStars] = "Estrelles";
				arTxts[tFacSandStorm] = "Tormenta de Sorra";
				arTxts[tFacSphere] = "Esfera";
				arTxts[tFacSpikes] = "Punxes";
				arTxts[tFacSpikes2] = "Punxes 2";
				arTxts[tFacSpikes3] = "Punxes 3";
				arTxts[tFacGolf] = "Golf";
				arTxts[tFacMeteor] = "Meteorit";
				arTxts[tFacDiamond2] = "Diamant 2";
				arTxts[tFacDiamondRaw] = "Diamant en Brut";
				arTxts[tFacDiamondPolish] = "Diamant Polit";
				arTxts[tFacDiamondPolish2] = "Diamant Polit 2";
				arTxts[tFacDodecahedre] = "Dodecaedre";
				arTxts[tFacDodecahedreSpikes] = "Dodecaedre Punxes";
				arTxts[tFacStar] = "Estrella";
				arTxts[tFacStar2] = "Estrella 2";
				arTxts[tFacStar3] = "Estrella 3";
				arTxts[tFacStarCut] = "Estrella Tallada";
				arTxts[tFacFractal] = "Fractal";
				arTxts[tFacFractal2] = "Fractal 2";
				arTxts[tFacPenta] = "Penta";
				// Keeps the hyphen-and-space split of the English name for a wrapping label.
				arTxts[tFac12Protuberances] = "12 Protube- ràncies";
				arTxts[tFacChop] = "Tallat";
				arTxts[tFacChopSide] = "Tallat Cantó";
				arTxts[tFacChopDouble] = "Tallat Doble";
				arTxts[tFacTeapot] = "Tetera";
				arTxts[tFacPacman] = "Pacman";
				arTxts[tFacSkull] = "Calavera";
				arTxts[tFacBasicDust] = "Estàndar";
				arTxts[tFacFire] = "Foc";
				arTxts[tFacFire2] = "Foc 2";
				arTxts[tFacPollution] = "Pol·lució";
				arTxts[tFacRingsGreen] = "Anells Verds";
				arTxts[tFacLaserDonuts] = "Làser Donuts";
				arTxts[tFacSoapBubbles] = "Bombolles de Sabó";
				arTxts[tFacBasicTrail] = "Estàndar";
				arTxts[tFacSides] = "Laterals";
				arTxts[tFacAccordion] = "Acordió";
				arTxts[tFacGhost] = "Fantasma";
				arTxts[tFacSword] = "Espasa";
				arTxts[tFacGas] = "Gas";
				arTxts[tFacFireBall] = "Bola de Foc";
				arTxts[tFacHalley] = "Halley";
				arTxts[tFacLanternGreen] = "Llanterna Verda";
				arTxts[tFacPurpleLaser] = "Làser Porpra";
				arTxts[tFacRainbow] = "Arc de Sant Martí";
				arTxts[tFacMangaActionLines] = "Línies d'Acció Manga";
				arTxts[tFacTron] = "Tron";
				arTxts[tFacEvilTron] = "Tron Malvat";
				arTxts[tFacRastafari] = "Rastafari";
				arTxts[tFacFourStripes] = "Quatre Barres";
				arTxts[tLoading] = "Carregant";
				arTxts[tLoadingFirstTime] = "La primera vegada pot tardar una mica més. Ha de carregar\nun munt de màgia: textures, entorns, música, sons...\nGràcies per la comprensió! :)";
				arTxts[tProcessing] = "Processant";
				arTxts[tRemoveAdsGame] = "Treu els\nanuncis!";
				arTxts[tFasesChooseWay] = "Tria el teu camí";
				arTxts[tFacebookLike] = "Segueix-nos\nal Facebook!";
				arTxts[tRate5Stars2] = "Valorar App amb 5 Estrelles";
				arTxts[tQuitAndRestartErrorBuy] = "Continua jugant, t'informarem quan la compra sigui efectiva. Pot tardar un estona en processar, a vegades alguns minuts. Si així i tot no s'activés, tanca i reinicia el Joc.";
				arTxts[tQuit] = "Tanca";
				arTxts[tLater] = "Més tard";
				arTxts[tPurchaseConfirmation] = "La teva compra ja és efectiva\nGràcies!";
				arTxts[tCreditsSocialMirror] = "Media i Comunicació:";
				// {0} stays inside parentheses, as in English.
				arTxts[tCreditsTranslator] = "Traduccions ({0}):";
				arTxts[tCreditsMusic] = "Música:";
				arTxts[tCreditsCollaboration] = "Amb el suport de:";
				arTxts[tAdPlayMarbles] = "Juga a Bales!";
				arTxts[tAdNewWayPlayMarbles] = "La nova forma de jugar a Bales!";
				arTxts[tAchievement] = "Assoliment";
				arTxts[tAchievements] = "Assoliments";
				arTxts[tNewAchievement] = "Nou Assoliment!";
				arTxts[tStatBooster] = "Propulsors";
				arTxts[tAll] = "Tots";
				arTxts[tCompleted] = "COMPLETATS";
				arTxts[tLevelUnlocked] = "Nivell {0} Desbloquejat!";
				arTxts[tLevelUnlockedDescription] = "ARA JA pots JUGAR al Nivell '{0}'";
				arTxts[tStatMushrooms]= "Bolets";
				arTxts[tStatSecondChanceClicks]= "2a Oportunitat Clics";
				arTxts[tStatSecondChanceFound]= "2a Oportunitat Trobats";
				arTxts[tRestorePurchases] = "Recuperar Compres";
			// End of the Catalan body.
			break;

			//============================= Castellano =============================
			case C_CASTELLANO:	

				//=== Level General Buttons
				arTxts[tContinue] = "Continua";
				// Castellano texts, matched by the code "es".
				arTxts[tConfirm] = "Confirma";
				arTxts[tSelect] = "Selecciona";
				arTxts[tCancel] = "Cancela";
				arTxts[tCredits] = "Créditos";
				arTxts[tBack] = "Atrás";
				arTxts[tExitGame] = "Salir del Juego";
				arTxts[tResetGame] = "Resetear Juego";
				arTxts[tResetMessageOk] = "Datos del juego borrados. Vuelves a empezar de zero :)";
				// Keeps the same four kept-purchase lines and indents as the other reset warnings.
				arTxts[tResetMessageConfirm] = "Vas a borrar los datos guardados. Sin embargo\nMANTENDRÀS los LOGROS\ny todo lo que hayas comprado:\n    -El juego COMPLETO\n    -El DESBLOQUEO de niveles\n    -Las CaniCoins compradas que te queden\n¿Estás seguro/a?";
				arTxts[tExitMessageConfirm] = "Vas a abandonar el juego. ¿Estás seguro/a?";

				arTxts[tLevelSelect] = "Selecciona Nivel";
				arTxts[tMainMenu] = "Menú Principal";
				arTxts[tStats] = "Estadísticas";

				arTxts[tPlusGet] = "Has cogido la SEGUNDA\nOPORTUNIDAD! De ahora en\nadelante, puedes REPETIR UN\nMAL TIRO para cada PARTIDA\nen ESTE Nivel. Simplemente\nPULSA el botón de arriba";
				arTxts[tPlusAlready] = "No es necesario coger el ítem\nde SEGUNDA OPORTUNIDAD\notra vez. Ya lo tienes, y lo\ntendràs para siempre en TODAS\nlas PARTIDAS en ESTE Nivel";
				arTxts[tGetFullFactory] = "juegoCompleto";
				arTxts[tGetCanicaFull] = "Compra el juego completo";
				arTxts[tUpgradeFull] = "¡Juego Completo!";
				arTxts[tBuyWithSpace] = "Compra";
				arTxts[tBuyCaniCoinsTitle] = "¡Compra Canicoins!";
				arTxts[tBuyCaniCoinsBoto] = "¡Compra CaniCoins!";
				arTxts[tGetFullToUnlock] = "*compra la v. COMPLETA para DESBLOQUEAR";
				
				arTxts[tRate5Stars] = "Valorar 5 estrellas";
				arTxts[tDontAskAnymore] = "No preguntar más";

				arTxts[tConnectionError] = "Problemas con la conexión o con el servicio solicitado";
				arTxts[tNoBillingPossible] = "Lo sentimos,la compra no está permitida\no no hay conexión a internet";
				arTxts[tPurchaseFailed] = "Lo sentimos,la compra ha fallado.\nNo te ha sido cobrado NADA.\nPor favor, vuélvelo a intentar más tarde.";

				arTxts[tShareScore] = "¡Comparte tu puntuación!";
				arTxts[tShareCanica] = "¡Comparte las pintas de tu CANICA!";

				// Same list markers as English.
				arTxts[tListBreak] = "\n  *";
				arTxts[tListBreak2] = "\n    ";
				arTxts[tRemoveRestrictionGames] = "Eliminar la restricción de 20 partidas al dia";
				arTxts[tRemoveAds] = "Eliminar TODOS los anuncios para SIEMPRE";
				arTxts[tUnlockFactoryItems] = "Desbloquear TODOS los ítems de la";
				arTxts[tUnlockFactoryItems2] = "FACTORÍA para tunear la CANICA a tu gusto";
				arTxts[tMaybeLater] = "Quizás luego";
				
				arTxts[tUnlockAllLevels] = "Desbloq.Niveles";
				arTxts[tCaniCoinsAchievedPlayingLevels] = "CaniCoins ganadas\njugando a los Niveles";

				arTxts[tFactoryTitle] = "La Factoría";
				arTxts[tFactoryGeneral] = "Aquí puedes DECORAR la\nCANICA a tu gusto.\nTienes que seleccionar ítems\na cambio de CaniCoins. ¿Cómo\npuedes conseguir CaniCoins?\n -Jugando al Juego\n  (10 por cada nivel terminado)\n -¡Puedes comprar CaniCoins!";
				arTxts[tFactoryTitle2] = "5 Tipos de ítems";
				arTxts[tFactoryGeneral2] = "  1.PIEL, el material\n  2.FORMA\n  3.Elementos INTERNOS\n  4.El POLVO que levantas\n  5.El RASTRO que dibujas\n¡Las posibilidades son infinitas!\nCristal, Planetas, Fuego,\nla Calavera, Bolas de Dragón,\nPacman, el rastro de Tron...";

				arTxts[tTwitterUpdateSended] = "¡Tweet enviado correctamente!";

				arTxts[tPack1] = "Start Pack";
				arTxts[tPack2] = "Extra Pack";
				arTxts[tPack3] = "Power Pack";
				arTxts[tPack4] = "Future Pack";
				arTxts[tPack5] = "Infinite & Beyond Pack";

				// Both slots are kept in English order; the exclamation opens with an inverted
				// mark.
				arTxts[tSocialScore]="He ganado {0} CANICAS al nivel {1} del juego CANICA ¡Supera Eso!";
                arTxts[tSocialMain]="He conseguido {0} CANICAS jugando al juego CANICA. ¡Juega tú también!";
                arTxts[tSocialMainStart]="Justo ahora empiezo a jugar con el juego CANICA y me está molando mucho. ¡Juega tú también!";
                arTxts[tSocialCanica]="Mi CANICA tiene estas pintas: (¡Juega tu también al juego CANICA!)";
                arTxts[tSocialAchievements] = "He conseguido {0} LOGROS de {1} jugando al Juego CANICA ¡Supera eso!";

				arTxts[tSummaryWonAnyCanica] = "No has ganado ninguna Canica";
				arTxts[tSummaryCanicasPlural] = "CANICAS";
				arTxts[tSummaryCanicaSingular] = "CANICA";
				// Same slot order as English.
				arTxts[tSummaryYouWinXCanicasFinal] = "Has ganado {0} {1}";
				arTxts[tSummaryYouWinXCanicasProces] = "Has ganado... {0} {1}";

				arTxts[tSummaryMsgLose] = "Fin del nivel. Pero demasiados tiros.";
				arTxts[tSummaryMsgBestResult] = "¡Has conseguido el mejor resultado!";
				arTxts[tSummaryMsgNotImproved] = "Fin del nivel. No has mejorado";
				arTxts[tSummaryMsgWinSome] = "Muy bien !Has ganado algunas CANICAS!";
				arTxts[tSummaryMsgImproved] = "Fin del nivel ¡Has mejorado!";

				arTxts[tSkinAsigned] = "PIEL asignada";
				arTxts[tShapeAsigned] = "FORMA asignada";
				arTxts[tInsideAsigned] = "INTERIOR asignado";
				arTxts[tDustAsigned] = "POLVO asignado";
				arTxts[tTrailAsigned] = "RASTRO asignado";
				arTxts[tAreYouSure] = "¿Estás seguro/a?";
				// The trailing space after the colon is kept.
				arTxts[tCost] = "Coste: ";
				arTxts[tCaniCoins] = "CaniCoins";
				arTxts[tBuyNotEnough] = "No tienes suficientes\nCaniCoins para\nseleccionar este ítem.\nMejora tus tiros\njugando a los Niveles o\n¡Compra CaniCoins!";
				arTxts[tFactoryGetFullVersion] = "Sólo disponible\ncon la versión\nCOMPLETA del JUEGO";
				arTxts[tInsideSkinInfo] = "(Si la PIEL selec-\ncionada no es trans-\nparente no podrás\nver el INTERIOR)";
				arTxts[tGetFull3D] = "Juego!\ncompleto";

				arTxts[tCreditsTitle] = "Example Works";
				arTxts[tCreditsMain] = "Idea, Diseño, Código, Testeo, 2D y 3D:";
				arTxts[tCreditsStudents] = "Diseño de niveles y Testeo:";
				arTxts[tLanguages] = "Idiomas(Lang)";
				
				arTxts[tPlay] = "Jugar";
				arTxts[tFactory] = "Factoría";
				arTxts[tOptions] = "Opciones";
				arTxts[tLevels] = "Niveles";

				arTxts[tStatShots] = "Tiros";
				arTxts[tStatDistanceTraveled] = "Distancia Recorrida";
				arTxts[tStatBounces] = "Rebotes";
				arTxts[tStatInHole] = "En el agujero";
				arTxts[tStatTeleports] = "Teletransportes";
				arTxts[tStatTotalDeads] = "Muertes Totales";
				arTxts[tStatFallOutDeads] = "Caidas por el barranco";
				arTxts[tStatFireDeads] = "Quemadas con fuego";
				arTxts[tStatLaserDeads] = "Electrocutaciones lásers";
				arTxts[tStatButtonPressed] = "Botones pulsados";
				arTxts[tStatTotalGames] = "Total de Partidas";
				arTxts[tStatGamesFromMenu] = "Partidas desde el Menú";
				arTxts[tStatGamesFromNextFase] = "Partidas 'Siguiente Nivel'";
				arTxts[tStatGamesReloaded] = "Partidas Reiniciadas";
				arTxts[tStatItemsPurchased] = "Ítems Adquiridos";
				arTxts[tStatItemsSelected] = "Ítems Seleccionados";

				// Part1 ends with "Ter-" and Part2 begins with "minado": one word split across two
				// ids, so these two must be shown together and in this order.
				arTxts[tFinishedPart1] = "¡Felicidades!  ¡Has Ter-";
				arTxts[tFinishedPart2] = "minado Todos los Niveles!";
				// Part3 adds its own \n, so the finished message is three ids but four lines here.
				arTxts[tFinishedPart3] = "¡Ahora tienes que conseguir\ntodas las CANICAS!";

				arTxts[tCompletedPart1] = "¡Muchas felicidades!";
				arTxts[tCompletedPart2] = "¡Has completado el Juego!";
				arTxts[tCompletedPart3] = "¡Has conseguido todas las CANICAS! Muy pronto tendrás más diversión y más niveles";
				arTxts[tCompletedPart4] = "Gracias por jugar al CANICA";

				arTxts[tFreeWhy] = "QUÉ OBTENDRÍA?";
				arTxts[tFreePart1] = "Desbloquear el NIVEL {0} y los siguientes";
				arTxts[tFreePart2] = "O contribuye valorando con 5 estrellas:";
				arTxts[tFreePart3] = "¡Gracias!";

				arTxts[tFullPart1] = "¿Te lo estás pasando bien?";
				arTxts[tFullPart2] = "Si te gusta el juego CANICA, por favor\nVALÓRALO con 5 ESTRELLAS";
				arTxts[tFullPart3] = "¡Gracias!";
				arTxts[tFullPart4] = "Si quieres dejarlo para más tarde...";

				arTxts[tFasesGoal] = "OBJETIVO: entra en el agujero\nindicado por el haz de luz.\nPULSA dentro del círculo\ny ARRASTRA en la dirección\nopuesta donde quieres tirar,\ncomo si fuera un tirachinas.\nCuanto más ESTIRES,más lejos\nirá. SUELTA para DISPARAR.";
				arTxts[tFasesPower] = "POTENCIA: Regula la potencia\ncuidadosamente para llegar\ndirecto al objetivo.\nCuanto MENOS ESTIRES,\nmenos distancia recorrerás.";
				arTxts[tFasesWalls] = "Menos TIROS, MÁS CANICAS:\nAprovecha las PAREDES\npara llegar al objectivo\ncon menos TIROS.";
				arTxts[tFasesCameraTurn] = "GIRA LA CÁMARA: Pulsa y\narrastra FUERA del CÍRCULO\n para MOVER la Cámara";
				arTxts[tFasesSlide] = "Para llegar MÁS lejos, procura\nque la CANICA se DESLIZE\nsiguiendo las PAREDES en\nvez de REBOTAR contra ellas";
				arTxts[tFasesZoom] = "ZOOM: Utiliza dos dedos\nFUERA del CÍRCULO.\nMuy útil para tener\nuna mejor prespectiva";
				arTxts[tFasesLessShots] = "Cuantos MENOS TIROS gastes\npara ACABAR el nivel,\nmás CANICAS ganarás";
				arTxts[tFasesJump] = "Utiliza la rampa\npara SALTAR";
				arTxts[tFasesRollZoom] = "Recuerda de MOVER y hacer\nZOOM con la Cámara\npara ver más ALLÁ.";
				arTxts[tFasesStrength] = "Regula tu POTENCIA";
				arTxts[tFasesWhichSide] = "De que lado?";
				arTxts[tFasesMud] = "Cuidado con el BARRO,\n FRENA la CANICA";
				arTxts[tFasesCancel] = "Para CANCELAR un TIRO\nmientras estás APUNTANDO,\nPULSA con un segundo dedo\nen cualquier lugar\nde la pantalla.";
				arTxts[tFasesOuch] = "¡Ay!";
				arTxts[tFasesFactory] = "FACTORÍA: Puedes MEJORAR\ny decorar tu CANICA\nen la Factoría.\nVete al MENÚ principal";
				arTxts[tFasesSaveShots] = "Utiliza sabiamente\nlas esquinas\npara ahorrar TIROS";
				arTxts[tFasesTryMushrooms] = "Te gustan las SETAS?";
				arTxts[tFasesFactory2] = "Cuando hayas ganado\nalgunas CaniCoins, puedes\ngastarlas DECORANDO\ntu CANICA con formas,\ncolores y efectos más guais.\nVete a MENÚ > FACTORÍA";
				arTxts[tFasesSeldomLuck] = "La SUERTE, de vez en cuando,\njuega un papel importante";
				arTxts[tFasesBoosters] = "Utiliza los IMPULSORES\npara ir más ALLÁ";
				arTxts[tFasesAngle] = "TIRO PARABÓLICO: Está\nhabilitado en algunos niveles.\nACTÍVALO para lanzar la\nCANICA hacia arriba o de la\nmanera horizontal estándar";
				arTxts[tFasesElectricRays] = "Mucho ojo con los\nLÁSERS eléctricos\n¡Son electrizantes!";
				arTxts[tFasesLittleSteps] = "A veces es adecuado\navanzar poquito a poco";
				arTxts[tFasesSecondChance2] = "La SEGUNDA OPORTUNIDAD\nacostumbra a ser difícil de\nconseguir. ¡Pero vale la pena!";
				arTxts[tFasesTeleport] = "Iglú TELETRANSPORTADOR:\nLos físicos cuánticos decían\nque era imposible. Pero los\nsueños más locos se hacen\nrealidad en el juego CANICA";
				arTxts[tFasesTeleport2] = "Para entrar en un Iglú\nTELETRANSPORTADOR\ntienes que dirigir la\nCANICA adecuadamente.\nImportante: La CANICA SALE a\nla misma velocidad que ENTRA";
				arTxts[tFasesButton] = "BOTÓN: Púlsalo para ACTIVAR\nelementos com los Lásers,\nFuegos, Portales, Iglús...";
				arTxts[tFasesGates] = "PORTALES: Tardan una rato\nen ABRIR o CERRARSE.\nEl elemento ACTIVADO por el\nBOTÓN puede estar en\ncualquier sitio del nivel";
				arTxts[tFasesGates2] = "Los PORTALES pueden abrir\ny cerrarse de forma\nintermitente";
				arTxts[tFasesPipe] = "El 'PIPE' es una superficie\nmás DESLIZANTE y rápida,\nun nuevo mundo lleno\nde posibilidades.";
				arTxts[tFasesTooHardHitRoof] = "Si disparas demasiado\nFUERTE quizás toques el\ntecho y por consiguiente\nPERDERÁS velocidad.";
				arTxts[tFasesPipeWalls] = "Puedes superar obstáculos\naprovechando las característi-\ncas de las paredes del 'PIPE'";
				arTxts[tFasesPipeSkaters] = "Ten presente que puedes\naprovechar los 'PIPEs' para\nSALTAR de un lado al otro\ntal y com hacen los SKATERS.\nPara conseguirlo, primero\ntienes que colocar la CANICA\ncerca del obstáculo";
				arTxts[tFasesCrate] = "La CLÁSICA CAJA de\nVIDEOJUEGO es tu amiga\ncuando necesitas mantener\nun botón pulsado.\nTienes que golpearla en el\nsitio exacto para empujarla";
				arTxts[tFasesCountdown] = "Cuando hay una CUENTA\nATRÁS después de activar\nun botón, tienes que jugar\nrápido y de manera eficiente";
				arTxts[tFasesGravitationalFields] = "CAMPOS GRAVITACIONALES:\nCuando pasas cerca de uno\natraen o repelen la CANICA. A\nveces puedes DESACTIVARLOS";
				arTxts[tFasesGravitationalFields2] = "No caigas en los CAMPOS\nGRAVITACIONALES...\nO quizás puedas\nAPROVECHARTE de ellos";
				arTxts[tFasesRememberPower] = "Es recomendable RECORDAR\nla potencia ADECUADA de\nlos TIROS para afrontar\ncon más opciones los\nsiguientes intentos";
				arTxts[tFasesLookWiderPerspective] = "Es importante mirarse las\n cosas con una prespectiva\nmás amplia";
				arTxts[tFasesCrate2] = "Empuja la CLÁSICA CAJA\nde VIDEOJUEGO allá donde\nte pueda ser de ayuda";
				arTxts[tFasesEgypt] = "El Antiguo Egipto guarda un\nmontón de oscuros secretos...\nQuizás demasiados.";
				arTxts[tFasesBrave] = "Tendrás que aplicar todos tus\nconocimientos y habilidades\naprendidas para finalizar con\néxito este maldito nivel.\nBuena suerte y sé VALIENTE!";
				arTxts[tFasesBounce] = "¡Rebota!";
				arTxts[tFasesSeldomLongestBest] = "Algunas veces el camino\nmás largo es el MEJOR";
				arTxts[tFasesAngle2] = "Recuerda de cambiar entre los\nmodos de tiro NORMAL y\nPARABÓLICO dependiendo de\ncuando sea más adecuado";

				arTxts[tFactorySkins] = "Pieles";
				arTxts[tFactoryShapes] = "Formas";
				arTxts[tFactoryInsides] = "Interiores";
				arTxts[tFactoryDusts] = "Polvo";
				arTxts[tFactoryTrails] = "Rastros";

				arTxts[tShots] = "Tiros";
				arTxts[tFasesSecondChance] = "SEGUNDA OPORTUNIDAD:\nCuando coges este ítem (sólo\npresente en determinados\nniveles) lo mantienes para\nSIEMPRE. Te da la oportunidad\nde repetir un mal TIRO\npor cada partida.";

				arTxts[tToastGetFullTitle] = "Para jugar a estos niveles";
				arTxts[tToastGetFullPart1] = "Tienes que comprar la versión COMPLETA.\nAdemás, si lo haces, conseguirás:";
				arTxts[tToastUnlockLevelsTitle] = "Para jugar a estos niveles";
				// States the maximum of 10 per level in the text.
				arTxts[tToastUnlockLevelsPart1] = "¡Necesitas conseguir más CANICAS de\nlos niveles ANTERIORES!\nMENOS TIROS = MÁS CANICAS.\nTienes un máximo de 10 por nivel.";
				arTxts[tToastUnlockLevelsPart2] = "O puedes DESBLOQUEAR TODOS los niveles\nde una vez por todas y para SIEMPRE";

				arTxts[tFacGlass] = "Cristal";
				arTxts[tFacGreenGlass] = "Cristal Verde";
				arTxts[tFacBlueGlass] = "Cristal Azul";
				arTxts[tFacRedGlass] = "Cristal Rojo";
				arTxts[tFacAgate] = "Ágate";
				arTxts[tFacBlueRedCeramic] = "Cerámica Azul/Roja";
				arTxts[tFacCeramicYellowGreen] = "Cerámica Amarilla/ Verde";
				arTxts[tFacSurrealWaves] = "Ondas Surrealistas";
				arTxts[tFacOxBlood] = "Oxblood";
				arTxts[tFacBlueInk] = "Tinta Azul";
				arTxts[tFacMixedInk] = "Tinta Mezclada";
				arTxts[tFacBlueStreaks] = "Vetas azules";
				arTxts[tFacSoapBubble] = "Burbuja de Jabon";
				arTxts[tFacColorBlur] = "Color Desenfocado";
				arTxts[tFacColorGrid] = "Cuadrícula de Color";
				arTxts[tFacBeachBall] = "Pelota de Playa";
				arTxts[tFacGrass] = "Césped";
				arTxts[tFacSandWaves] = "Ondas de Arena";
				arTxts[tFacDesert] = "Desierto";
				arTxts[tFacHotDesert] = "Desierto Caliente";
				arTxts[tFacFlames] = "Llamas";
				arTxts[tFacFlames2] = "Llamas 2";
				arTxts[tFacBarcelonaCab] = "Taxi de Barcelona";
				arTxts[tFacPirata] = "Pirata";
				arTxts[tFacMilitar] = "Militar";
				arTxts[tFacClassicTiles] = "Baldosa Clásicas";
				arTxts[tFacHoneyComb] = "Colmena";
				arTxts[tFacRockScratch] = "Roca Agrietada";
				arTxts[tFacZebra] = "Zebra";
				arTxts[tFacBallDragon] = "Bola de Dragón";
				arTxts[tFacVenus] = "Venus";
				arTxts[tFacMoon] = "Luna";
				arTxts[tFacEarth] = "Tierra";
				arTxts[tFacMars] = "Marte";
				arTxts[tFacJupiter] = "Júpiter";
				arTxts[tFacSaturn] = "Saturno";
				arTxts[tFacUranus] = "Urano";
				arTxts[tFacNeptune] = "Neptuno";
				arTxts[tFacSun] = "Sol";
				arTxts[tFacGanimedes] = "Ganímedes, Fiu, Fiu";
				arTxts[tFacIo] = "Ío";
				arTxts[tFacEuropa] = "Europa";
				arTxts[tFacCalisto] = "Calisto";
				arTxts[tFacEvilPlanet] = "Planeta Malvado";
				arTxts[tFacMetallicFence] = "Reja Metálica";
				arTxts[tFacMetallicHoles] = "Agujeros Metálicos";
				arTxts[tFacModernDevice] = "Dispositivo Moderno";
				arTxts[tFacMetallicCrossed] = "Metal Cruzado";
				arTxts[tFacMetallicHexagonal] = "Metal Hexagonal";
				arTxts[tFacDiamond] = "Diamante";
				arTxts[tFacNothing] = "Nada";
				arTxts[tFacStreak] = "Cinta";
				arTxts[tFacStreak2] = "Cinta 2";
				arTxts[tFacWideStreaks] = "Cinta Ancha";
				arTxts[tFacFreeStreak] = "Cinta Libre";
				arTxts[tFacSpiralStreaks] = "Cintas Espirales";
				arTxts[tFacCrystalBubbles] = "Burbujas de Cristal";
				arTxts[tFacTriangles20] = "20 Triángulos";
				arTxts[tFacTriangles50] = "50 Triángulos";
				arTxts[tFacTriangles100] = "100 Triángulos";
				arTxts[tFacRandomCubes10] = "10 Cubos Aleatorios";
				arTxts[tFacRandomCubes20] = "20 Cubos Aleatorios";
				arTxts[tFacRandomCubes40] = "40 Cubos Aleatorios";
				arTxts[tFacSimsJewel] = "Joya Sims";
				arTxts[tFacEuro] = "Euro";
				arTxts[tFacDollar] = "Dólar";
				arTxts[tFacYuanYen] = "Yuan-Yen";
				arTxts[tFacInvader] = "Invasor";
				arTxts[tFacInvadesArmsUp] = "Invasor Manos Arriba";
				arTxts[tFacInvaderJelly] = "Invasor Medusa";
				arTxts[tFacInvaderOctopus] = "Invasor Pulpo";
				arTxts[tFacBallDragon1] = "Bola de Dragón 1";
				arTxts[tFacBallDragon2] = "Bola de Dragón 2";
				arTxts[tFacBallDragon3] = "Bola de Dragón 3";
				arTxts[tFacBallDragon4] = "Bola de Dragón 4";
				arTxts[tFacBallDragon5] = "Bola de Dragón 5";
				arTxts[tFacBallDragon6] = "Bola de Dragón 6";
				arTxts[tFacBallDragon7] = "Bola de Dragón 7";
				// Inverted exclamation marks grow with the count, matching the English marks.
				arTxts[tFacBallDragon8] = "Bola de Dragón ¡8!";
				arTxts[tFacBallDragon9] = "Bola de Dragón ¡¡9!!";
				arTxts[tFacBallDragon10] = "Bola de Dragón ¡¡¡10!!!";
				arTxts[tFacSnow] = "Nieve";
				arTxts[tFacSparks] = "Chispas";
				arTxts[tFacStars] = "Estrellas";
				arTxts[tFacSandStorm] = "Tormenta de Arena";
				arTxts[tFacSphere] = "Esfera";
				arTxts[tFacSpikes] = "Pinchos";
				arTxts[tFacSpikes2] = "Pinchos 2";
				arTxts[tFacSpikes3] = "Pinchos 3";
				arTxts[tFacGolf] = "Golf";
				arTxts[tFacMeteor] = "Meteorito";
				arTxts[tFacDiamond2] = "Diamante 2";
				arTxts[tFacDiamondRaw] = "Diamante en Bruto";
				arTxts[tFacDiamondPolish] = "Diamante Pulido";
				arTxts[tFacDiamondPolish2] = "Diamante Pulido 2";
				arTxts[tFacDodecahedre] = "Dodecaedro";
				arTxts[tFacDodecahedreSpikes] = "Dodecaedro Pinchos";
				arTxts[tFacStar] = "Estrella";
				arTxts[tFacStar2] = "Estrella 2";
				arTxts[tFacStar3] = "Estrella 3";
				arTxts[tFacStarCut] = "Estrella Cortada";
				arTxts[tFacFractal] = "Fractal";
				arTxts[tFacFractal2] = "Fractal 2";
				arTxts[tFacPenta] = "Penta";
				arTxts[tFac12Protuberances] = "12 Protube- rancias";
				arTxts[tFacChop] = "Cortado";
				arTxts[tFacChopSide] = "Cortado Lado";
				arTxts[tFacChopDouble] = "Cortado Doble";
				arTxts[tFacTeapot] = "Tetera";
				arTxts[tFacPacman] = "Pacman";
				arTxts[tFacSkull] = "Calavera";
				arTxts[tFacBasicDust] = "Estàndar";
				arTxts[tFacFire] = "Fuego";
				arTxts[tFacFire2] = "Fuego 2";
				arTxts[tFacPollution] = "Polución";
				arTxts[tFacRingsGreen] = "Anillos Verdes";
				arTxts[tFacLaserDonuts] = "Láser Donuts";
				arTxts[tFacSoapBubbles] = "Burbujas de Jabón";
				arTxts[tFacBasicTrail] = "Estándar";
				arTxts[tFacSides] = "Laterales";
				arTxts[tFacAccordion] = "Acordeón";
				arTxts[tFacGhost] = "Fantasma";
				arTxts[tFacSword] = "Espada";
				arTxts[tFacGas] = "Gas";
				arTxts[tFacFireBall] = "Bola de Fuego";
				arTxts[tFacHalley] = "Halley";
				arTxts[tFacLanternGreen] = "Linterna Verde";
				arTxts[tFacPurpleLaser] = "Láser Púrpura";
				arTxts[tFacRainbow] = "Arco Iris";
				arTxts[tFacMangaActionLines] = "Líneas de Acción Manga";
				arTxts[tFacTron] = "Tron";
				arTxts[tFacEvilTron] = "Tron Malvado";
				arTxts[tFacRastafari] = "Rastafari";
				arTxts[tFacFourStripes] = "Cuatro Líneas";
				arTxts[tLoading] = "Cargando";
				arTxts[tLoadingFirstTime] = "La primera vez puede tardar un poquito más. Tiene que cargar\nun montón de magia: texturas, entornos, música, sonidos...\n¡Gracias por la comprensión! :)";
				arTxts[tProcessing] = "Procesando";
				arTxts[tRemoveAdsGame] = "¡Quita los\nanuncios!";
				arTxts[tFasesChooseWay] = "Elige tu camino";
				arTxts[tFacebookLike] = "Síguenos en\nel facebook";
				arTxts[tRate5Stars2] = "Valorar App con 5 Estrellas";
				arTxts[tQuitAndRestartErrorBuy] = "Continua jugando, te informaremos cuando la compra sea efectiva. Puede tardar un rato, a veces algunos minutos. Si a pesar de eso no se activa, cierra y reinicia el Juego.";
				arTxts[tQuit] = "Cierra";
				arTxts[tLater] = "Luego";
				arTxts[tPurchaseConfirmation] = "Tu compra ya es efectiva\n¡Gracias!";
				arTxts[tCreditsSocialMirror] = "Media & Comunicación:";
				// {0} stays inside parentheses, as in the other cases.
				arTxts[tCreditsTranslator] = "Traducciones ({0}):";
				arTxts[tCreditsMusic] = "Música:";
				arTxts[tCreditsCollaboration] = "Con el apoyo de:";
				arTxts[tAdPlayMarbles] = "¡Juega a Canicas!";
				arTxts[tAdNewWayPlayMarbles] = "¡La nueva forma de jugar a Canicas!";
				arTxts[tAchievement] = "Logro";
				arTxts[tAchievements] = "Logros";
				arTxts[tNewAchievement] = "Nuevo Logro!";
				arTxts[tStatBooster] = "Propulsores";
				arTxts[tAll] = "Todo";
				arTxts[tCompleted] = "COMPLETADOS";
				arTxts[tLevelUnlocked] = "Nivel {0} Desbloqueado!";
				arTxts[tLevelUnlockedDescription] = "AHORA YA puedes JUGAR al Nivel '{0}'";
				arTxts[tStatMushrooms]= "Setas";
				arTxts[tStatSecondChanceClicks]= "2a Oportunidad Clics";
				arTxts[tStatSecondChanceFound]= "2a Oportunidad Encontrados";
				arTxts[tRestorePurchases] = "Recuperar Compras";
			// End of the Castellano body.
			break;


			//============================= Português =============================
			case C_PORTUGUESE:	

				//=== Level General Buttons
				arTxts[tContinue] = "Continuar";
				// Portuguese texts, matched by the code "pt".
				arTxts[tConfirm] = "Confirmar";
				arTxts[tSelect] = "Selecionar";
				arTxts[tCancel] = "Cancelar";
				arTxts[tCredits] = "Créditos";
				arTxts[tBack] = "Voltar";
				arTxts[tExitGame] = "Sair do Jogo";
				arTxts[tResetGame] = "Apagar Dados";
				arTxts[tResetMessageOk] = "Dados do jogo apagados. Voltar a começar do início :)";
				// Same reset list layout; here the first line ends with a space before its \n.
				arTxts[tResetMessageConfirm] = "Estás prestes a apagar todos os teus dados. \nMas vais MANTER as CONQUISTAS\ne tudo o que compraste:\n    -O jogo COMPLETO\n    -O DESBLOQUEIO dos níveis\n    -As CaniCoins que já compraste \nTens a certeza?";
				arTxts[tExitMessageConfirm] = "Estás prestes a abandonar o jogo. Tens a certeza?";

				arTxts[tLevelSelect] = "Selecionar Nível";
				arTxts[tMainMenu] = "Menu Principal";
				arTxts[tStats] = "Estatística";

				arTxts[tPlusGet] = "Apanhaste a segunda\noportunidade! Daqui para\nfrente, podes REPETIR UM\nMAL DISPARO por cada JOGO\nneste Nível. Simplesmente\ncarrega no botão de cima";
				arTxts[tPlusAlready] = "Não precisas mais de\napanhar o ítem de\nSEGUNDA OPORTUNIDADE.\nJá ho tens, e o terás\npara sempre em TODOS\nos JOGOS deste NÍVEL";
				arTxts[tGetFullFactory] = "Jogo Completo!";
				arTxts[tGetCanicaFull] = "Comprar o jogo completo";
				arTxts[tUpgradeFull] = "Jogo Completo!";
				arTxts[tBuyWithSpace] = "Compra!";
				arTxts[tBuyCaniCoinsTitle] = "Compra Canicoins!";
				arTxts[tBuyCaniCoinsBoto] = "Compra CaniCoins!";
				arTxts[tGetFullToUnlock] = "*compra a v. COMPLETA para DESBLOQUEAR";
				
				arTxts[tRate5Stars] = "Valorar 5 estrelas";
				arTxts[tDontAskAnymore] = "Não perguntar mais";

				arTxts[tConnectionError] = "Problemas com a ligação à internet";
				arTxts[tNoBillingPossible] = "As nossas desculpas, não é possível efectuar\na compra. Não há ligação à internet";
				arTxts[tPurchaseFailed] = "As nossas desculpas, a compra falhou.\nNão se efectuou nenhum pagamento.\nPor favor, volta a tentar mais tarde.";

				arTxts[tShareScore] = "Partilha a pontuação!";
				arTxts[tShareCanica] = "Partilha o estilo\nda tua CANICA!";

				// Same list markers as English.
				arTxts[tListBreak] = "\n  *";
				arTxts[tListBreak2] = "\n    ";
				arTxts[tRemoveRestrictionGames] = "Eliminar a restrição de 20 jogos por dia.";
				arTxts[tRemoveAds] = "Eliminar todos os anúncios PARA SEMPRE";
				arTxts[tUnlockFactoryItems] = "Desbloquear TODOS os ítems da FÁBRICA";
				arTxts[tUnlockFactoryItems2] = "para estilizar a CANICA ao teu gosto";
				arTxts[tMaybeLater] = "Talvez mais tarde";
				
				arTxts[tUnlockAllLevels] = "Desbloq. Nívels!";
				arTxts[tCaniCoinsAchievedPlayingLevels] = "CaniCoins que ganhaste\na jogar os Níveis";

				arTxts[tFactoryTitle] = "A Fábrica";
				arTxts[tFactoryGeneral] = "Aqui podes ESTILIZAR a\nCANICA ao teu gosto.\nTens que selecionar ítems\ne trocar por CaniCoins.\nComo conseguir CaniCoins?\n  -Jogando ao Jogo\n   (10 por cada nível superado)\n  -Podes comprar CaniCoins!";
				arTxts[tFactoryTitle2] = "5 Tipos de ítems";
				arTxts[tFactoryGeneral2] = "  1.PELE, o material\n  2.FORMA\n  3.Elementos INTERNOS\n  4.O PÓ que levantas\n  5.O RASTRO que desenhas\nAs possibilidades são infinitas!\nVidro, Planetas, Fogo,\na Cavera, Pacman, Dragon Ball\n, Tron Trails...";

				arTxts[tTwitterUpdateSended] = "Tweet enviado com sucesso!";

				arTxts[tPack1] = "Start Pack";
				arTxts[tPack2] = "Extra Pack";
				arTxts[tPack3] = "Power Pack";
				arTxts[tPack4] = "Future Pack";
				arTxts[tPack5] = "Infinite & Beyond Pack";

				// Both slots kept in English order.
				arTxts[tSocialScore]="Ganhei {0} CANICAS no nível {1} do jogo CANICA. Tenta melhorar!";
                arTxts[tSocialMain]="Consegui {0} CANICAS a jogar ao jogo CANICA. Joga tu também!";
                arTxts[tSocialMainStart]="Acabei de começar a jogar ao jogo CANICA e estou a gostar muito. Joga tu também!";
                arTxts[tSocialCanica]="A minha CANICA tem este estilo: (Joga tu também ao jogo CANICA!)";
                arTxts[tSocialAchievements] = "Ganhei {0} CONQUISTAS do {1} do jogo CANICA. Tenta melhorar!";

				arTxts[tSummaryWonAnyCanica] = "Não ganhaste nenhuma CANICA";
				arTxts[tSummaryCanicasPlural] = "CANICAS";
				arTxts[tSummaryCanicaSingular] = "CANICA";
				arTxts[tSummaryYouWinXCanicasFinal] = "Ganhaste {0} {1}";
				arTxts[tSummaryYouWinXCanicasProces] = "Ganhaste... {0} {1}";

				arTxts[tSummaryMsgLose] = "Nível finalizado mas com disparos à mais.";
				arTxts[tSummaryMsgBestResult] = "Conseguiste o melhor resultado!";
				arTxts[tSummaryMsgNotImproved] = "Nível finalizado. Não melhoraste.";
				arTxts[tSummaryMsgWinSome] = "Parabéns, ganhaste algumas CANICAS!";
				arTxts[tSummaryMsgImproved] = "Nível finalizado. Melhoraste!";

				arTxts[tSkinAsigned] = "PELE selecionada";
				arTxts[tShapeAsigned] = "FORMA selecionada";
				arTxts[tInsideAsigned] = "INTERIOR selecionado";
				arTxts[tDustAsigned] = "PÓ selecionado";
				arTxts[tTrailAsigned] = "RASTRO selecionado";
				arTxts[tAreYouSure] = "Tens a certeza?";
				// The trailing space after the colon is kept.
				arTxts[tCost] = "Custo: ";
				arTxts[tCaniCoins] = "CaniCoins";
				arTxts[tBuyNotEnough] = "Não tens suficientes\nCaniCoins para sele-\ncionar este item.\nMelhora os teus disparos\njogando aos Níveis ou\ncompra CaniCoins!";
				arTxts[tFactoryGetFullVersion] = "Só disponível\ncom a versão\nCOMPLETA do JOGO";
				arTxts[tInsideSkinInfo] = "(Se a PELE\nseleccionada não é\ntransparente não pode-\nrás ver o INTERIOR)";
				arTxts[tGetFull3D] = "Jogo!\nCompleto";

				arTxts[tCreditsTitle] = "Example Works";
				arTxts[tCreditsMain] = "Ideia, Design, Código, Teste, 2D e 3D:";
				arTxts[tCreditsStudents] = "Design de níveis e Teste:";
				arTxts[tLanguages] = "Idiomas(Lang)";
				
				arTxts[tPlay] = "Jogar";
				arTxts[tFactory] = "Fábrica";
				arTxts[tOptions] = "Opções";
				arTxts[tLevels] = "Níveis";

				arTxts[tStatShots] = "Disparos";
				arTxts[tStatDistanceTraveled] = "Distância Percorrida";
				arTxts[tStatBounces] = "Ressaltos";
				arTxts[tStatInHole] = "Buracos";
				arTxts[tStatTeleports] = "Teletransportes";
				arTxts[tStatTotalDeads] = "Mortes Totais";
				arTxts[tStatFallOutDeads] = "Quedas pelo barranco";
				arTxts[tStatFireDeads] = "Queimaduras com fogo";
				arTxts[tStatLaserDeads] = "Choques com laser";
				arTxts[tStatButtonPressed] = "Botões carregados";
				arTxts[tStatTotalGames] = "Total de Jogos";
				arTxts[tStatGamesFromMenu] = "Jogos a partir do Menu";
				arTxts[tStatGamesFromNextFase] = "Jogos 'Nível Seguinte'";
				arTxts[tStatGamesReloaded] = "Jogos Reiniciados";
				arTxts[tStatItemsPurchased] = "Ítems Adquiridos";
				arTxts[tStatItemsSelected] = "Items Selecionados";

				// Part1 here is a single word, so Part1 and Part2 read as separate sentences
				// rather than one line split in two.
				arTxts[tFinishedPart1] = "Parabéns!";
				arTxts[tFinishedPart2] = "Finalizaste todos os níveis!";
				arTxts[tFinishedPart3] = "Agora tens de conseguir todas as CANICAS!";

				arTxts[tCompletedPart1] = "Muitos parabéns!";
				arTxts[tCompletedPart2] = "Finalizaste o Jogo!";
				arTxts[tCompletedPart3] = "Conseguiste todas as CANICAS! Muito em breve terás mais diversão e mais níveis.";
				arTxts[tCompletedPart4] = "Obrigado por jogar ao CANICA";

				arTxts[tFreeWhy] = "O QUE CONSEGUIRIAS?";
				arTxts[tFreePart1] = "Desbloquear o NÍVEL {0} e seguintes";
				arTxts[tFreePart2] = "Ou contribui valorando o jogo com 5 estrelas:";
				arTxts[tFreePart3] = "Obrigado!";

				arTxts[tFullPart1] = "Estás a divertir-te?";
				arTxts[tFullPart2] = "Se gostas do jogo CANICA, por favor\nVALORIZA-O com 5 ESTRELAS";
				arTxts[tFullPart3] = "Obrigado!";
				arTxts[tFullPart4] = "Se preferires fazê-lo depois...";

				// Nine lines, one more than English, since this translation spreads the drag
				// instruction over an extra line.
				arTxts[tFasesGoal] = "OBJECTIVO: entra no buraco\nindicado pelo raio de luz.\nCARREGA dentro do CÍRCULO\ne ARRASTRA na\ndirecção oposta onde queres ir,\ncomo se fosse um disparador.\nQuanto mais PUCHES,\nmais longe irá.\nSOLTA para DISPARAR";
				arTxts[tFasesPower] = "POTÊNCIA: Regula cuidadosa-\nmente a potência para chegar\ndirectamente ao objectivo.\nQuanto MENOS PUCHES,\nmenos distância percorrerás.";
				arTxts[tFasesWalls] = "Menos DISPAROS, MENOS\nCANICAS: Aproveita as\nPAREDES para chegar ao ob-\njectivo com menos DISPAROS";
				arTxts[tFasesCameraTurn] = "DÁ A VOLTA À CAMERA:\nCarrega e arrastra\nFORA do CÍRCULO\npara MEXER a Camera";
				arTxts[tFasesSlide] = "Para chegar MAIS longe, \nDESLIZA a CANICA ao longo\ndas paredes em vez\nde usar ressaltos";
				arTxts[tFasesZoom] = "ZOOM: Utiliza dois dedos\nFORA do CÍRCULO.\nMuito útil para obter\numa perspectiva melhor";
				arTxts[tFasesLessShots] = "Quanto MENOS DISPAROS\nfaças para ACABAR o nível,\nmenos CANICAS vais ganhar";
				arTxts[tFasesJump] = "Utiliza a rampa\npara SALTAR";
				arTxts[tFasesRollZoom] = "Lembra-te de MEXER e fazer\nZOOM com a Camera\npara ver mais LONGE.";
				arTxts[tFasesStrength] = "Regula a tua POTÊNCIA";
				arTxts[tFasesWhichSide] = "De que lado?";
				arTxts[tFasesMud] = "Cuidado com o BARRO,\nporque TRAVA a CANICA";
				// One word is split across a line break without a hyphen ("CA" then "RREGA"). The
				// break is part of the string, so a label shows it exactly there.
				arTxts[tFasesCancel] = "Para CANCELAR um DISPARO\nquando estás a apontar, CA\nRREGA com um segundo dedo\nem qualquer sítio do écran";
				arTxts[tFasesOuch] = "Ai!";
				arTxts[tFasesFactory] = "FÁBRICA: Podes MELHORAR\ne decorar a tua\nCANICA a Fábrica.\nVai ao MENU principal";
				arTxts[tFasesSaveShots] = "Utiliza de maneira inteligente\nas esquinas para\npoupar DISPAROS";
				arTxts[tFasesTryMushrooms] = "Gostas de cogumelos?";
				arTxts[tFasesFactory2] = "Quando tiveres ganho \nalgumas CaniCoins, podes\ngasta-las DECORANDO a\ntua CANICA com formas,\ncores e efeitos melhores.\nVai ao MENU > FÁBRICA";
				arTxts[tFasesSeldomLuck] = "A SORTE, às vezes,\ntem um papel importante";
				arTxts[tFasesBoosters] = "Utiliza os IMPULSORES\npara ir mais longe";
				arTxts[tFasesAngle] = "DISPARO PARABÓLICO: Está\nhabilitado em alguns níveis.\nACTIVA-o para atirar a\nCANICA para cima ou da\nmaneira horizontal normal";
				arTxts[tFasesElectricRays] = "Cuidado com os\nLÁSERS eléctricos";
				arTxts[tFasesLittleSteps] = "As vezes é bom\navançar devagar";
				arTxts[tFasesSecondChance2] = "A SEGUNDA OPORTUNIDADE\nnormalmente é difícil\nde conseguir. Mais vale a pena!";
				arTxts[tFasesTeleport] = "Iglu TELETRANSPORTADOR:\nOs físicos quânticos diziam que\nnão era possível. Mas os\nsonhos mais loucos se tornam\nrealidade no jogo da CANICA";
				arTxts[tFasesTeleport2] = "Para entrar no Iglu TELETRANS-\nPORTADOR tens de dirigir a\nCANICA adecuadamente.\nImportante: A CANICA SAI a na\nmesma velocidade que ENTRA";
				arTxts[tFasesButton] = "BOTÃO: Carrega-o para\nACTIVAR elementos como os\nLásers, Fogos, Portões, Iglus…";
				arTxts[tFasesGates] = "PORTÕES: Demoram \na ABRIR ou FECHAR.\nO elemento ACTIVADO pelo\nBOTÃO pode estar em\nqualquer lugar do nível";
				arTxts[tFasesGates2] = "Os PORTÕES podem abrir\ne fechar de forma\nintermitente";
				arTxts[tFasesPipe] = "O 'PIPE' é uma superfície\nmais ESCORREGADIA e rápida,\num novo mundo cheio\nde possibilidades.";
				arTxts[tFasesTooHardHitRoof] = "Se disparas demasiado FORTE\npodes tocar o tecto e\nassim PERDER velocidade.";
				arTxts[tFasesPipeWalls] = "Podes superar obstáculos\naproveitando as possibilidades\ndas paredes do 'PIPE'";
				arTxts[tFasesPipeSkaters] = "Lembra-te que podes\naproveitar os 'PIPEs' para\nSALTAR de um lado para outro\ntal e como fazem os SKATERS.\nPara o conseguir, antes\ntens de colocar a CANICA\n perto do obstáculo";
				arTxts[tFasesCrate] = "A CAIXA CLÁSSICA de\nVÍDEO JOGO é a tua amiga\nquando precisas de manter\num botão carregado.\nTens de bater a caixa no\nsítio adequado para empurrá-la";
				arTxts[tFasesCountdown] = "Quando há uma CONTAGEM\nDECRESCENTE depois de\nactivar um botão tens de jogar\nde maneira rápida e eficiente";
				arTxts[tFasesGravitationalFields] = "CAMPOS GRAVITACIONAIS:\nQuando te aproximas atraem\nou repelem a CANICA. Ás\nvezes podes DESACTIVÁ-los";
				arTxts[tFasesGravitationalFields2] = "Não caias nos CAMPOS\nGRAVITACIONAIS… Ou talvez\npodes APROVEITÁ-los";
				arTxts[tFasesRememberPower] = "É aconselhável LEMBRARES-TE\nda potência ADEQUADA dos\nDISPAROs para confrontar\ncom mais opções os\nseguintes desafios";
				arTxts[tFasesLookWiderPerspective] = "É importante olhar\npara as coisas com uma\nmaior perspectiva";
				arTxts[tFasesCrate2] = "Empurra a CAIXA CLÁSSICA\nde VÍDEO JOGO para onde te\npossa ser útil";
				arTxts[tFasesEgypt] = "O Antigo Egito guarda \nmuitos obscuros segredos…\nTalvez demasiados.";
				arTxts[tFasesBrave] = "Vais ter de aplicar todos os\nteus conhecimentos e\nhabilidades que aprendeste\npara finalizar com sucesso\neste nível endemoniado.\nBoa sorte e CORAGEM!";
				arTxts[tFasesBounce] = "Ressalta!";
				arTxts[tFasesSeldomLongestBest] = "Ás vezes o CAMINHO\nmais longo é o MELHOR";
				arTxts[tFasesAngle2] = "Lembra-te de escolher entre as\nfunções de disparo NORMAL e\nPARABÓLICO consoante o\nque seja mais adequado";

				arTxts[tFactorySkins] = "Peles";
				arTxts[tFactoryShapes] = "Formas";
				arTxts[tFactoryInsides] = "Interiores";
				arTxts[tFactoryDusts] = "Pó";
				arTxts[tFactoryTrails] = "Rastos";

				arTxts[tShots] = "Disparos";
				arTxts[tFasesSecondChance] = "SEGUNDA OPORTUNIDADE:\nQuando apanhas este ítem\n(só existente em alguns níveis)\nvais manté-lo para SEMPRE.\nDa-te a oportunidade de repetir\num mal DISPARO por cada jogo.";

				arTxts[tToastGetFullTitle] = "Para jogar a estes níveis";
				arTxts[tToastGetFullPart1] = "Tens de comprar a versão COMPLETA.\nE se o fizeres, vais conseguir:";
				arTxts[tToastUnlockLevelsTitle] = "Para jogar nos seguintes níveis:";
				// States the maximum of 10 per level in the text.
				arTxts[tToastUnlockLevelsPart1] = "Precisas conseguir mais CANICAS\ndos níveis ANTERIORES!\nMENOS TIROS = MAIS CANICAS.\nNo máximo há 10 por cada nível.";
				arTxts[tToastUnlockLevelsPart2] = "Ou podes DESBLOQUEAR TODOS os\nníveis de uma só vez e para SEMPRE";

				arTxts[tFacGlass] = "Vidro";
				arTxts[tFacGreenGlass] = "Vidro Verde";
				arTxts[tFacBlueGlass] = "Vidro Azul";
				arTxts[tFacRedGlass] = "Vidro Vermelho";
				arTxts[tFacAgate] = "Ágata";
				arTxts[tFacBlueRedCeramic] = "Cerámica Vermelha/ Azul";
				arTxts[tFacCeramicYellowGreen] = "Cerámica Amarela/ Verde";
				arTxts[tFacSurrealWaves] = "Ondas Surrealistas";
				arTxts[tFacOxBlood] = "Oxblood";
				arTxts[tFacBlueInk] = "Tinta Azul";
				arTxts[tFacMixedInk] = "Tinta Misturada";
				arTxts[tFacBlueStreaks] = "Riscos azuis";
				arTxts[tFacSoapBubble] = "Bolha de Sabão";
				arTxts[tFacColorBlur] = "Cor Desfocada";
				arTxts[tFacColorGrid] = "Quadrícula de Cores";
				arTxts[tFacBeachBall] = "Bola de Praia";
				arTxts[tFacGrass] = "Relva";
				arTxts[tFacSandWaves] = "Ondas de Areia";
				arTxts[tFacDesert] = "Deserto";
				arTxts[tFacHotDesert] = "Deserto Quente";
				arTxts[tFacFlames] = "Chamas";
				arTxts[tFacFlames2] = "Chamas 2";
				arTxts[tFacBarcelonaCab] = "Taxi de Barcelona";
				arTxts[tFacPirata] = "Pirata";
				arTxts[tFacMilitar] = "Militar";
				arTxts[tFacClassicTiles] = "Azulejos Clássicos";
				arTxts[tFacHoneyComb] = "Colmeia de Abelhas";
				arTxts[tFacRockScratch] = "Rocha Rachada";
				arTxts[tFacZebra] = "Zebra";
				arTxts[tFacBallDragon] = "Dragon Ball";
				arTxts[tFacVenus] = "Venus";
				arTxts[tFacMoon] = "Lua";
				arTxts[tFacEarth] = "Terra";
				arTxts[tFacMars] = "Marte";
				arTxts[tFacJupiter] = "Jupiter";
				arTxts[tFacSaturn] = "Saturno";
				arTxts[tFacUranus] = "Urano";
				arTxts[tFacNeptune] = "Neptuno";
				arTxts[tFacSun] = "Sol";
				arTxts[tFacGanimedes] = "Ganimedes";
				arTxts[tFacIo] = "Io";
				arTxts[tFacEuropa] = "Europa";
				arTxts[tFacCalisto] = "Calisto";
				arTxts[tFacEvilPlanet] = "Planeta Malvado";
				arTxts[tFacMetallicFence] = "Vedação Metálica";
				arTxts[tFacMetallicHoles] = "Furos Metálicos";
				arTxts[tFacModernDevice] = "Dispositivo Moderno";
				arTxts[tFacMetallicCrossed] = "Metal Cruzado";
				arTxts[tFacMetallicHexagonal] = "Metal Hexagonal";
				arTxts[tFacDiamond] = "Diamante";
				arTxts[tFacNothing] = "Nada";
				arTxts[tFacStreak] = "Risco";
				arTxts[tFacStreak2] = "Risco 2";
				arTxts[tFacWideStreaks] = "Risco Amplo";
				arTxts[tFacFreeStreak] = "Risco Livre";
				arTxts[tFacSpiralStreaks] = "Riscos em Espiral";
				arTxts[tFacCrystalBubbles] = "Bolhas de Vidro";
				arTxts[tFacTriangles20] = "20 Triângulos";
				arTxts[tFacTriangles50] = "50 Triângulos";
				arTxts[tFacTriangles100] = "100 Triângulos";
				arTxts[tFacRandomCubes10] = "10 Cubos Aleatórios";
				arTxts[tFacRandomCubes20] = "20 Cubos Aleatórios";
				arTxts[tFacRandomCubes40] = "40 Cubos Aleatórios";
				arTxts[tFacSimsJewel] = "Jóia Sims";
				arTxts[tFacEuro] = "Euro";
				arTxts[tFacDollar] = "Dólar";
				arTxts[tFacYuanYen] = "Yuan-Yen";
				arTxts[tFacInvader] = "Invasor";
				arTxts[tFacInvadesArmsUp] = "Invasor Mãos No Ar";
				arTxts[tFacInvaderJelly] = "Invasor Medusa";
				arTxts[tFacInvaderOctopus] = "Invasor Polvo";
				arTxts[tFacBallDragon1] = "Dragon Ball 1";
				arTxts[tFacBallDragon2] = "Dragon Ball 2";
				arTxts[tFacBallDragon3] = "Dragon Ball 3";
				arTxts[tFacBallDragon4] = "Dragon Ball 4";
				arTxts[tFacBallDragon5] = "Dragon Ball 5";
				arTxts[tFacBallDragon6] = "Dragon Ball 6";
				arTxts[tFacBallDragon7] = "Dragon Ball 7";
				arTxts[tFacBallDragon8] = "Dragon Ball 8!";
				arTxts[tFacBallDragon9] = "Dragon Ball 9!!";
				arTxts[tFacBallDragon10] = "Dragon Ball 10!!!";
				arTxts[tFacSnow] = "Neve";
				arTxts[tFacSparks] = "Faísca";
				arTxts[tFacStars] = "Estrelas";
				arTxts[tFacSandStorm] = "Tormenta de Areia";
				arTxts[tFacSphere] = "Esfera";
				arTxts[tFacSpikes] = "Picos";
				arTxts[tFacSpikes2] = "Picos 2";
				arTxts[tFacSpikes3] = "Picos 3";
				arTxts[tFacGolf] = "Golfe";
				arTxts[tFacMeteor] = "Meteorito";
				arTxts[tFacDiamond2] = "Diamante 2";
				arTxts[tFacDiamondRaw] = "Diamante em Bruto";
				arTxts[tFacDiamondPolish] = "Diamante Pulido";
				arTxts[tFacDiamondPolish2] = "Diamante Pulido 2";
				arTxts[tFacDodecahedre] = "Dodecaedro";
				arTxts[tFacDodecahedreSpikes] = "Dodecaedro Picos";
				arTxts[tFacStar] = "Estrela";
				arTxts[tFacStar2] = "Estrela 2";
				arTxts[tFacStar3] = "Estrela 3";
				arTxts[tFacStarCut] = "Estrela Cortada";
				arTxts[tFacFractal] = "Fractal";
				arTxts[tFacFractal2] = "Fractal 2";
				arTxts[tFacPenta] = "Penta";
				// A shorter name with no hyphen split, so it needs no break point.
				arTxts[tFac12Protuberances] = "12 Altos";
				arTxts[tFacChop] = "Cortado";
				arTxts[tFacChopSide] = "Cortado de Lado";
				arTxts[tFacChopDouble] = "Cortado Duplo";
				arTxts[tFacTeapot] = "Chaleira";
				arTxts[tFacPacman] = "Pacman";
				arTxts[tFacSkull] = "Cavera";
				arTxts[tFacBasicDust] = "Estandarde";
				arTxts[tFacFire] = "Fogo";
				arTxts[tFacFire2] = "Fogo 2";
				arTxts[tFacPollution] = "Poluição";
				arTxts[tFacRingsGreen] = "Anéis Verdes";
				arTxts[tFacLaserDonuts] = "Láser Donuts";
				arTxts[tFacSoapBubbles] = "Bolhas de Sabão";
				arTxts[tFacBasicTrail] = "Estandarde";
				arTxts[tFacSides] = "Laterais";
				arTxts[tFacAccordion] = "Acordeão";
				arTxts[tFacGhost] = "Fantasma";
				arTxts[tFacSword] = "Espada";
				arTxts[tFacGas] = "Gás";
				arTxts[tFacFireBall] = "Bola de Fogo";
				arTxts[tFacHalley] = "Halley";
				arTxts[tFacLanternGreen] = "Lanterna Verde";
				arTxts[tFacPurpleLaser] = "Láser Lilás";
				arTxts[tFacRainbow] = "Arco Iris";
				arTxts[tFacMangaActionLines] = "Linhas de Ação Manga";
				arTxts[tFacTron] = "Tron";
				arTxts[tFacEvilTron] = "Tron Malvado";
				arTxts[tFacRastafari] = "Rastafari";
				arTxts[tFacFourStripes] = "Quatro Riscas";
				arTxts[tLoading] = "Carregando";
				arTxts[tLoadingFirstTime] = "A primeira vez pode demorar um bocadinho. Tem de carregar\nmuita magia: texturas, ambientes, música, sons…\nObrigado pela compreensão! :)";
				arTxts[tProcessing] = "Processando";
				arTxts[tRemoveAdsGame] = "Tira os\nanúncios!";
				arTxts[tFasesChooseWay] = "Escolhe o teu caminho";
				arTxts[tFacebookLike] = "Siga-nos no\nfacebook";
				arTxts[tRate5Stars2] = "Valorar App com 5 Estrelas";
				arTxts[tQuitAndRestartErrorBuy] = "Continua a jogar, vamos te informar quando a compra se tenha realizado. Pode demorar alguns minutos. Se mesmo assim, não se realizar, fecha e reinicia o jogo.";
				arTxts[tQuit] = "Fecha";
				arTxts[tLater] = "Mais tarde";
				arTxts[tPurchaseConfirmation] = "Compra efectuada com sucesso,\nobrigado!";
				arTxts[tCreditsSocialMirror] = "Mídia e Comunicação:";
				// {0} slot kept inside parentheses.
				arTxts[tCreditsTranslator] = "Traduções ({0}):";
				arTxts[tCreditsMusic] = "Música:";
				arTxts[tCreditsCollaboration] = "Com o apoio de:";
				arTxts[tAdPlayMarbles] = "Jogar Bolinhas de gude!";
				arTxts[tAdNewWayPlayMarbles] = "A nova forma de jogar Bolinhas de gude!";
				arTxts[tAchievement] = "Conquista";
				arTxts[tAchievements] = "Conquistas";
				arTxts[tNewAchievement] = "Nova Conquista!";
				arTxts[tStatBooster] = "Boosters";
				arTxts[tAll] = "Todo";
				arTxts[tCompleted] = "CONCLUÍDO";
				arTxts[tLevelUnlocked] = "Nível {0} Desbloqueado!";
				arTxts[tLevelUnlockedDescription] = "Agora você pode jogar o Nível '{0}'";
				arTxts[tStatMushrooms]= "Cogumelos";
				arTxts[tStatSecondChanceClicks]= "2a Oportunidade Clics";
				arTxts[tStatSecondChanceFound]= "2a Oportunidade Encontrados";
				arTxts[tRestorePurchases] = "Restaurar Compras";
			// End of the Portuguese body.
			break;


			//============================= FRANCAIS =============================
			case C_FRANCAIS:	

				//=== Level General Buttons
				arTxts[tContinue] = "Continuer";
				// French texts, matched by the code "fr".
				arTxts[tConfirm] = "Confirmer";
				arTxts[tSelect] = "Sélectionner";
				arTxts[tCancel] = "Annuler";
				arTxts[tCredits] = "Crédits";
				arTxts[tBack] = "Retour";
				arTxts[tExitGame] = "Sortir du Jeu";
				arTxts[tResetGame] = "Réinitialiser Jeu";
				arTxts[tResetMessageOk] = "Données du jeu effacées. Recommencer à zéro :)";
				// Same list layout as the other reset warnings.
				arTxts[tResetMessageConfirm] = "Tu es sur le point d'effacer les données enregistrées.\nMalgré tout TU CONSERVES les RÉALISATIONS\net ce que tu as acheté:\n    -Le jeu COMPLET\n    -Le DEBLOCAGE des niveaux\n    -Les CaniCoins achetés qui te restent\nTu en es sûr/e?";
				// Hyphenated by hand inside "aban-\ndonner", since the text carries its own line
				// layout.
				arTxts[tExitMessageConfirm] = "Tu es sur le point d'aban-\ndonner le jeu. Tu en es sûr/e?";

				arTxts[tLevelSelect] = "Sélect. Niveau";
				arTxts[tMainMenu] = "Menu Principal";
				arTxts[tStats] = "Statistiques";

				arTxts[tPlusGet] = "Tu as saisi la SECONDE\nCHANCE! Désormais,\ntu peux RÉPÉTER UN MAUVAIS TIR\nà chaque PARTIE sur\nCE Niveau. Simplement\nclique sur le bouton ci-dessus";
				arTxts[tPlusAlready] = "Tu n'as pas besoin de prendre l'élément de\nSECONDE CHANCE une autre fois.\nTu l'as déjà, et tu l'auras\npour toujours à TOUTES les\nPARTIES de ce NIVEAU";
				arTxts[tGetFullFactory] = "Jeu Complet!";
				arTxts[tGetCanicaFull] = "Achète le jeu complet";
				arTxts[tUpgradeFull] = "Jeu Complet!";
				arTxts[tBuyWithSpace] = "Achète!";
				arTxts[tBuyCaniCoinsTitle] = "Achète Canicoins!";
				arTxts[tBuyCaniCoinsBoto] = "Achète CaniCoins!";
				arTxts[tGetFullToUnlock] = "*achète la v. COMPLÈTE pour DÉBLOQUER";
				
				arTxts[tRate5Stars] = "Evaluer 5 étoiles";
				arTxts[tDontAskAnymore] = "Ne plus demander";

				arTxts[tConnectionError] = "Problèmes avec la connexion internet ou\navec le service demandé";
				arTxts[tNoBillingPossible] = "Désolé, l'achat n'est pas autorisé\nou il n'y a pas de connexion internet";
				arTxts[tPurchaseFailed] = "Désolé, l'opération a échoué.\nRIEN ne t'a été facturé.\nS'il te plait, réessaie plus tard.";

				arTxts[tShareScore] = "Partage ton score!";
				arTxts[tShareCanica] = "Partage les styles de ta CANICA!";

				// Same list markers as English.
				arTxts[tListBreak] = "\n  *";
				arTxts[tListBreak2] = "\n    ";
				arTxts[tRemoveRestrictionGames] = "Supprimer la restriction de 20 parties par jour.";
				arTxts[tRemoveAds] = "Supprimer les publicités POUR TOUJOURS";
				arTxts[tUnlockFactoryItems] = "Débloquer TOUS les éléments de l'ATELIER";
				arTxts[tUnlockFactoryItems2] = "pour tuner la CANICA à ton goût";
				arTxts[tMaybeLater] = "Peut-être plus tard";
				
				arTxts[tUnlockAllLevels] = "Débloq. Niveaux!";
				arTxts[tCaniCoinsAchievedPlayingLevels] = "CaniCoins gagnées en\njouant aux niveaux";

				arTxts[tFactoryTitle] = "L'Atelier";
				arTxts[tFactoryGeneral] = "Ici tu peux DÉCORER la CANICA\nà ton goût. Tu dois sélectionner\ndes éléments en échange de\nCaniCoins. Comment peux-tu\nobtenir des CaniCoins?\n  -En jouant au Jeu\n   (10 par niveau fini)\n  -Tu peux acheter des CaniCoins!";
				arTxts[tFactoryTitle2] = "5 Types d'éléments";
				arTxts[tFactoryGeneral2] = "  1.PEAU, le matériau\n  2.FORME\n  3.Eléments INTÉRIEURS\n  4.La POUSSIÈRE soulevée\n  5.La TRACE dessinée\nLes possibilitées sont infinies!\nVerre, Planètes, Feu, le Crâne,\nPacman, Dragon Balls,\nles traces de Tron...";

				arTxts[tTwitterUpdateSended] = "Tweet envoyé correctement!";

				arTxts[tPack1] = "Start Pack";
				arTxts[tPack2] = "Extra Pack";
				arTxts[tPack3] = "Power Pack";
				arTxts[tPack4] = "Future Pack";
				arTxts[tPack5] = "Infinite & Beyond Pack";

				// Both slots kept in the same order as English.
				arTxts[tSocialScore]="J'ai gagné {0} CANIQUES au niveau {1} du jeu CANICA. Fais mieux que ça!";
                arTxts[tSocialMain]="J'ai obtenu {0} CANIQUES en jouant au jeu CANICA. Joue toi aussi!";
                arTxts[tSocialMainStart]="Je commence tout juste à jouer au jeu CANICA et ça me plait beaucoup. Joue toi aussi!";
                arTxts[tSocialCanica]="Ma CANICA ressemble à ça: (Joue toi aussi au jeu CANICA!)";
                arTxts[tSocialAchievements] = "J'ai gagné {0} RÉALISATIONS du {1} du jeu CANICA. Fais mieux que ça!";

				arTxts[tSummaryWonAnyCanica] = "Tu n'as gagné aucune CANICA";
				arTxts[tSummaryCanicasPlural] = "CANIQUES";
				arTxts[tSummaryCanicaSingular] = "CANICA";
				// Slots in English order.
				arTxts[tSummaryYouWinXCanicasFinal] = "Tu as gagné {0} {1}";
				arTxts[tSummaryYouWinXCanicasProces] = "Tu as gagné... {0} {1}";

				arTxts[tSummaryMsgLose] = "Niveau fini. Mais avec trop de tirs.";
				arTxts[tSummaryMsgBestResult] = "Tu as obtenu le meilleur résultat!";
				arTxts[tSummaryMsgNotImproved] = "Niveau fini. Tu n'as pas amélioré.";
				arTxts[tSummaryMsgWinSome] = "Très bien, Tu as gagné quelques CANIQUES!";
				arTxts[tSummaryMsgImproved] = "Niveau fini. Tu as amélioré!";

				arTxts[tSkinAsigned] = "PEAU assignée";
				arTxts[tShapeAsigned] = "FORME assignée";
				arTxts[tInsideAsigned] = "INTERIEUR assigné";
				arTxts[tDustAsigned] = "POUSSIÈRE assignée";
				arTxts[tTrailAsigned] = "TRACE assignée";
				arTxts[tAreYouSure] = "Tu en es sûr/e?";
				// The trailing space after the colon is kept.
				arTxts[tCost] = "Coût: ";
				arTxts[tCaniCoins] = "CaniCoins";
				arTxts[tBuyNotEnough] = "Tu n'as pas assez de\nCaniCoins pour\nsélectionner cet élément.\nAméliore tes tirs\nen jouant aux niveaux ou\nachète des CaniCoins!";
				arTxts[tFactoryGetFullVersion] = "Seulement disponible\navec la version\nCOMPLÈTE du JEU";
				arTxts[tInsideSkinInfo] = "(Si la PEAU sélec-\ntionnée n'est pas trans-\nparente tu ne pourras\npas voir l'INTÉRIEUR)";
				arTxts[tGetFull3D] = "Jeu!\nComplet";

				arTxts[tCreditsTitle] = "Example Works";
				arTxts[tCreditsMain] = "Idée, Conception, Code, Test, 2D i 3D:";
				arTxts[tCreditsStudents] = "Conception de niveaux et Test:";
				arTxts[tLanguages] = "Langues(Lang)";
				
				arTxts[tPlay] = "Jouer";
				arTxts[tFactory] = "Atelier";
				arTxts[tOptions] = "Options";
				arTxts[tLevels] = "Niveaux";

				arTxts[tStatShots] = "Tirs";
				arTxts[tStatDistanceTraveled] = "Distance Parcourrue";
				arTxts[tStatBounces] = "Rebonds";
				arTxts[tStatInHole] = "Trous";
				arTxts[tStatTeleports] = "Télétransports";
				arTxts[tStatTotalDeads] = "Morts Totales";
				arTxts[tStatFallOutDeads] = "Chutes dans le ravin";
				arTxts[tStatFireDeads] = "Brûlure au feu";
				arTxts[tStatLaserDeads] = "Électrocutions aux lasers";
				arTxts[tStatButtonPressed] = "Touches appuyées";
				arTxts[tStatTotalGames] = "Parties totales";
				arTxts[tStatGamesFromMenu] = "Parties depuis le Menu";
				arTxts[tStatGamesFromNextFase] = "Parties 'Niveau Suivant'";
				arTxts[tStatGamesReloaded] = "Parties Réinitialisées";
				arTxts[tStatItemsPurchased] = "Eléments Acquis";
				arTxts[tStatItemsSelected] = "Eléments Sélectionnés";

				arTxts[tFinishedPart1] = "Félicitations!  Tu as";
				arTxts[tFinishedPart2] = "fini Tous les Niveaux!";
				arTxts[tFinishedPart3] = "Maintenant tu dois obtenir toutes les CANIQUES!";

				arTxts[tCompletedPart1] = "Félicitations!";
				arTxts[tCompletedPart2] = "Tu as terminé le Jeu!";
				// This translation puts \n into tCompletedPart3, which in English is a single
				// line.
				arTxts[tCompletedPart3] = "Tu as obtenu toutes les CANIQUES!\nBientôt tu auras plus de divertissement\net plus de niveaux.";
				arTxts[tCompletedPart4] = "Merci pour jouer à CANICA";

				arTxts[tFreeWhy] = "POURQUOI?";
				arTxts[tFreePart1] = "Débloquer le niveau {0} et les suivants";
				arTxts[tFreePart2] = "Ou contribue en évaluant le jeu avec 5 étoiles:";
				arTxts[tFreePart3] = "Merci!";

				arTxts[tFullPart1] = "Tu t'amuses bien?";
				arTxts[tFullPart2] = "Si tu aimes le jeu CANICA, s'il te plait\nVALORISE-LE avec 5 ÉTOILES";
				arTxts[tFullPart3] = "Merci!";
				arTxts[tFullPart4] = "Si tu ne veux pas le faire maintenant...";

				arTxts[tFasesGoal] = "OBJECTIF: entrer dans le trou\nindiqué par le faisceau de\nlumière. APPUIE dans le\nCERCLE, et GLISSER\nvers la direction opposée à\ncelle du tir, comme si\nc'était un lance-pierre.\nPlus TU ÉTIRES, plus il ira loin.\nRELÂCHER pour TIRER.";
				arTxts[tFasesPower] = "PUISSANCE: Règle la puissance\nattentivement pour arriver\ndirectement à l'objectif.\nMOINS TU ÉTIRES, moins\n de distance tu parcourras.";
				arTxts[tFasesWalls] = "Moins de TIRS, PLUS de\nCANIQUES: Sers-toi des MURS\npour arriver à l'objectif\navec moins de TIRS.";
				arTxts[tFasesCameraTurn] = "TOURNE LA CAMÉRA: Appui et\nglisse en dehors du CERCLE\n pour déplacer la Caméra";
				arTxts[tFasesSlide] = "Pour arriver PLUS loin, fais\nGLISSER la CANICA en\nlongeant les MURS au lieu\nde REBONDIR contre elles";
				arTxts[tFasesZoom] = "ZOOM: Utilise deux doigts\nen dehors du CERCLE.\nTrès utile pour avoir\nune meilleure perspective";
				arTxts[tFasesLessShots] = "Moins de tirs tu fais\npour FINIR le niveau, plus\nde CANIQUES tu gagneras";
				arTxts[tFasesJump] = "Utilise la rampe\npour SAUTER";
				arTxts[tFasesRollZoom] = "N'oublie pas de BOUGER et\nfaire ZOOM avec la Caméra\npour voir plus LOIN.";
				arTxts[tFasesStrength] = "Règle ta PUISSANCE";
				arTxts[tFasesWhichSide] = "Quel côté?";
				arTxts[tFasesMud] = "Attention avec la BOUE,\nelle RALENTIT la CANICA";
				arTxts[tFasesCancel] = "Pour ANNULER un TIR pendant\nque tu pointes, APPUIE avec\nun deuxième doigt n'importe\noù sur l'écran.";
				arTxts[tFasesOuch] = "Aille!";
				arTxts[tFasesFactory] = "ATELIER: Tu peux améliorer\net décorer ta CANICA\nà l'Atelier.\nVas au MENU principal";
				arTxts[tFasesSaveShots] = "Utilise judicieusement\nles angles pour\néconomiser des TIRS";
				arTxts[tFasesTryMushrooms] = "Tu aimes les champignons?";
				// Hand hyphenation at line ends and starts ("quel\n-ques", "sym-\npas").
				arTxts[tFasesFactory2] = "Quand tu auras gagné quel\n-ques CaniCoins, tu pourras\nles dépenser en DÉCORANT ta\nCANICA avec des formes, des\ncouleurs et des effets plus sym-\npas. Vas au MENU > ATELIER";
				arTxts[tFasesSeldomLuck] = "La CHANCE, parfois,\njoue un rôle important";
				arTxts[tFasesBoosters] = "Utilise les BOOSTERS\npour aller plus loin";
				arTxts[tFasesAngle] = "TIR PARABOLIQUE: Il est\nactivé à certains niveaux.\nACTIVE-le pour lancer la\nCANICA vers le haut ou de\nmanière horitzontale standard";
				arTxts[tFasesElectricRays] = "Attention avec les\nLASERS électriques";
				arTxts[tFasesLittleSteps] = "Parfois il vaut mieux\navancer tout doucement";
				arTxts[tFasesSecondChance2] = "La SECONDE CHANCE est\nhabituellement difficile d'ob-\ntenir. Mais elle vaut la peine!";
				arTxts[tFasesTeleport] = "Igloo TÉLÉTRANSPORTEUR:\nLes physiciens quantiques\ndisaient que c'est impossible.\nMais les rêves les plus fous\ndeviennent réalité grâce\nau jeu CANICA";
				arTxts[tFasesTeleport2] = "Pour entrer dans un Igloo TELE-\nTRANSPORTEUR tu dois diriger\nla CANICA correctement.\nImportant: La CANICA SORT à\nla même vitesse qu'elle ENTRE";
				arTxts[tFasesButton] = "BOUTON: Appuie dessus pour\nACTIVER les éléments comme\nles Lasers, les Feux,\nPortes, Igloos...";
				arTxts[tFasesGates] = "PORTES: Elles tardent un peu\nà s'OUVRIR ou se FERMER.\nL'élément est ACTIVÉ par le\nBOUTON qui peut être\nn'importe où dans le niveau";
				arTxts[tFasesGates2] = "Les PORTES peuvent s'ouvrir\net se fermer de manière\nintermittente";
				arTxts[tFasesPipe] = "Le 'PIPE' est une surface\nplus GLISSANTE et rapide,\nun nouveau monde plein\nde possibilités.";
				arTxts[tFasesTooHardHitRoof] = "Si tu tires trop FORT\npeut-être que tu toucheras\nle plafond et donc tu PERDRAS\nde la vitesse.";
				arTxts[tFasesPipeWalls] = "Tu peux surmonter des\nobstacles en profitant des\npossibilités des murs du 'PIPE'";
				arTxts[tFasesPipeSkaters] = "Rappelle-toi que tu peux\nprofiter des 'PIPEs' pour\nSAUTER d'un côté à l'autre\ncomme le font les SKATERS.\nPour y arriver, d'abord\ntu dois positionner la CANICA\nà côté de l'obstacle";
				arTxts[tFasesCrate] = "La BOÎTE DE JEUX VIDEO\nCLASSIQUE est ton amie quand\ntu as besoin de maintenir un\nbouton appuyé.\nTu dois frapper la boîte à\nl'endroit exacte pour la pousser";
				arTxts[tFasesCountdown] = "Quand il y a un COMPTE À\nREBOURS après avoir activé\nun bouton tu dois jouer rapide-\nment et de façon efficace";
				arTxts[tFasesGravitationalFields] = "CHAMPS GRAVITATIONNELS:\nQuand tu passes à côté ils\nattirent o repoussent la\nCANICA. Parfois tu peux\nles DÉSACTIVER";
				arTxts[tFasesGravitationalFields2] = "Ne tombe pas dans les CHAMPS\nGRAVITATIONNELS... OU\npeut-être tu peux en PROFITER";
				arTxts[tFasesRememberPower] = "Il est recommandé de se\nRAPPELER de la puissance\nADÉQUATE des TIRS pour\naffronter avec plus d'options\nles essais suivants";
				arTxts[tFasesLookWiderPerspective] = "C'est important d'avoir\nune vision plus\nample des choses";
				arTxts[tFasesCrate2] = "Pousse la BOÎTE DE JEUX\nVIDÉOCLASSIQUE là où elle\npourrait t'aider";
				arTxts[tFasesEgypt] = "L'Egypte Antique garde beau-\ncoup de secrets obscures...\nPeut-être même trop.";
				arTxts[tFasesBrave] = "Tu devras appliquer tes\nconnaissances et tes compé-\ntences acquises pour finaliser\navec succès ce maudit niveau.\nBonne chance et\nsoit COURAGEUX!";
				arTxts[tFasesBounce] = "Rebondit!";
				arTxts[tFasesSeldomLongestBest] = "Parfois le CHEMIN\nle plus long est le MEILLEUR";
				arTxts[tFasesAngle2] = "Rappelle-toi de changer entre\nles modes de tir NORMAL et\nPARABOLIQUE au moment\nle mieux approprié";

				arTxts[tFactorySkins] = "Peaux";
				arTxts[tFactoryShapes] = "Formes";
				arTxts[tFactoryInsides] = "Interieurs";
				arTxts[tFactoryDusts] = "Poussières";
				arTxts[tFactoryTrails] = "Traces";

				arTxts[tShots] = "Tirs";
				arTxts[tFasesSecondChance] = "SECONDE CHANCE: Quand tu\nprends cet élément (seulement\nprésent dans certains niveaux)\ntu le gardes pour TOUJOURS.\nIl te donne l'opportunité de\nrépéter un mauvais TIR à\nchaque partie.";

				arTxts[tToastGetFullTitle] = "Pour jouer à ces niveaux";
				arTxts[tToastGetFullPart1] = "Tu dois acheter la version COMPLÈTE.\nDe plus, si tu le fais, tu obtiendras:";
				arTxts[tToastUnlockLevelsTitle] = "Pour jouer aux niveaux suivants:";
				// States the maximum of 10 per level in the text.
				arTxts[tToastUnlockLevelsPart1] = "Tu as besoin d'obtenir plus de CANIQUES\ndes niveaux PRÉCÉDENTS!\nMOINS DE TIRS = PLUS DE CANIQUES.\nIl y en a 10 au maximum par niveau.";
				arTxts[tToastUnlockLevelsPart2] = "OU tu peux DÉBLOQUER TOUS les\nniveeaux d'un coup et pour TOUJOURS";

				arTxts[tFacGlass] = "Verre";
				arTxts[tFacGreenGlass] = "Verre Vert";
				arTxts[tFacBlueGlass] = "Verre Bleu";
				arTxts[tFacRedGlass] = "Verre Rouge";
				arTxts[tFacAgate] = "Agate";
				arTxts[tFacBlueRedCeramic] = "Céramique Bleue/Rouge";
				arTxts[tFacCeramicYellowGreen] = "Céramique Jaune/Verte";
				arTxts[tFacSurrealWaves] = "Vagues Surréalistes";
				arTxts[tFacOxBlood] = "Oxblood";
				arTxts[tFacBlueInk] = "Encre Bleue";
				arTxts[tFacMixedInk] = "Encre Mélangée";
				arTxts[tFacBlueStreaks] = "Traînées bleues";
				arTxts[tFacSoapBubble] = "Bulle de Savon";
				arTxts[tFacColorBlur] = "Couleur Défocalisée";
				arTxts[tFacColorGrid] = "Grille de Couleur";
				arTxts[tFacBeachBall] = "Ballon de Plage";
				arTxts[tFacGrass] = "Pelouse";
				arTxts[tFacSandWaves] = "Vagues de Sable";
				arTxts[tFacDesert] = "Désert";
				arTxts[tFacHotDesert] = "Désert Chaud";
				arTxts[tFacFlames] = "Flammes";
				arTxts[tFacFlames2] = "Flammes 2";
				arTxts[tFacBarcelonaCab] = "Taxi de Barcelone";
				arTxts[tFacPirata] = "Pirate";
				arTxts[tFacMilitar] = "Militaire";
				arTxts[tFacClassicTiles] = "Carrelage Classique";
				arTxts[tFacHoneyComb] = "Ruche d'Abeilles";
				arTxts[tFacRockScratch] = "Roche Fissurée";
				arTxts[tFacZebra] = "Zèbre";
				arTxts[tFacBallDragon] = "Dragon Ball";
				arTxts[tFacVenus] = "Venus";
				arTxts[tFacMoon] = "Lune";
				arTxts[tFacEarth] = "Terre";
				arTxts[tFacMars] = "Mars";
				arTxts[tFacJupiter] = "Jupiter";
				arTxts[tFacSaturn] = "Saturne";
				arTxts[tFacUranus] = "Uranus";
				arTxts[tFacNeptune] = "Neptune";
				arTxts[tFacSun] = "Soleil";
				arTxts[tFacGanimedes] = "Ganymède";
				arTxts[tFacIo] = "Io";
				arTxts[tFacEuropa] = "Europe";
				arTxts[tFacCalisto] = "Callisto";
				arTxts[tFacEvilPlanet] = "Planète du Mal";
				arTxts[tFacMetallicFence] = "Grille Métallique";
				arTxts[tFacMetallicHoles] = "Trous Métalliques";
				arTxts[tFacModernDevice] = "Dispositif Moderne";
				arTxts[tFacMetallicCrossed] = "Métal Croisé";
				arTxts[tFacMetallicHexagonal] = "Métal Hexagonal";
				arTxts[tFacDiamond] = "Diamant";
				arTxts[tFacNothing] = "Rien";
				arTxts[tFacStreak] = "Bande";
				arTxts[tFacStreak2] = "Bande 2";
				arTxts[tFacWideStreaks] = "Bande Large";
				arTxts[tFacFreeStreak] = "Bande Libre";
				arTxts[tFacSpiralStreaks] = "Bandes en Spirale";
				arTxts[tFacCrystalBubbles] = "Bulles de Verre";
				arTxts[tFacTriangles20] = "20 Triangles";
				arTxts[tFacTriangles50] = "50 Triangles";
				arTxts[tFacTriangles100] = "100 Triangles";
				arTxts[tFacRandomCubes10] = "10 Cubes Aléatoires";
				arTxts[tFacRandomCubes20] = "20 Cubes Aléatoires";
				arTxts[tFacRandomCubes40] = "40 Cubes Aléatoires";
				arTxts[tFacSimsJewel] = "Bijou Sims";
				arTxts[tFacEuro] = "Euro";
				arTxts[tFacDollar] = "Dollar";
				arTxts[tFacYuanYen] = "Yuan-Yen";
				arTxts[tFacInvader] = "Envahisseur";
				arTxts[tFacInvadesArmsUp] = "Envahisseur Mains En l'Aire";
				arTxts[tFacInvaderJelly] = "Envahisseur Méduse";
				arTxts[tFacInvaderOctopus] = "Envahisseur Pieuvre";
				arTxts[tFacBallDragon1] = "Dragon Ball 1";
				arTxts[tFacBallDragon2] = "Dragon Ball 2";
				arTxts[tFacBallDragon3] = "Dragon Ball 3";
				arTxts[tFacBallDragon4] = "Dragon Ball 4";
				arTxts[tFacBallDragon5] = "Dragon Ball 5";
				arTxts[tFacBallDragon6] = "Dragon Ball 6";
				arTxts[tFacBallDragon7] = "Dragon Ball 7";
				arTxts[tFacBallDragon8] = "Dragon Ball 8!";
				arTxts[tFacBallDragon9] = "Dragon Ball 9!!";
				arTxts[tFacBallDragon10] = "Dragon Ball 10!!!";
				arTxts[tFacSnow] = "Neige";
				arTxts[tFacSparks] = "Etincelles";
				arTxts[tFacStars] = "Etoiles";
				arTxts[tFacSandStorm] = "Tempête de Sable";
				arTxts[tFacSphere] = "Sphère";
				arTxts[tFacSpikes] = "Epines";
				arTxts[tFacSpikes2] = "Epines 2";
				arTxts[tFacSpikes3] = "Epines 3";
				arTxts[tFacGolf] = "Golf";
				arTxts[tFacMeteor] = "Météorite";
				arTxts[tFacDiamond2] = "Diamant 2";
				arTxts[tFacDiamondRaw] = "Diamant Brut";
				arTxts[tFacDiamondPolish] = "Diamant Poli";
				arTxts[tFacDiamondPolish2] = "Diamant Poli 2";
				arTxts[tFacDodecahedre] = "Dodécaèdre";
				arTxts[tFacDodecahedreSpikes] = "Dodécaèdre Epines";
				arTxts[tFacStar] = "Etoile";
				arTxts[tFacStar2] = "Etoile 2";
				arTxts[tFacStar3] = "Etoile 3";
				arTxts[tFacStarCut] = "Etoile Coupée";
				arTxts[tFacFractal] = "Fractale";
				arTxts[tFacFractal2] = "Fractale 2";
				arTxts[tFacPenta] = "Penta";
				// Keeps the hyphen-and-space split for the long name.
				arTxts[tFac12Protuberances] = "12 Protubé- rances";
				arTxts[tFacChop] = "Coupé";
				arTxts[tFacChopSide] = "Coupé Côté";
				arTxts[tFacChopDouble] = "Coupé Double";
				arTxts[tFacTeapot] = "Théière";
				arTxts[tFacPacman] = "Pacman";
				arTxts[tFacSkull] = "Crâne";
				arTxts[tFacBasicDust] = "Standard";
				arTxts[tFacFire] = "Feu";
				arTxts[tFacFire2] = "Feu 2";
				arTxts[tFacPollution] = "Pollution";
				arTxts[tFacRingsGreen] = "Anneaux Verts";
				arTxts[tFacLaserDonuts] = "Laser Donuts";
				arTxts[tFacSoapBubbles] = "Bulles de Savon";
				arTxts[tFacBasicTrail] = "Standard";
				arTxts[tFacSides] = "Latéraux";
				arTxts[tFacAccordion] = "Accordéon";
				arTxts[tFacGhost] = "Fantôme";
				arTxts[tFacSword] = "Epée";
				arTxts[tFacGas] = "Gaz";
				arTxts[tFacFireBall] = "Boule de Feu";
				arTxts[tFacHalley] = "Halley";
				arTxts[tFacLanternGreen] = "Lanterne Verte";
				arTxts[tFacPurpleLaser] = "Laser Pourpre";
				arTxts[tFacRainbow] = "Arc en Ciel";
				arTxts[tFacMangaActionLines] = "Lgnes d'Action Manga";
				arTxts[tFacTron] = "Tron";
				arTxts[tFacEvilTron] = "Tron du Mal";
				arTxts[tFacRastafari] = "Rastafari";
				arTxts[tFacFourStripes] = "Quatre Barres";
				arTxts[tLoading] = "Chargement";
				arTxts[tLoadingFirstTime] = "La première fois cela peut prendre du temps. Il doit charger\nbeaucoup de magie: textures, environnements, musique, sons...\nMerci de ta compréhension! :)";
				arTxts[tProcessing] = "Traitement";
				arTxts[tRemoveAdsGame] = "Retire les\npublicités!";
				arTxts[tFasesChooseWay] = "Choisis ton chemin";
				arTxts[tFacebookLike] = "Suivez nous\nsur facebook";
				arTxts[tRate5Stars2] = "Evaluer App avec 5 Etoiles";
				arTxts[tQuitAndRestartErrorBuy] = "Continuer à jouer, nous t’informerons quand l’opération sera réalisée. Cela peut prendre du temps, parfois quelques minutes. Si malgré tout cela ne s’active pas, ferme et redémarre le Jeu.";
				arTxts[tQuit] = "Fermer";
				arTxts[tLater] = "Plus tard";
				arTxts[tPurchaseConfirmation] = "L’opération a été réalisée\nMerci!";
				arTxts[tCreditsSocialMirror] = "Media et Communication:";
				// {0} slot kept inside parentheses.
				arTxts[tCreditsTranslator] = "Traductions ({0}):";
				arTxts[tCreditsMusic] = "Musique:";
				arTxts[tCreditsCollaboration] = "Avec le support de:";
				arTxts[tAdPlayMarbles] = "Joue aux Billes!";
				arTxts[tAdNewWayPlayMarbles] = "La nouvelle façon de jouer aux Billes!";
				arTxts[tAchievement] = "Réalisation";
				arTxts[tAchievements] = "Réalisations";
				arTxts[tNewAchievement] = "Nouvelle Réalisation!";
				arTxts[tStatBooster] = "Boosters";
				arTxts[tAll] = "Tous";
				arTxts[tCompleted] = "TERMINÉ";
				arTxts[tLevelUnlocked] = "Niveau {0} Débloqué!";
				arTxts[tLevelUnlockedDescription] = "Maintenant vous pouvez jouer au niveau '{0}'";
				arTxts[tStatMushrooms]= "Champignons";
				arTxts[tStatSecondChanceClicks]= "Seconde Chance Cliques";
				arTxts[tStatSecondChanceFound]= "Seconde Chance Trouvé";
				arTxts[tRestorePurchases] = "Restaurer Achats";
			// End of the French body.
			break;



//========================DEUSTCH
			case C_DEUTSCH:	

				//=== Level General Buttons
				arTxts[tContinue] = "Fortfahren";
				// German texts, matched by the code "de"; this is the last case in the switch.
				arTxts[tConfirm] = "Bestätigen";
				arTxts[tSelect] = "Auswählen";
				arTxts[tCancel] = "Abbrechen";
				arTxts[tCredits] = "Credits";
				arTxts[tBack] = "Zurück";
				arTxts[tExitGame] = "Spiel verlassen";
				arTxts[tResetGame] = "Spiel neu starten";
				arTxts[tResetMessageOk] = "Spieldaten gelöscht. Du fängst von vorne an :)";
				// Same four kept-purchase lines, with the opening sentence broken by hand across
				// lines.
				arTxts[tResetMessageConfirm] = "Du wirst alle Daten löschen. Trotzdem\nBEHÄLTST du Alles,die ERRUNGEN-\nSCHAFTEN und was du gekauft hast:\n    -Das KOMPLETTE Spiel\n    -Die FREIGESCHALTETEN Levels\n    -Deine übrigen CaniCoins\nBist du sicher?";
				arTxts[tExitMessageConfirm] = "Du wirst das Spiel verlassen. Bist du sicher?";

				arTxts[tLevelSelect] = "Level auswählen";
				arTxts[tMainMenu] = "Hauptmenü";
				arTxts[tStats] = "Statistik";

				arTxts[tPlusGet] = "Du bekommst eine ZWEITE\nCHANCE! Ab jetzt kannst du\nEINEN SCHLECHTEN SCHUSS WIEDERHOLEN für jedes SPIEL\nin DIESEM Level. \nDRÜCK einfach den Knopf oben";
				arTxts[tPlusAlready] = "Du musst das Item\nZWEITE CHANCE\nnicht nocheinmal holen.\nDu hast es schon und du\nbehältst es fur ALLE\nSPIELE in DIESEM Level";
				arTxts[tGetFullFactory] = "Vollversion";
				arTxts[tGetCanicaFull] = "Hol' dir die Vollversion";
				arTxts[tUpgradeFull] = "Vollversion!";
				arTxts[tBuyWithSpace] = "Kauf'";
				arTxts[tBuyCaniCoinsTitle] = "Kauf' Canicoins!";
				arTxts[tBuyCaniCoinsBoto] = "Kauf' CaniCoins!";
				arTxts[tGetFullToUnlock] = "*Kauf' die VOLLVERSION um FREIZUSCHALTEN";
				
				arTxts[tRate5Stars] = "5-Sterne Rating";
				arTxts[tDontAskAnymore] = "Nicht weiterfragen";

				arTxts[tConnectionError] = "Probleme mit der Verbindung oder mit dem gewünschten Service";
				arTxts[tNoBillingPossible] = "Es tut uns leid, der Einkauf ist nicht erlaubt oder\nes gibt Probleme mit der Internetverbindung";
				arTxts[tPurchaseFailed] = "Es tut uns leid, der Einkauf ist fehlgeschlagen.\nDie Zahlung wurde NICHT durchgeführt.\nBitte, versuch' es später noch einmal.";

				arTxts[tShareScore] = "Teile deinen Score!";
				arTxts[tShareCanica] = "Teile deinen CANICA-Style!";

				// Shorter list markers than the other cases: a newline and an asterisk with no
				// indent, and a newline with a single space for continuations. Benefit lists built
				// in German therefore sit further left than in the other languages.
				arTxts[tListBreak] = "\n*";
				arTxts[tListBreak2] = "\n ";
				arTxts[tRemoveRestrictionGames] = "Beschränkung von maximal 20 Spielen am Tag aufheben";
				arTxts[tRemoveAds] = "ALLE Anzeigen für IMMER beseitigen";
				arTxts[tUnlockFactoryItems] = "ALLE Items freischalten von der FACTORY um";
				arTxts[tUnlockFactoryItems2] = "deine CANICAS nach deinem Geschmack zu tunen";
				arTxts[tMaybeLater] = "Vielleicht später";
				
				arTxts[tUnlockAllLevels] = "Alle Levels freischalten";
				arTxts[tCaniCoinsAchievedPlayingLevels] = "Erspielte CaniCoins\nin Level";

				arTxts[tFactoryTitle] = "The Factory";
				arTxts[tFactoryGeneral] = "Hier kannst du deine CANICA nach\ndeinem Geschmack STYLEN.\nTausche die Items gegen CaniCoins.\nWie kannst du CaniCoins gewinnen?\n -Spiel' das Spiel (10 für jedes\n  abgeschlossenen Level)\n -Du kannst die CaniCoins\n  auch kaufen!";
				arTxts[tFactoryTitle2] = "5 verschiedene Items";
				arTxts[tFactoryGeneral2] = "  1.HÜLLE, das Material\n  2.FORM\n  3.INTERNE Elemente\n  4.Der STAUB, den du aufwirbelst\n  5.Die SPUR, die du hinterlässt\nDie Moglichkeiten sind unzählig!\nGlas, Planeten, Feuer,\nder Totenkopf, Dragonballs,\nPacman, Die Spur von Tron...";

				arTxts[tTwitterUpdateSended] = "Tweet erfolgreich gesendet!";

				arTxts[tPack1] = "Start Pack";
				arTxts[tPack2] = "Extra Pack";
				arTxts[tPack3] = "Power Pack";
				arTxts[tPack4] = "Future Pack";
				arTxts[tPack5] = "Infinite & Beyond Pack";

				// Both slots kept in English order.
				arTxts[tSocialScore]="Ich habe {0} CANICAS im Level {1} im Spiel CANICA gewonnen ¡Übertriff' das!";
                arTxts[tSocialMain]="Ich habe {0} CANICAS im Spiel CANICA gewonnen. ¡Spiel' auch du!";
                arTxts[tSocialMainStart]="Ich habe gerade CANICA zu spielen begonnen und es ist toll. ¡Spiel' auch du!";
                arTxts[tSocialCanica]="Meine CANICA hat diesen Look: (Spiel' auch du das Spiel CANICA!)";
                arTxts[tSocialAchievements] = "I got {0} ACHIEVEMENTS of {1} playing the CANICA Game. Beat that!";

				arTxts[tSummaryWonAnyCanica] = "Du hast keine Canica gewonnen";
				arTxts[tSummaryCanicasPlural] = "CANICAS";
				arTxts[tSummaryCanicaSingular] = "CANICA";
				// Here the slots come before the verb at the end of the sentence: with 3 and
				// CANICAS it reads "Du hast 3 CANICAS gewonnen". Slots let each language place the
				// count where its grammar needs it.
				arTxts[tSummaryYouWinXCanicasFinal] = "Du hast {0} {1} gewonnen";
				arTxts[tSummaryYouWinXCanicasProces] = "Du hast ... {0} {1} gewonnen";

				arTxts[tSummaryMsgLose] = "Ende dieses Levels. Zuviele Schüsse.";
				arTxts[tSummaryMsgBestResult] = "¡Du hast deinen besten Score erreicht!";
				arTxts[tSummaryMsgNotImproved] = "Ende dieses Levels. Du hast dich nicht verbessert.";
				arTxts[tSummaryMsgWinSome] = "Sehr gut! Du hast einige CANICAS gewonnen!";
				arTxts[tSummaryMsgImproved] = "Ende dieses Levels ¡Du hast dich verbessert!";

				arTxts[tSkinAsigned] = "HÜLLE gewählt";
				arTxts[tShapeAsigned] = "FORM gewählt";
				arTxts[tInsideAsigned] = "INNERES gewählt";
				arTxts[tDustAsigned] = "STAUB gewählt";
				arTxts[tTrailAsigned] = "SPUR gewählt";
				arTxts[tAreYouSure] = "Bist du sicher?";
				// The trailing space after "Preis:" is kept, so the price still follows a space.
				arTxts[tCost] = "Preis: ";
				arTxts[tCaniCoins] = "CaniCoins";
				arTxts[tBuyNotEnough] = "Du hast nicht genug\nCaniCoins zum\nauswählen dieser Items.\nVerbessere deinen Schuss\nspiel' in den Levels oder\nKauf' CaniCoins!";
				arTxts[tFactoryGetFullVersion] = "Nur verfügbar\nmit der\nVOLLVERSION des SPIELS";
				arTxts[tInsideSkinInfo] = "(Wenn die gewählte\nHÜLLE nicht-\ntransparent ist,\nkannst du das INNERE\nNICHT SEHEN)";
				// A two-line caption split inside the word by its \n.
				arTxts[tGetFull3D] = "¡Voll\nversion!";

				arTxts[tCreditsTitle] = "Example Works";
				arTxts[tCreditsMain] = "Idee, Design, Code, Test, 2D und 3D:";
				arTxts[tCreditsStudents] = "Leveldesign und Test:";
				arTxts[tLanguages] = "Sprachen(Lang)";
				
				arTxts[tPlay] = "Spielen";
				arTxts[tFactory] = "Factory";
				arTxts[tOptions] = "Optionen";
				arTxts[tLevels] = "Levels";

				arTxts[tStatShots] = "Schüsse";
				arTxts[tStatDistanceTraveled] = "Zurückgelegte Distanz";
				arTxts[tStatBounces] = "Abpraller";
				arTxts[tStatInHole] = "Im Loch";
				arTxts[tStatTeleports] = "Teleports";
				arTxts[tStatTotalDeads] = "Total Tode";
				arTxts[tStatFallOutDeads] = "Tode durch Absturz";
				arTxts[tStatFireDeads] = "Tode durch Feuer";
				arTxts[tStatLaserDeads] = "Tode durch Laser";
				arTxts[tStatButtonPressed] = "Knopf gedrückt";
				arTxts[tStatTotalGames] = "Anzahl gespielter Spiele";
				arTxts[tStatGamesFromMenu] = "Spiele vom Menü";
				arTxts[tStatGamesFromNextFase] = "Spiele 'Nächstes Level'";
				arTxts[tStatGamesReloaded] = "Neugestartete Spiele";
				arTxts[tStatItemsPurchased] = "Erspielte Items";
				arTxts[tStatItemsSelected] = "Ausgewählte Items";

				arTxts[tFinishedPart1] = "Glückwunsch!  Du hast";
				arTxts[tFinishedPart2] = "alle Levels beendet!";
				arTxts[tFinishedPart3] = "Jetzt musst du versuchen,\nalle CANICAS zu bekommen!";

				arTxts[tCompletedPart1] = "Herzlichen Glückwunsch! Du";
				arTxts[tCompletedPart2] = "hast das Spiel zu Ende gespielt!";
				arTxts[tCompletedPart3] = "Du hast es geschafft, alle CANICAS zu bekommen! Bald wirst du mehr\nSpass und mehr Levels haben.";
				arTxts[tCompletedPart4] = "Danke, dass du CANICA gespielt hast";

				arTxts[tFreeWhy] = "WOZU?";
				arTxts[tFreePart1] = "LEVEL {0} und die folgenden Levels freischalten";
				arTxts[tFreePart2] = "oder hilf' uns mit deinem 5-Sterne Rating:";
				arTxts[tFreePart3] = "Danke!";

				arTxts[tFullPart1] = "Macht es dir Spass?";
				arTxts[tFullPart2] = "Wenn dir das Spiel CANICA gefällt, bitte\nBEWERTE es mit 5 STERNEN";
				arTxts[tFullPart3] = "Danke!";
				arTxts[tFullPart4] = "Vielleicht später...";

				arTxts[tFasesGoal] = "ZIEL: Geh' in das Loch markiert\ndurch den Lichtstrahl. DRÜCKE\ninnerhalb des Kreises\nund ZIEHE in die entgegenge-\nsetzte. Richtung, in die du\nschiessen willst, so als wäre\nes eine Steinschleuder.\nJe mehr du ZIEHST, umso\nweiter kommst du.\nLASS' LOS um zu SCHIESSEN.";
				arTxts[tFasesPower] = "STÄRKE: Reguliere die Stärke\nvorsichtig um direkt ans Ziel\nzu gelangen. Je WENIGER DU\nZIEHST, desto kürzer ist die\nDistanz, die du zurücklegst.";
				arTxts[tFasesWalls] = "Weniger SCHÜSSE, MEHR\nCANICAS: Nütze die WÄNDE\num mit weniger SCHÜSSEN\nans Ziel zu gelangen.";
				arTxts[tFasesCameraTurn] = "DREH' DIE KAMERA: Drücke\nund ziehe AUSSERHALB des\nKREISES um die\nKamera zu BEWEGEN";
				arTxts[tFasesSlide] = "Um NOCH WEITER zu kommen,\ngeh' sicher dass die CANICA die\nWand entlang GLEITEN und\nnicht an ihr ABPRALLEN";
				arTxts[tFasesZoom] = "ZOOM: Verwende zwei Finger\nAUSSERHALB des\nKREISES. Sehr nützlich um\neine bessere Perspektive\nzu haben";
				arTxts[tFasesLessShots] = "Je WENIGER SCHÜSSE du\nverbrauchst um das Level\nzu BEENDEN, umso mehr\nCANICAS gewinnst du";
				arTxts[tFasesJump] = "Verwende die Rampe\num zu SPRINGEN";
				arTxts[tFasesRollZoom] = "Vergiss' nicht, dich zu\nBEWEGEN und mit der\nKamera zu ZOOMEN um\nWEITER zu sehen";
				arTxts[tFasesStrength] = "Reguliere deine STÄRKE";
				arTxts[tFasesWhichSide] = "Welche Seite?";
				arTxts[tFasesMud] = "Vorsicht mit dem SCHLAMM,\nBREMS' die CANICA";
				arTxts[tFasesCancel] = "Um einen SCHUSS\nABZUBRECHEN während du\nzielst, DRÜCK mit dem zweiten\nFinger an irgendeine Stelle\ndes Bildschirms";
				arTxts[tFasesOuch] = "Ouch!";
				arTxts[tFasesFactory] = "FACTORY: Du kannst dich\nVERBESSERN und deine\nCANICA in der Factory stylen.\nGeh' zum HAUPTMENÜ";
				arTxts[tFasesSaveShots] = "Nütze die Ecken sinnvoll\num SCHÜSSE zu sparen";
				arTxts[tFasesTryMushrooms] = "Versuch' die PILZE!";
				arTxts[tFasesFactory2] = "Wenn du einige CaniCoins\ngewonnen hast, kannst du sie\nverwenden um deine CANICA\nmit Formen, Farben und noch\ncooleren Effekten zu STYLEN.\nGeh' zum MENÜ > FACTORY";
				arTxts[tFasesSeldomLuck] = "Macnhmal spielt das GLÜCK\neine wichtige Rolle";
				arTxts[tFasesBoosters] = "Verwende die BOOSTER\num NOCH WEITER zu kommen";
				arTxts[tFasesAngle] = "PARABEL-Schuss: Er ist\nin einigen Levels verfügbar.\nACTIVIERE ihn um die CANICA\nnach oben zu schiessen oder\neinen horizontalen\nStandardschuss zu machen";
				arTxts[tFasesElectricRays] = "Vorsicht mit den\nelektrischen LASERN!";
				arTxts[tFasesLittleSteps] = "Manchmal ist es besser Schritt\nfür Schritt voranzukommen";
				arTxts[tFasesSecondChance2] = "Die ZWEITE CHANCE ist\nnormalerweise schwierig zu\nbekommen. Aber die\nAnstrengung zahlt sich aus!";
				arTxts[tFasesTeleport] = "TELEPORT-Iglu:\nDie Quantenphysiker sagten\ndass es unmöglich sei. Aber die\nverrücktesten Träume werden\nwahr mit dem Spiel CANICA";
				arTxts[tFasesTeleport2] = "Um das TELEPORT-Iglu zu\nbetreten musst du die CANICA\nrichtig steuern. Wichtig: Die\nCANICA rollt mit der gleichen\nGeschwindigkeit HINEIN\nund HINAUS";
				arTxts[tFasesButton] = "BOTTON: Drücke ihn um\nElemente wie Laser, Feuer,\nTore, Iglus zu AKTIVIEREN";
				arTxts[tFasesGates] = "TORE: Es dauert einen Moment\nbis sie sich ÖFFNEN oder\nSCHLIESSEN. Das Element\nAKTIVIEREN durch den\nBOTTON kann sich überall\nim Level befinden";
				arTxts[tFasesGates2] = "Die TORE können sich\nabwechselnd öffnen\nund schliessen";
				arTxts[tFasesPipe] = "Die 'PIPE' ist eine GLATTERE\nund schnellere Oberfläche.\nEine neue Welt voller\nMöglichkeiten tut sich auf.";
				arTxts[tFasesTooHardHitRoof] = "Wenn du zu STARK schiesst\nkann es sein, dass du die\nDecke berührst und dadurch\nGeschwindigkeit VERLIERST.";
				arTxts[tFasesPipeWalls] = "Du kannst Hindernisse\nüberwinden indem du die\nEigenschaften der Wände\nder 'PIPE' ausnützt";
				arTxts[tFasesPipeSkaters] = "Vergiss' nicht, dass du die\n'PIPEs' nützen kannst um\nvon einer Seite zur Anderen\nzu SPRINGEN so wie es die\nSKATER machen. Damit dir\ndas gelingt, musst du erst\ndie CANICA in die Nähe des\nHindernisses bringen";
				arTxts[tFasesCrate] = "Der KLASSISCHE BLOCK der\nCOMPUTERSPIELE hilft dir\neinen Botton gedrückt zu\nhalten. Du musst ihn an der\nrichtigen Stelle stossen\num ihn zu bewegen";
				arTxts[tFasesCountdown] = "Wenn es einen COUNTDOWN\ngibt, nachdem du einen Botton\naktiviert hast, musst du schnell\nund effizient spielen";
				arTxts[tFasesGravitationalFields] = "GRAVITATIONSFELDER: Bist du\nin der Nähe wird die CANICA\nangezogen oder abgestossen.\nManchmal können sie\nINAKTIVIERT werden";
				arTxts[tFasesGravitationalFields2] = "Stürze nicht in die\nGRAVITATIONSFELDER...\nOder vielleicht können sie\ndir VON NUTZEN sein";
				arTxts[tFasesRememberPower] = "Es ist empfehlenswert, sich an\ndie ANGEMESSENE Stärke der\nSCHÜSSE zu erinnern um bei\nden nächsten Versuchen\nbessere Möglichkeiten\nzu haben";
				arTxts[tFasesLookWiderPerspective] = "Es ist wichtig, die Dinge\naus einer anderen\nPerspektive zu sehen";
				arTxts[tFasesCrate2] = "Schiebe den KLASSISCHEN\nBLOCK der COMPUTERSPIELE\ndorthin wo er dir nützlich\nsein kann";
				arTxts[tFasesEgypt] = "Das Alte Ägypten hat\nviele dunkle Geheimnisse...\nVielleicht zu viele.";
				arTxts[tFasesBrave] = "Du musst all deine Kenntnisse\nund deine Geschicklichkeit\neinsetzen um dieses\nverfluchte Level erfolgreich\nabzuschliessen.\nViel Glück und sei TAPFER!";
				arTxts[tFasesBounce] = "Abprallen!";
				arTxts[tFasesSeldomLongestBest] = "Manchmal ist der längste\nWeg der BESTE";
				arTxts[tFasesAngle2] = "Vergiss' nicht zwischen dem\nModus NORMALER Schuss und\nPARABEL-Schuss zu wechseln,\nje nachdem welcher am\npassendsten ist";

				arTxts[tFactorySkins] = "Hüllen";
				arTxts[tFactoryShapes] = "Formen";
				arTxts[tFactoryInsides] = "Inneres";
				arTxts[tFactoryDusts] = "Staub";
				arTxts[tFactoryTrails] = "Spur";

				arTxts[tShots] = "Schüsse";
				arTxts[tFasesSecondChance] = "ZWEITE CHANCE: Wenn du\ndieses Item wählst (nur\nverfügbar in bestimmten\nLevels) behältst du es für\nIMMER. Du bekommst die\nMöglichkeit einen schlechten\nSCHUSS in jedem Spiel\nzu wiederholen.";

				arTxts[tToastGetFullTitle] = "Um in diesen Leveles zu spielen";
				arTxts[tToastGetFullPart1] = "Musst du die VOLLVERSION kaufen. Ausser-\ndem, wenn du das machst, bekommst du:";
				arTxts[tToastUnlockLevelsTitle] = "Um in diesen Leveles zu spielen";
				// States the maximum of 10 per level in the text.
				arTxts[tToastUnlockLevelsPart1] = "Brauchst du mehr CANICAS aus\nden VORIGEN Levels!\nWENIGER SCHÜSSE = MEHR CANICAS.\nDu hast maximal 10 pro Level.";
				arTxts[tToastUnlockLevelsPart2] = "Oder du kannst ALLE Levels ENTSPERREN\nfür IMMER und EWIG";

				arTxts[tFacGlass] = "Glas";
				arTxts[tFacGreenGlass] = "Grünes Glas";
				arTxts[tFacBlueGlass] = "Blaues Glas";
				arTxts[tFacRedGlass] = "Rotes Glas";
				arTxts[tFacAgate] = "Achat";
				arTxts[tFacBlueRedCeramic] = "Blaue/Rote Keramik";
				arTxts[tFacCeramicYellowGreen] = "Gelbe/Grüne Keramik";
				// Hand hyphenation with an explicit \n inside the name, where the other cases keep
				// it on one line.
				arTxts[tFacSurrealWaves] = "Surrealisti-\nsche Wellen";
				arTxts[tFacOxBlood] = "Ochsenblut";
				arTxts[tFacBlueInk] = "Blaue Tinte";
				arTxts[tFacMixedInk] = "Gemischte Tinte";
				arTxts[tFacBlueStreaks] = "Blaue Maserung";
				arTxts[tFacSoapBubble] = "Seifenblase";
				arTxts[tFacColorBlur] = "Unscharfe Farbe";
				arTxts[tFacColorGrid] = "Karierte Farbe";
				arTxts[tFacBeachBall] = "Beachball";
				arTxts[tFacGrass] = "Gras";
				arTxts[tFacSandWaves] = "Sanddünen";
				arTxts[tFacDesert] = "Wüste";
				arTxts[tFacHotDesert] = "Heisse Wüste";
				arTxts[tFacFlames] = "Flammen";
				arTxts[tFacFlames2] = "Flammen 2";
				arTxts[tFacBarcelonaCab] = "Taxi aus Barcelona";
				arTxts[tFacPirata] = "Pirat";
				arTxts[tFacMilitar] = "Soldat";
				arTxts[tFacClassicTiles] = "Klassische Fliese";
				arTxts[tFacHoneyComb] = "Bienenstock";
				arTxts[tFacRockScratch] = "Brüchiger Stein";
				arTxts[tFacZebra] = "Zebra";
				arTxts[tFacBallDragon] = "Dragon Ball";
				arTxts[tFacVenus] = "Venus";
				arTxts[tFacMoon] = "Mond";
				arTxts[tFacEarth] = "Erde";
				arTxts[tFacMars] = "Mars";
				arTxts[tFacJupiter] = "Jupiter";
				arTxts[tFacSaturn] = "Saturn";
				arTxts[tFacUranus] = "Uranus";
				arTxts[tFacNeptune] = "Neptun";
				arTxts[tFacSun] = "Sonne";
				arTxts[tFacGanimedes] = "Ganymed";
				arTxts[tFacIo] = "Ío";
				arTxts[tFacEuropa] = "Europa";
				arTxts[tFacCalisto] = "Calisto";
				arTxts[tFacEvilPlanet] = "Verdammter Planet";
				arTxts[tFacMetallicFence] = "Metallzaun";
				arTxts[tFacMetallicHoles] = "Gelochtes Metall";
				arTxts[tFacModernDevice] = "Modern Device";
				arTxts[tFacMetallicCrossed] = "Metallgitter";
				arTxts[tFacMetallicHexagonal] = "Hexagonales Metall";
				arTxts[tFacDiamond] = "Diamant";
				arTxts[tFacNothing] = "Nichts";
				arTxts[tFacStreak] = "Band";
				arTxts[tFacStreak2] = "Band 2";
				arTxts[tFacWideStreaks] = "Breites Band";
				arTxts[tFacFreeStreak] = "Freies Band";
				arTxts[tFacSpiralStreaks] = "Spiralband";
				arTxts[tFacCrystalBubbles] = "Glasblasen";
				arTxts[tFacTriangles20] = "20 Dreiecke";
				arTxts[tFacTriangles50] = "50 Dreiecke";
				arTxts[tFacTriangles100] = "100 Dreiecke";
				arTxts[tFacRandomCubes10] = "10 zufällige Würfel";
				arTxts[tFacRandomCubes20] = "20 zufällige Würfel";
				arTxts[tFacRandomCubes40] = "40 zufällige Würfel";
				arTxts[tFacSimsJewel] = "Sims Jewel";
				arTxts[tFacEuro] = "Euro";
				arTxts[tFacDollar] = "Dollar";
				arTxts[tFacYuanYen] = "Yuan-Yen";
				arTxts[tFacInvader] = "Eindringling";
				arTxts[tFacInvadesArmsUp] = "Eindringling Hände hoch";
				arTxts[tFacInvaderJelly] = "Eindringling Qualle";
				arTxts[tFacInvaderOctopus] = "Eindringling Krake";
				arTxts[tFacBallDragon1] = "Dragon Ball 1";
				arTxts[tFacBallDragon2] = "Dragon Ball 2";
				arTxts[tFacBallDragon3] = "Dragon Ball 3";
				arTxts[tFacBallDragon4] = "Dragon Ball 4";
				arTxts[tFacBallDragon5] = "Dragon Ball 5";
				arTxts[tFacBallDragon6] = "Dragon Ball 6";
				arTxts[tFacBallDragon7] = "Dragon Ball 7";
				arTxts[tFacBallDragon8] = "Dragon Ball ¡8!";
				arTxts[tFacBallDragon9] = "Dragon Ball ¡¡9!!";
				arTxts[tFacBallDragon10] = "Dragon Ball ¡¡¡10!!!";
				arTxts[tFacSnow] = "Schnee";
				arTxts[tFacSparks] = "Funken";
				arTxts[tFacStars] = "Sterne";
				arTxts[tFacSandStorm] = "Sandsturm";
				arTxts[tFacSphere] = "Kugel";
				arTxts[tFacSpikes] = "Stacheln";
				arTxts[tFacSpikes2] = "Stacheln 2";
				arTxts[tFacSpikes3] = "Stacheln 3";
				arTxts[tFacGolf] = "Golf";
				arTxts[tFacMeteor] = "Meteorit";
				arTxts[tFacDiamond2] = "Diamant 2";
				// Another name broken by hand with a hyphen and \n.
				arTxts[tFacDiamondRaw] = "Ungeschliff-\nener Diamant";
				arTxts[tFacDiamondPolish] = "Geschliffener Diamant";
				arTxts[tFacDiamondPolish2] = "Geschliffener Diamant 2";
				arTxts[tFacDodecahedre] = "Dodekaeder";
				arTxts[tFacDodecahedreSpikes] = "Dodekaeder mit Stacheln";
				arTxts[tFacStar] = "Stern";
				arTxts[tFacStar2] = "Stern 2";
				arTxts[tFacStar3] = "Stern 3";
				arTxts[tFacStarCut] = "Geschnitte-\nner Stern";
				arTxts[tFacFractal] = "Fraktal";
				arTxts[tFacFractal2] = "Fraktal 2";
				arTxts[tFacPenta] = "Penta";
				// An explicit \n after the hyphen, where the other cases put a space.
				arTxts[tFac12Protuberances] = "12 Protube-\nranzen";
				arTxts[tFacChop] = "Geschnitten";
				arTxts[tFacChopSide] = "Seitlich geschnitten";
				arTxts[tFacChopDouble] = "Doppelt geschnitten";
				arTxts[tFacTeapot] = "Teekanne";
				arTxts[tFacPacman] = "Pacman";
				arTxts[tFacSkull] = "Totenkopf";
				arTxts[tFacBasicDust] = "Standard";
				arTxts[tFacFire] = "Feuer";
				arTxts[tFacFire2] = "Feuer 2";
				// A hand break inside the word, with a hyphen before the \n.
				arTxts[tFacPollution] = "Verschmutz-\nung";
				arTxts[tFacRingsGreen] = "Grüne Ringe";
				arTxts[tFacLaserDonuts] = "Laser Donuts";
				arTxts[tFacSoapBubbles] = "Seifenblasen";
				arTxts[tFacBasicTrail] = "Standard";
				arTxts[tFacSides] = "Seite";
				arTxts[tFacAccordion] = "Akkordeon";
				arTxts[tFacGhost] = "Geist";
				arTxts[tFacSword] = "Schwert";
				arTxts[tFacGas] = "Gas";
				arTxts[tFacFireBall] = "Feuerball";
				arTxts[tFacHalley] = "Halley";
				arTxts[tFacLanternGreen] = "Grüne Laterne";
				arTxts[tFacPurpleLaser] = "Purpurroter Laser";
				arTxts[tFacRainbow] = "Regenbogen";
				arTxts[tFacMangaActionLines] = "Manga Action-Linien";
				arTxts[tFacTron] = "Tron";
				arTxts[tFacEvilTron] = "Böser Tron";
				arTxts[tFacRastafari] = "Rastafari";
				arTxts[tFacFourStripes] = "Vier Streifen";
				// tLoading and tProcessing keep their English words in this case.
				arTxts[tLoading] = "Loading";
				arTxts[tLoadingFirstTime] = "Das erste Mal kann es etwas länger dauern. Es wird\neine Menge Magie geladen: Materialien, Welten, Musik, Sound...\nDanke für dein Verständnis! :)";
				arTxts[tProcessing] = "Processing";
				arTxts[tRemoveAdsGame] = "Anzeigen\nentfernen!";
				arTxts[tFasesChooseWay] = "Wähle deinen Weg";
				arTxts[tFacebookLike] = "Fan auf\nFacebook";
				arTxts[tRate5Stars2] = "Gib' der App ein 5-Sterne Rating";
				arTxts[tQuitAndRestartErrorBuy] = "Spiel' weiter, wir informieren dich sobald der Einkauf abgeschlossen ist. Das kann einige Minuten dauern. Sollte es nicht funktionieren, bitte starte das Spiel neu.";
				arTxts[tQuit] = "Beenden";
				arTxts[tLater] = "Später";
				arTxts[tPurchaseConfirmation] = "Der Einkauf ist abgeschlossen.\nVielen Dank!";
				arTxts[tCreditsSocialMirror] = "Medien&Kommunikation:";
				// {0} slot kept inside parentheses.
				arTxts[tCreditsTranslator] = "Übersetzung ({0}):";
				arTxts[tCreditsMusic] = "Musik:";
				arTxts[tCreditsCollaboration] = "Mit der Unterstützung von:";
				arTxts[tAdPlayMarbles] = "Murmeln spielen!";
				arTxts[tAdNewWayPlayMarbles] = "Die neue Art mit Murmeln zu spielen!";
				arTxts[tAchievement] = "Erreichung";
				arTxts[tAchievements] = "Errungenschaften";
				arTxts[tNewAchievement] = "Neue Errungenschaft!";
				arTxts[tStatBooster] = "Boosters";
				arTxts[tAll] = "Alle";
				arTxts[tCompleted] = "VOLLENDET";
				arTxts[tLevelUnlocked] = "Level {0} freigeschaltet!";
				// {0} stays inside single quotes.
				arTxts[tLevelUnlockedDescription] = "Jetzt können Sie spielen die Level '{0}'";
				arTxts[tStatMushrooms]= "Pilze";
				arTxts[tStatSecondChanceClicks]= "Zweite Chance Klicks";
				arTxts[tStatSecondChanceFound]= "Zweite Chance Gefunden";
				arTxts[tRestorePurchases] = "Wiederherstellung Käufe";
			// End of the German body and of the switch. Ids this case leaves unassigned read as
			// null through Get.
			break;

		}
	}
	//==============================================================================
}
