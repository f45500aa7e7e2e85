/*
 * Keeps the static catalogue of levels and backdrop themes, and draws the paged level-selection
 * grid on the menu. Init builds the theme and level tables once, loads each level's saved progress
 * and sums the canicas; on every call it also rebuilds the grid and slide, which Draw, Updatee and
 * FlagActiu need. The current level is held both as a string key and as an integer position, and
 * each property setter updates the other and the current theme. Most queries look up the current
 * key and forward to that Fase, storing it in the shared static f, which later calls such as
 * GetNumCanicasFase read back.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Fases {

    /// <summary>
    /// When true, GetFlagPlus returns false for every level, whatever the level's own flag says.
    /// </summary>
    static bool flagPlusTest = false;

    /// <summary>
    /// Gates FaseLoad so that only one level load can start; FaseLoad clears it directly, and the
    /// FlagActiu property also passes the value on to the slide.
    /// </summary>
    static bool flagActiu = true;
    /// <summary>
    /// Makes the level table, the saved-progress load and the texture loads in Init run once per
    /// process. Later Init calls only rebuild the grid and slide.
    /// </summary>
    static bool flagInit = false;
    /// <summary>
    /// Stays null in scenes that have no object named MenuController, because Init only logs that
    /// failure.
    /// </summary>
    static MenuController menuController;

    /// <summary>
    /// Only set and read through SetEstatMenuOnStart and GetEstatMenuOnStart; nothing in this class
    /// acts on it.
    /// </summary>
    static uint estatMenuOnStart = 0;
    /// <summary>
    /// What the menu opens on when the game goes back to it: the level grid, or the intro.
    /// </summary>
    public const uint C_SWITCH_FASE = 1;
    public const uint C_SWITCH_FASE_ST = 0;

    /// <summary>
    /// An integer position in the enumeration order of arFases, not a key. It is read by
    /// CheckAlertsUnlock and isNextFasePosible.
    /// </summary>
    static int idFase = 1;
    static int idFaseFoliShow = 0;
    /// <summary>
    /// Matches idFase = 1, since wake_up is the second entry that Init adds, after straight_on at
    /// position 0.
    /// </summary>
    static string idStrFase = "wake_up";

    /// <summary>
    /// Reset to empty at the start of every isNextFasePosible call. It is set to a reason code only
    /// when the next level exists but is locked, so it stays empty past the last level.
    /// </summary>
    public static string whyTriedToEnterNextFaseUnlocked = string.Empty;

    /// <summary>
    /// Keys are the scene-style names that Init adds. Dictionary.Add throws on a duplicate key,
    /// which is one reason the table is only built under the flagInit guard.
    /// </summary>
    static Dictionary<string, Fase> arFases;
    /// <summary>
    /// Shared scratch reference that many methods overwrite. GetNumCanicasFase returns data from
    /// whatever level the last of those calls left here, so callers must set it first, for example
    /// through isNumCanicasImproved.
    /// </summary>
    static Fase f;

    //Decoracions
    const string idDecoDefault = "Green";
    /// <summary>
    /// Name of the current theme, a key into arDeco. It starts as C_DECO_DEFAULT in Init and
    /// follows the level whenever IdStrFase or IdFase is set.
    /// </summary>
    public static string idDeco;
    private const string C_DECO_DEFAULT = "Default";
    private const string C_DECO_DIA = "Dia";
    /// <summary>
    /// Public and built only when null, so the theme table survives repeated Init calls. GetDeco
    /// throws if idDeco is not one of its keys.
    /// </summary>
    public static Dictionary<string, Decoracio> arDeco;
    private const string C_DECO_GREEN = "Green";
    private const string C_DECO_CITY = "City";
    private const string C_DECO_DESERT = "Desert";
    private const string C_DECO_JUNGLE = "Jungle";
    private const string C_DECO_EGIPTE = "Egipte";
    private const string C_DECO_FISH = "Fish";
    private const string C_DECO_SCHOOL = "School";
    private const string C_DECO_STAR = "Star";

    //txFaseNow
    static Texture2D txFaseNow;
    /// <summary>
    /// Icon drawn beside the canica total in Draw.
    /// </summary>
    static Texture2D canicaPle;

    //Var aux
    static int i;
    /// <summary>
    /// Counts how many levels share the current theme in AchDecoPerfect and AchDecoGua.
    /// </summary>
    static int iHelp;
    static float fHelp, fHelp2;
    /// <summary>
    /// Reused cell rectangle; Draw overwrites only x and y on each cell, so width and height must
    /// already hold the grid cell size.
    /// </summary>
    static Rect rHelp = new Rect(0,0,Shared.gridCellW, Shared.gridCellH);
    static Rect rHelp2;

    static GridGroup grid;
    static Slide sli;

    static Dictionary<string, int> aw;
    static Dictionary<string, int> ax;

    /// <summary>
    /// Safe to call more than once. Each call looks up the menu controller again and rebuilds the
    /// grid and slide, so it has to run before Draw, Updatee, FlagActiu or FaseLoad.
    /// </summary>
    public static void Init()
    {
        try
        {
            // GameObject.Find returns null when the object is missing, and GetComponent on that
            // null throws. The catch below turns that into a log line, leaving menuController
            // null.
            menuController = GameObject.Find("MenuController").GetComponent<MenuController>();
        }
        catch (System.Exception e)
        {
            Shared.Log("NO HI HA CONTROLADOR DE MENU PQ ES UNA FASE: " + e.ToString());
        }

        if (!flagInit)
        {
            flagInit = true;


            if(arDeco == null)
            {
                // Picks the Default theme until a level is chosen; the IdStrFase and IdFase
                // setters replace it.
                idDeco = C_DECO_DEFAULT;
                arDeco = new Dictionary<string, Decoracio>();
                float t = 0.5f;
                arDeco.Add(C_DECO_DEFAULT, new Decoracio(C_DECO_DEFAULT, C_DECO_DEFAULT, "skyDia", t, t, t, 186, 255, 0));
                arDeco.Add(C_DECO_DIA, new Decoracio(C_DECO_DIA, C_DECO_DIA, "skyDia", t, t, t, 255, 61, 168));
                arDeco.Add(C_DECO_GREEN, new Decoracio(C_DECO_GREEN, C_DECO_GREEN, "skyGreen", t, t, t, 0, 255, 104));
                arDeco.Add(C_DECO_CITY, new Decoracio(C_DECO_CITY, C_DECO_CITY, "skyCity", t, t, t, 255, 61, 168));
                arDeco.Add(C_DECO_DESERT, new Decoracio(C_DECO_DESERT, C_DECO_DESERT, "skyDesert", t, t, t, 0, 255, 142));
                arDeco.Add(C_DECO_JUNGLE, new Decoracio(C_DECO_JUNGLE, C_DECO_JUNGLE, "skyJungle", t, t, t, 255, 61, 168));
                arDeco.Add(C_DECO_EGIPTE, new Decoracio(C_DECO_EGIPTE, C_DECO_EGIPTE, "skyEgipte", t, t, t, 0, 255, 142));
                arDeco.Add(C_DECO_FISH, new Decoracio(C_DECO_FISH, C_DECO_FISH, "skyFish", t, t, t, 255, 61, 168));
                arDeco.Add(C_DECO_SCHOOL, new Decoracio(C_DECO_SCHOOL, C_DECO_SCHOOL, "skySchool", t, t, t, 255, 61, 168));
                arDeco.Add(C_DECO_STAR, new Decoracio(C_DECO_STAR, C_DECO_STAR, "skyStar", t, t, t, 65, 255, 255));
            }


            //Iniciazacio Fases

            arFases = new Dictionary<string, Fase>();
            // Each entry gives the level's theme key first. Themes must be keys of arDeco, because
            // the property setters and GetDeco look them up there. Insertion order here sets the
            // integer position that IdFase, CheckAlertsUnlock, Draw and isNextFasePosible use
            // through ElementAt.
            arFases.Add("straight_on", new Fase(C_DECO_DIA, 1, 3, "straight_on", "Straight On", Lang.tFasesGoal, "fase001Goal"));
            arFases.Add("wake_up", new Fase(C_DECO_DIA, 1, 3, "wake_up", "Wake Up", Lang.tFasesPower, "fase002Power"));
            arFases.Add("avoid", new Fase(C_DECO_DIA, 1, 3, "avoid", "Avoid", Lang.tFasesWalls, "fase003Walls"));
            arFases.Add("corner", new Fase(C_DECO_DIA, 1, 3, "corner", "Corner", Lang.tFasesCameraTurn, "fase004Camera"));
            arFases.Add("soft_curves", new Fase(C_DECO_DIA, 2, 5, "soft_curves", "Soft Curves", Lang.tFasesSlide, "fase005Slide"));
            arFases.Add("bump", new Fase(C_DECO_DIA, 1, 3, "bump", "Bump", Lang.tFasesZoom, "fase006Zoom"));
            arFases.Add("double_bounce", new Fase(C_DECO_DIA, 1, 3, "double_bounce", "Double Bounce", Lang.tFasesLessShots, "plusCaniCoins"));
            arFases.Add("hop", new Fase(C_DECO_GREEN, 1, 3, "hop", "Hop", Lang.tFasesJump, "fase008Jump"));
            arFases.Add("loop", new Fase(C_DECO_DIA, 1, 3, "loop", "Loop", Lang.tFasesRollZoom, "fase009Camera"));
            arFases.Add("precipitate", new Fase(C_DECO_GREEN, 2, 4, "precipitate", "Precipitate", Lang.tFasesStrength, "fase002Power"));
            arFases.Add("which_side", new Fase(C_DECO_DIA, 1, 3, "which_side", "Which side?"));
            arFases.Add("mud", new Fase(C_DECO_GREEN, 1, 3, "mud", "Mud", Lang.tFasesMud, "fase012Mud"));
            arFases.Add("newbie", new Fase(C_DECO_DIA, 2, 4, "newbie", "Newbie", Lang.tFasesCancel, "fase013Cancel"));
            arFases.Add("fire", new Fase(C_DECO_GREEN, 1, 3, "fire", "Fire", Lang.tFasesOuch));
            arFases.Add("straight_curves", new Fase(C_DECO_GREEN, 5, 9, "straight_curves", "Straight Curves", Lang.tFasesFactory, "CaniquesDecoracionsGrid"));
            arFases.Add("crispy_loop", new Fase(C_DECO_GREEN, 3, 6, "crispy_loop", "Crispy Loop", Lang.tFasesSaveShots, "fase003Walls"));
            arFases.Add("bolet", new Fase(C_DECO_GREEN, 1, 3, "bolet", "Bolet", Lang.tFasesTryMushrooms));
            arFases.Add("scorch", new Fase(C_DECO_GREEN, 4, 7, "scorch", "Scorch"));
            arFases.Add("seto", new Fase(C_DECO_GREEN, 1, 3, "seto", "Seto", Lang.tFasesBounce));
            arFases.Add("square_rebound", new Fase(C_DECO_CITY, 4, 6, "square_rebound", "Square Rebound"));
            arFases.Add("stomach", new Fase(C_DECO_GREEN, 2, 5, "stomach", "Stomach", Lang.tFasesFactory2, "CaniquesDecoracionsGrid"));
            arFases.Add("psicodelia", new Fase(C_DECO_GREEN, 2, 4, "psicodelia", "Psicodelia", Lang.tFasesSeldomLuck));
            arFases.Add("tallarine", new Fase(C_DECO_CITY, 1, 3, "tallarine", "Tagliatelle", Lang.tFasesBoosters, "interruptorPropulsor"));
            arFases.Add("throw_up", new Fase(C_DECO_CITY, 1, 3, "throw_up", "Throw Up", Lang.tFasesAngle, "fase024Angle",true));
            arFases.Add("firesnake", new Fase(C_DECO_CITY, 2, 5, "firesnake", "Firesnake"));
            arFases.Add("ghost_tail", new Fase(C_DECO_CITY, 7, 10, "ghost_tail", "Ghost Tail", Lang.tFasesSecondChance, "segonaOportunitat"));
            arFases.Add("ray", new Fase(C_DECO_CITY, 1, 2, "ray", "Ray", Lang.tFasesElectricRays, "interruptorBolt"));
            arFases.Add("compact", new Fase(C_DECO_CITY, 2, 4, "compact", "Compact", Lang.tFasesLittleSteps));
            arFases.Add("run_jump", new Fase(C_DECO_CITY, 8, 13, "run_jump", "Run Jump", Lang.tFasesSecondChance2, "segonaOportunitat"));
            arFases.Add("light_beams", new Fase(C_DECO_DESERT, 1, 3, "light_beams", "Light Beams"));
            arFases.Add("drilled_lash", new Fase(C_DECO_CITY, 5, 8, "drilled_lash", "Drilled Lash"));
            arFases.Add("medallion", new Fase(C_DECO_DESERT, 2, 4, "medallion", "Medallion"));
            arFases.Add("parking", new Fase(C_DECO_CITY, 3, 7, "parking", "Parking"));
            arFases.Add("first_teleport", new Fase(C_DECO_DESERT, 1, 3, "first_teleport", "First Teleport", Lang.tFasesTeleport, "interruptorTeletransport"));
            arFases.Add("teleport_plus", new Fase(C_DECO_DESERT, 2, 5, "teleport_plus", "Teleport Plus", Lang.tFasesTeleport2, "interruptorTeletransport"));
            arFases.Add("fall_down_down", new Fase(C_DECO_DESERT, 2, 5, "fall_down_down", "Fall Down Down"));
            arFases.Add("paths", new Fase(C_DECO_DESERT, 3, 7, "paths", "Paths", Lang.tFasesChooseWay));
            arFases.Add("off", new Fase(C_DECO_DESERT, 3, 6, "off", "Off", Lang.tFasesButton, "interruptorBoto"));
            arFases.Add("walk_return", new Fase(C_DECO_DESERT, 7, 11, "walk_return", "Walk & Return", Lang.tFasesGates, "interruptorPortal"));
            arFases.Add("threephasic", new Fase(C_DECO_DESERT, 2, 5, "threecube", "Three Phasic", Lang.tFasesGates2, "interruptorPortal"));
            arFases.Add("round_round", new Fase(C_DECO_JUNGLE, 6, 9, "round_round", "Round Round"));
            arFases.Add("one_shot_arena", new Fase(C_DECO_JUNGLE, 1, 4, "one_shot_arena", "One Shot Arena",156));
            arFases.Add("rise_fall", new Fase(C_DECO_JUNGLE, 5, 9, "rise_fall", "Rise & Fall"));
            arFases.Add("around", new Fase(C_DECO_DESERT, 6, 10, "around", "Around"));
            arFases.Add("first_pipe", new Fase(C_DECO_JUNGLE, 2, 4, "first_pipe", "First Pipe", Lang.tFasesPipe));
            arFases.Add("hombre_bala", new Fase(C_DECO_JUNGLE, 4, 8, "hombre_bala", "Hombre Bala", Lang.tFasesTooHardHitRoof));
            arFases.Add("tubular", new Fase(C_DECO_JUNGLE, 1, 3, "tubular", "Tubular", Lang.tFasesPipeWalls));
            arFases.Add("collapse", new Fase(C_DECO_JUNGLE, 4, 7, "collapse", "Collapse", Lang.tFasesPipeSkaters));
            arFases.Add("curse_fire", new Fase(C_DECO_JUNGLE, 11, 15, "curse_fire", "Curse Of Fire"));
            arFases.Add("pipe_hole_in_one", new Fase(C_DECO_JUNGLE, 1, 3, "pipe_hole_in_one", "Pipe Hole In One"));
            arFases.Add("pinball", new Fase(C_DECO_EGIPTE, 5, 10, "pinball", "Pinball"));
            arFases.Add("brave_heart", new Fase(C_DECO_JUNGLE, 2, 5, "brave_heart", "Brave Rat Heart", Lang.tFasesCrate, "crate"));
            arFases.Add("threecubic", new Fase(C_DECO_EGIPTE, 5, 11, "threecubic", "Threecubic"));
            arFases.Add("fronton", new Fase(C_DECO_EGIPTE, 5, 10, "fronton", "Fronton"));
            arFases.Add("flying_visit", new Fase(C_DECO_JUNGLE, 4, 7, "flying_visit", "Flying Visit"));
            arFases.Add("cross", new Fase(C_DECO_EGIPTE, 2, 5, "cross", "Cross", Lang.tFasesCountdown, "clock"));
            arFases.Add("fall_time", new Fase(C_DECO_EGIPTE, 7, 11, "fall_time", "Fall Time"));
            arFases.Add("pin_pon", new Fase(C_DECO_EGIPTE, 8, 12, "pin_pon", "Pin Pon"));
            arFases.Add("push_off", new Fase(C_DECO_EGIPTE, 4, 7, "push_off", "Push Off", Lang.tFasesGravitationalFields, "interruptorCamp"));
            arFases.Add("hoax_dot", new Fase(C_DECO_EGIPTE, 10, 15, "hoax_dot", "Hoax Dot", Lang.tFasesAngle2, "fase024Angle", true));
            arFases.Add("attraction", new Fase(C_DECO_EGIPTE, 1, 3, "attraction", "Attraction", Lang.tFasesGravitationalFields2));
            arFases.Add("base_cub", new Fase(C_DECO_EGIPTE, 7, 11, "base_cub", "Base Cube"));
            arFases.Add("wicked_street", new Fase(C_DECO_EGIPTE, 10, 14, "wicked_street", "Wicked Street"));
            arFases.Add("diana", new Fase(C_DECO_EGIPTE, 5, 9, "diana", "Diana", Lang.tFasesRememberPower));
            arFases.Add("electric_field", new Fase(C_DECO_FISH, 5, 9, "electric_field", "Electric Field"));
            arFases.Add("mountain_green", new Fase(C_DECO_EGIPTE, 11, 16, "mountain_green", "Mountain", Lang.tFasesFactory, "CaniquesDecoracionsGrid"));
            arFases.Add("restriction_relief", new Fase(C_DECO_EGIPTE, 5, 10, "restriction_relief", "Restriction & Relief"));
            arFases.Add("pipe_rails", new Fase(C_DECO_FISH, 6, 10, "pipe_rails", "Pipe Rails"));
            arFases.Add("donut", new Fase(C_DECO_FISH, 2, 5, "donut", "Donut", Lang.tFasesLookWiderPerspective));
            arFases.Add("pedal", new Fase(C_DECO_EGIPTE, 5, 9, "pedal", "Pedal"));
            arFases.Add("towards_mushrooms", new Fase(C_DECO_EGIPTE, 7, 12, "towards_mushrooms", "Towards Mushrooms"));
            arFases.Add("chakras", new Fase(C_DECO_FISH, 11, 18, "chakras", "Chakras"));
            arFases.Add("few_walls", new Fase(C_DECO_FISH, 4, 7, "few_walls", "Few Walls"));
            arFases.Add("curl_race", new Fase(C_DECO_FISH, 11, 16, "curl_race", "Curl Race"));
            arFases.Add("transport", new Fase(C_DECO_FISH, 7, 11, "transport", "Transport", Lang.tFasesCrate2, "crate"));
            arFases.Add("ramp_crates", new Fase(C_DECO_FISH, 7, 11, "ramp_crates", "Ramp Crates"));
            arFases.Add("pyramid", new Fase(C_DECO_EGIPTE, 17, 25, "pyramid", "Pyramid", Lang.tFasesEgypt));
            arFases.Add("screw_way", new Fase(C_DECO_FISH, 9, 13, "screw_way", "Screw Way"));
            arFases.Add("panel_buttons", new Fase(C_DECO_EGIPTE, 7, 13, "panel_buttons", "Panel Buttons"));
            arFases.Add("intricacies", new Fase(C_DECO_FISH, 7, 13, "intricacies", "Intricacies"));
            arFases.Add("future_hazard", new Fase(C_DECO_FISH, 7, 12, "future_hazard", "Future Hazard"));
            arFases.Add("on_tip_toes", new Fase(C_DECO_FISH, 6, 10, "on_tip_toes", "On Tip Toes"));
            arFases.Add("tobogan", new Fase(C_DECO_SCHOOL, 7, 11, "tobogan", "Tobogan"));
            arFases.Add("slot_machine", new Fase(C_DECO_FISH, 4, 8, "slot_machine", "Slot Machine"));
            arFases.Add("futbol", new Fase(C_DECO_SCHOOL, 4, 8, "futbol", "Futbol"));
            arFases.Add("sawmill", new Fase(C_DECO_FISH, 5, 9, "sawmill", "Sawmill"));
            arFases.Add("inclination", new Fase(C_DECO_SCHOOL, 7, 12, "inclinatinon", "Inclination"));
            arFases.Add("renal", new Fase(C_DECO_SCHOOL, 9, 13, "renal", "Renal"));
            arFases.Add("winding_road", new Fase(C_DECO_SCHOOL, 6, 9, "winding_road", "Winding Road", Lang.tFasesFactory, "CaniquesDecoracionsGrid"));
            arFases.Add("arena_attraction", new Fase(C_DECO_SCHOOL, 6, 10, "arena_attraction", "Arena Attraction"));
            arFases.Add("punch", new Fase(C_DECO_STAR, 6, 11, "punch", "Punch"));
            arFases.Add("musical_scale", new Fase(C_DECO_SCHOOL, 7, 12, "musical_scale", "Musical Scale", null, true));
            arFases.Add("swing_bridge", new Fase(C_DECO_SCHOOL, 10, 15, "swing_bridge", "Swing Bridge"));
            arFases.Add("mayan_temple", new Fase(C_DECO_STAR, 15, 23, "mayan_temple", "Mayan Temple"));
            arFases.Add("glasses", new Fase(C_DECO_SCHOOL, 8, 13, "glasses", "Glasses"));
            arFases.Add("one_teleport_four_buttons", new Fase(C_DECO_STAR, 18, 28, "one_teleport_four_buttons", "One Teleport & 4 Buttons"));
            arFases.Add("three_floors", new Fase(C_DECO_STAR, 19, 27, "three_floors", "Three Floors"));
            arFases.Add("electric_jump", new Fase(C_DECO_STAR, 11, 17, "electric_jump", "Electric Jump", null, true));
            arFases.Add("dragon", new Fase(C_DECO_STAR, 7, 12, "dragon", "Dragon"));
            arFases.Add("jumping_scalds", new Fase(C_DECO_STAR, 9, 15, "jumping_scalds", "Jumping Scalds"));
            arFases.Add("portals", new Fase(C_DECO_STAR, 26, 36, "portals", "Portals"));
            arFases.Add("color_forms", new Fase(C_DECO_STAR, 8, 16, "color_forms", "Color Forms", Lang.tFasesBrave, "Textures/Gui/icoCanicaSimple"));




            // Copies the grid cell size again, so rHelp uses Shared's values as they stand now
            // rather than when the static field was initialised.
            rHelp.width = Shared.gridCellW;
            rHelp.height = Shared.gridCellH;

            // Restores the highlighted level position saved under idFaseInit by SetIdFaseFoliShow.
            idFaseFoliShow = Shared.GetInt("idFaseInit");

            foreach (Fase f in arFases.Values)
            {
                // Each level loads its own saved state before CalcTotalCanicas, so the total below
                // reflects saved progress.
                f.InitPlayerPrefs();
            }

            CalcTotalCanicas();

            // When Init runs inside a level scene whose name is a key here, that level becomes
            // current, which also sets idFase and the theme. Unknown scene names leave the
            // defaults in place.
            if (Application.loadedLevelName != "menu" && arFases.ContainsKey(Application.loadedLevelName))
                IdStrFase = Application.loadedLevelName;

            txFaseNow = Resources.Load("Textures/Gui/txFaseNow") as Texture2D;
            canicaPle = Resources.Load("Textures/canicaPle") as Texture2D;
        }

        // Built from the current level count and Shared's layout values, so the grid always has
        // one cell per entry in arFases.
        grid = new GridGroup(true, arFases.Count, Shared.gridLevelCols, Shared.gridLevelRows, Shared.gridCellW, Shared.gridCellH);
        // The slide rectangle is centred horizontally: its x is half the screen width minus half a
        // page width. It has one page per grid page and adds gridMargin below the page height.
        sli = new Slide(true, grid.GetNumFolis(), new Rect(Shared.screenWhalf - Shared.gridLevelFoliW * 0.5f, Shared.gridLevelMarginTop, grid.GetFoliW(), grid.GetFoliH() + Shared.gridMargin));
        // Starts the slide on the page the grid maps the highlighted level to.
        sli.IdFoliShow = grid.GetIdFoli(idFaseFoliShow);

    }

    /// <summary>
    /// Setting a key not in arFases throws KeyNotFoundException. A valid key also updates idFase
    /// from that level and the current theme.
    /// </summary>
    public static string IdStrFase
    {
        set
        {
            idStrFase = value;
            idFase = arFases[idStrFase].id;
            IdDeco = arFases[idStrFase].GetIdDeco();
        }

        get
        {
            return idStrFase;
        }
    }

    /// <summary>
    /// Takes a position rather than a key. ElementAt walks the dictionary's enumeration to find the
    /// key, so a position at or beyond Count throws ArgumentOutOfRangeException.
    /// </summary>
    public static int IdFase
    {
        set
        {
            idFase = value;
            idStrFase = arFases.ElementAt(idFase).Key;
            IdDeco = arFases[idStrFase].GetIdDeco();
        }

        get
        {
            return idFase;
        }
    }

    /// <summary>
    /// Returns the current theme; this throws if idDeco is not a key of arDeco.
    /// </summary>
    public static Decoracio GetDeco()
    {
        return arDeco[idDeco];
    }
    public static Decoracio GetDeco(string _id)
    {
        return arDeco[_id];
    }

    /// <summary>
    /// Setting this changes only the theme name, not the level, and nothing checks it against
    /// arDeco.
    /// </summary>
    public static string IdDeco
    {
        get
        {
            return idDeco;
        }

        set
        {
            idDeco = value;
        }
    }

    public static void CheckAlertsUnlock()
    {
        // The upper bound is five levels past the current one, clamped to the last index. With 100
        // levels and idFase 97, idFase + 5 is 102, which clamps to 99; that equals Count - 1, so
        // cAchAllLevelsUnlocked fires.
        int idFaseFi = Mathf.Clamp(idFase + 5, 1, arFases.Count - 1);
        if (idFaseFi >= arFases.Count - 1)
            Achs.Achieve(Achs.cAchAllLevelsUnlocked);

        // The loop shows unlock alerts for positions idFase up to idFaseFi - 1, so at most five levels.
        // Near the end it covers fewer, and it covers none when idFase is at or past idFaseFi.
        for (i = idFase; i < idFaseFi; i++)
        {
            f = arFases.ElementAt(i).Value;
            f.ShowAlertUnlock();
        }
    }

    /// <summary>
    /// Sets the unlock-alert flag on every level, for example after an unlock-all purchase;
    /// CheckAlertsUnlock then shows alerts for a window of levels.
    /// </summary>
    public static void SetAlertsUnlockTrue()
    {
        foreach (Fase f in arFases.Values)
        {
            f.SetAlertUnlockTrue();
        }
    }

    /// <summary>
    /// Needs Init to have run, because it uses sli, grid and the textures loaded there. It only
    /// works inside OnGUI, since every call goes through the GUI class.
    /// </summary>
    public static void Draw()
    {
        //Draw totals Caniques
        fHelp = Shared.screenW - Shared.botWHalf - 10;
        fHelp2 = Shared.screenH - Shared.botH - 10;
        GUI.Label(new Rect(fHelp, fHelp2, Shared.botWHalf, Shared.botH), Fase.GetCanicasTotals().ToString(), "botoMenuPetit");
        // The icon sits 16 pixels left of the label and 4 pixels above it, as a square sized to
        // the button height.
        GUI.DrawTexture(new Rect(fHelp - 16, fHelp2 - 4, Shared.botH, Shared.botH), canicaPle);
        // Moves left by the 320-pixel caption width plus a 26-pixel gap and up 30 pixels, so the
        // caption ends just left of the counter.
        fHelp = fHelp - 320 - 26;
        fHelp2 -= 30;
        // The caption is drawn twice: first in black, 3 pixels up and left, as a shadow, then in
        // white on top. GUI.color is global state, so it must be set back to white before anything
        // else is drawn.
        GUI.color = Color.black;
        GUI.Label(new Rect(fHelp - 3, fHelp2 - 3, 320, Shared.botSocial), Lang.Get(Lang.tCaniCoinsAchievedPlayingLevels), "arialWhiteRightBottom");
        GUI.color = Color.white;
        GUI.Label(new Rect(fHelp, fHelp2, 320, Shared.botSocial), Lang.Get(Lang.tCaniCoinsAchievedPlayingLevels), "arialWhiteRightBottom");

        //Draw Levels
        sli.DrawButtons();
        // The two nested groups make cell coordinates relative to the current page, so the cell
        // positions from grid need no offset. Each BeginGroup must be matched by the two EndGroup
        // calls below.
        GUI.BeginGroup(sli.rect);
        GUI.BeginGroup(sli.GetRectFoli());
        i = 0;
        i = grid.CellToDrawFirst(sli);
        // Visits only the cells that grid reports for the slide's current position; the end value
        // is exclusive.
        while (i < grid.CellToDrawLast(sli))
        {
            f = arFases.ElementAt(i).Value;
            rHelp.x = grid.GetCellPosX(i);
            rHelp.y = grid.GetCellPosY(i);

            // Skips cells that lie outside the visible bounds, for example cells still moving into
            // view during a slide.
            if (sli.IsInsideBounds(rHelp))
            {
                f.Draw(rHelp, sli.GetFlagAllowInteraction());

                if (i == idFaseFoliShow)
                {
                    // Rect is a struct, so this is a copy and rHelp stays unchanged. The frame
                    // grows by 2 pixels on each side, so a 100x80 cell at (10,20) becomes
                    // (8,18,104,84).
                    rHelp2 = rHelp;
                    rHelp2.x -= 2;
                    rHelp2.y -= 2;
                    rHelp2.width += 4;
                    rHelp2.height += 4;
                    GUI.DrawTexture(rHelp2, txFaseNow);
                }
            }

            i++;
        }
        GUI.EndGroup();
        GUI.EndGroup();
        sli.DrawFletxa();

    }

    /// <summary>
    /// Keeps the slide centred horizontally at the given vertical position; call it every frame
    /// while the grid is shown.
    /// </summary>
    public static void Updatee(float posY)
    {

        sli.Updatee(Shared.screenWhalf - grid.GetFoliW() * 0.5f, posY);
      
    }


    /// <summary>
    /// The level must be marked before AchDecoGua runs, since that check reads the flag of every
    /// level in the current theme, including this one.
    /// </summary>
    public static void SetGua()
    {
        Stats.AddGua();
        arFases[idStrFase].SetGua();
        AchDecoGua();
    }

    /// <summary>
    /// Each level resets its own state, and then the total is recomputed so the counter in Draw
    /// matches.
    /// </summary>
    public static void ResetGame()
    {
        foreach(Fase f in arFases.Values)
        {
            f.Reset();
        }

        Fases.CalcTotalCanicas();
    }

    public static bool FlagActiu
    {
        get
        {
            return flagActiu;
        }
        // Also passes the value on to the slide, so sli must already exist; FaseLoad writes the
        // field instead and leaves the slide unchanged.
        set
        {
            flagActiu = value;
            sli.FlagActiu = value;
        }
    }

    public static void SetEstatMenuOnStart(uint _estat)
    {
        estatMenuOnStart = _estat;
    }

    /// <summary>
    /// Persists the highlighted position under the same key that Init reads back on the next start.
    /// </summary>
    public static void SetIdFaseFoliShow(int _id)
    {
        idFaseFoliShow = _id;
        Shared.SetInt("idFaseInit", idFaseFoliShow);
    }

    public static uint GetEstatMenuOnStart()
    {
        return estatMenuOnStart;
    }

    public static bool GetFlagAngleAccepted()
    {
        return arFases[IdStrFase].GetFlagAngleAccepted();
    }


    public static bool GetFlagPlus()
    {
        if (flagPlusTest)
            return false;
        else
            return arFases[IdStrFase].GetFlagPlus();
    }

    public static void SetFlagPlus()
    {
        arFases[IdStrFase].SetFlagPlus();
    }


    /// <summary>
    /// Ignored unless loading is active and the slide allows interaction. It then selects the level
    /// by position, saves it as the highlighted one and clears flagActiu, so further clicks do
    /// nothing until something sets it again. menuController must not be null here.
    /// </summary>
    public static void FaseLoad(int id)
    {
        if (flagActiu && sli.GetFlagAllowInteraction())
        {
            IdFase = id;
            SetIdFaseFoliShow(IdFase);
            flagActiu = false;
            menuController.FasePreLoad();
        }
    }

    public static string GetFaseIdDeco()
    {
        return arFases[IdStrFase].GetIdDeco();
    }

    public static string GetFaseName()
    {
        return arFases[IdStrFase].GetFullName();
    }

    public static string GetFaseName2()
    {
        return arFases[IdStrFase].GetFullName2();
    }

    /// <summary>
    /// A success moves the current level forward as a side effect; a failure leaves it unchanged.
    /// The free-version lock is checked before the unlock-all purchase, so the purchase does not
    /// override it. If idFase is the last position, id equals Count and the method returns false
    /// with an empty reason.
    /// </summary>
    public static bool isNextFasePosible()
    {
        int id = idFase + 1;

        whyTriedToEnterNextFaseUnlocked = string.Empty;

        if (id >= arFases.Count)
            return false;

        f = arFases.ElementAt(id).Value;

        if (f.isLockedByFree())
        {
            whyTriedToEnterNextFaseUnlocked = "bloquejada_per_la_free";
            return false;
        }            
        else if (Shared.FlagUnlockAllLevelsBought == Shared.TRUE || f.isUnlocked())
        {
            IdFase = id;
            return true;
        }
        else
        {
            whyTriedToEnterNextFaseUnlocked = "bloquejada_per_no_tenir_prous_caniques";
            return false;
        }
    }


    /// <summary>
    /// Records the result for the current level, then recomputes the total from every level, so the
    /// counter in Draw updates at once.
    /// </summary>
    public static void SetLevelCanicasAchieved(int shots)
    {
        f = arFases[IdStrFase];
        f.SetCanicasAchieved(shots);
        CalcTotalCanicas();
    }

    /// <summary>
    /// Compares what this number of shots would earn with what is already stored. For the same
    /// level, the result is true only when it is strictly better.
    /// </summary>
    public static bool isNumCanicasImproved(int shots)
    {
        f = arFases[IdStrFase];
        if (f.NumCanicas(shots) > f.GetCanicasAchieved())
            return true;
        else
            return false;
    }

    public static int GetNumCanicasFase()
    {
        return f.GetCanicasAchieved();
    }

  
    //LLENGUA

     public static string GetMissatgeInit()
    {
        return GetMissatgeInit(idStrFase);
    }

     /// <summary>
     /// A message id of -1 means the level has no text message, and null is returned. Any other
     /// value is cast to uint and resolved through Lang.
     /// </summary>
     public static string GetMissatgeInit(string _idStrFase)
    {
        f = arFases[_idStrFase];

        if (f.GetIdMissatgeLang() == -1)
            return null;
        else
            return Lang.Get((uint)f.GetIdMissatgeLang());
    }

     /// <summary>
     /// The int overloads take a position in arFases, not the value stored in idFase by IdStrFase.
     /// </summary>
     public static string GetMissatgeInit(int _idFase)
    {
        return GetMissatgeInit(arFases.ElementAt(_idFase).Key);
    }

    public static string GetMissatgeInitTx()
    {
        return GetMissatgeInitTx(idStrFase);
    }

    /// <summary>
    /// A name containing a slash is treated as a full resource path and returned as is; a bare name
    /// gets the messages folder prefix. So fase001Goal becomes Textures/Missatges/fase001Goal,
    /// while Textures/Gui/icoCanicaSimple is returned unchanged. A null or empty name gives
    /// string.Empty.
    /// </summary>
    public static string GetMissatgeInitTx(string _idStrFase)
    {
        f = arFases[_idStrFase];

        if (f.GetMissatgeTx() != null && f.GetMissatgeTx() != string.Empty)
            if (f.GetMissatgeTx().Contains("/"))
                return f.GetMissatgeTx();            
            else
                return "Textures/Missatges/" + f.GetMissatgeTx();
        else
            return string.Empty;
    }

    public static string GetMissatgeInitTx(int _idFase)
    {
        return GetMissatgeInitTx(arFases.ElementAt(_idFase).Key);
    }

    public static bool GetFlagMissatgeInit()
    {
        return GetFlagMissatgeInit(idStrFase);
    }

    /// <summary>
    /// True when either a text message id or a texture name is set. A non-null texture name counts
    /// here even when it is empty.
    /// </summary>
    public static bool GetFlagMissatgeInit(string _idStrFase)
    {
        f = arFases[_idStrFase];

        if (f.GetIdMissatgeLang() != -1 || f.GetMissatgeTx() != null)
            return true;
        else
            return false;
    }

    public static bool GetFlagMissatgeInit(int _idFase)
    {
        return GetFlagMissatgeInit(arFases.ElementAt(_idFase).Key);
    }
    /// <summary>
    /// Rebuilds the total from scratch instead of adding the difference, so calling it more than
    /// once gives the same result.
    /// </summary>
    public static void CalcTotalCanicas()
    {
        int _totals = 0;
        foreach (Fase _f in arFases.Values)
        {
            _totals += _f.GetCanicasAchieved();
        }
        Fase.SetCanicasTotals(_totals);
    }

    /// <summary>
    /// Assumes every level has the same per-level maximum. With 102 levels and a per-level maximum
    /// of 10, this gives 1020.
    /// </summary>
    public static int GetCanicasMax()
    {
        return arFases.Count * Fase.GetCanicasMax();
    }

    //Fi LLENGUA

    public static string ShotsBest()
    {
        f = arFases[IdStrFase];
        string id= f.shotsBest.ToString();
        return id;

    }

    /// <summary>
    /// Returns one less than the losing shot count, so a shotsLoser of 4 gives "3".
    /// </summary>
    public static string ShotsMin()
    {
        f = arFases[IdStrFase];
        return (f.shotsLoser - 1).ToString();
    }

    public static string ShotsLose()
    {
        f = arFases[IdStrFase];
        return f.shotsLoser.ToString();
    }

    public static int NumCanicas(int shots)
    {

        f = arFases[IdStrFase];
        return f.NumCanicas(shots);
    }


    /// <summary>
    /// Returns true only if every level has its flag set; an empty table would also give true.
    /// </summary>
    public static bool GetAllFlagGua()
    {
        foreach (Fase f in arFases.Values)
        {
            if (!f.GetFlagGua())
                return false;
        }
        return true;
    }

    /// <summary>
    /// Looks only at levels in the current level's theme. It returns false at the first one whose
    /// stored value is not exactly 10, and awards the theme achievement only when more than four
    /// levels share the theme. The Dia theme has ten levels in the table, so it passes the count
    /// check.
    /// </summary>
    public static bool AchDecoPerfect()
    {
        bool cond = true;
        iHelp = 0;

        foreach (Fase f in arFases.Values)
        {
            if (f.GetIdDeco() == arFases[IdStrFase].GetIdDeco())
            {
                iHelp++;
                if (f.GetCanicasAchieved() != 10)
                {
                    cond = false;
                    return false;
                }
            }
        }

        if (cond && iHelp > 4)
        {
            switch (arFases[IdStrFase].GetIdDeco())
            {
                case C_DECO_DIA:
                    Achs.Achieve(Achs.cAchDecoDia);
                    break;
                case C_DECO_GREEN:
                    Achs.Achieve(Achs.cAchDecoGreen);
                    break;
                case C_DECO_CITY:
                    Achs.Achieve(Achs.cAchDecoCity);
                    break;
                case C_DECO_DESERT:
                    Achs.Achieve(Achs.cAchDecoDesert);
                    break;
                case C_DECO_JUNGLE:
                    Achs.Achieve(Achs.cAchDecoJungle);
                    break;
                case C_DECO_EGIPTE:
                    Achs.Achieve(Achs.cAchDecoEgipte);
                    break;
                case C_DECO_FISH:
                    Achs.Achieve(Achs.cAchDecoFish);
                    break;
                case C_DECO_SCHOOL:
                    Achs.Achieve(Achs.cAchDecoSchool);
                    break;
                case C_DECO_STAR:
                    Achs.Achieve(Achs.cAchDecoStar);
                    break;
            }
        }
        else
            cond = false;

        return cond;
    }

    /// <summary>
    /// Works like AchDecoPerfect but checks each level's flag instead of its stored value. It is
    /// called from SetGua right after the current level is marked.
    /// </summary>
    static bool AchDecoGua()
    {
        bool cond = true;
        iHelp = 0;
        foreach (Fase f in arFases.Values)
        {
            if (f.GetIdDeco() == arFases[idStrFase].GetIdDeco())
            {
                iHelp++;
                if (!f.GetFlagGua())
                {
                    cond = false;
                    return false;
                }
            }
        }
        // Only reached when every level in the theme has the flag, so cond is always true at this
        // point; the log reports the theme and how many levels were checked.
        Shared.Log("FLAGDECOGUA: " + cond + " DECO: " + arFases[idStrFase].GetIdDeco() + " iHELP: " + iHelp);
        // Requires more than four levels in the theme, as in AchDecoPerfect; the Default theme has
        // no case, so no achievement is awarded for it.
        if (cond && iHelp > 4)
        {
            switch (arFases[idStrFase].GetIdDeco())
            {
                case C_DECO_DIA:
                    Achs.Achieve(Achs.cAchDecoDiaGua);
                    break;
                case C_DECO_GREEN:
                    Achs.Achieve(Achs.cAchDecoGreenGua);
                    break;
                case C_DECO_CITY:
                    Achs.Achieve(Achs.cAchDecoCityGua);
                    break;
                case C_DECO_DESERT:
                    Achs.Achieve(Achs.cAchDecoDesertGua);
                    break;
                case C_DECO_JUNGLE:
                    Achs.Achieve(Achs.cAchDecoJungleGua);
                    break;
                case C_DECO_EGIPTE:
                    Achs.Achieve(Achs.cAchDecoEgipteGua);
                    break;
                case C_DECO_FISH:
                    Achs.Achieve(Achs.cAchDecoFishGua);
                    break;
                case C_DECO_SCHOOL:
                    Achs.Achieve(Achs.cAchDecoSchoolGua);
                    break;
                case C_DECO_STAR:
                    Achs.Achieve(Achs.cAchDecoStarGua);
                    break;
            }
        }
        else
            cond = false;

        return cond;
    }


}
