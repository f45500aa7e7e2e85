/*
 * Represents one level in a level grid: its number, name, marble score and unlock state, with
 * progress stored through Shared's integer key store under keys built from idStr. Each constructor
 * records the optional message and angle settings, then calls Init, which takes the next number
 * from a static counter, works out how many marbles unlock the level and loads the shared textures
 * on first use. InitPlayerPrefs must run after construction to restore stored scores and flags.
 * The marble total that isUnlocked checks comes from SetCanicasTotals, which is called from
 * outside. Draw renders the grid button in one of three states and overlays the decoration icon.
 */
using UnityEngine;

public class Fase {
	private string idStr;
	public string nom;
	public int id;
	/// <summary>
	/// Set on the first Init, so the textures below are loaded once for all instances.
	/// </summary>
	static bool flagInitStatic = false;
	static Texture2D txLock;
	static Texture2D txFull;
	/// <summary>
	/// Marble-count images indexed 0 to canicasMax; Draw picks one by canicasAchieved.
	/// </summary>
	static Texture2D[] arTextures = new Texture2D[11];
	/// <summary>
	/// Next id to hand out; each Init takes it and increments it, so ids follow construction order
	/// starting at 0.
	/// </summary>
	static int idStatic = 0;
	private bool flagAlertUnlock = false;
	public int shotsBest;
	public int shotsLoser;
	private int shotsDif;
	private int canicasAchieved;
	const int canicasMax = 10;
	const int imgY = 64;
	private bool flagPlus;
	private int idMissatgeLang = -1;
	/// <summary>
	/// Number of levels found or set with the plus flag across all instances;
	/// CheckFlagPlusAchievement reads it.
	/// </summary>
	static int plusTotals = 0;
	private static int canicasTotals = 0;
	private int canicasUnlock; //Calculado por Init
	private static float imgAmple = Shared.gridCellW;
	/// <summary>
	/// Keeps an 80:128 height-to-width ratio against imgAmple.
	/// </summary>
	private static float imgAlt = (Shared.gridCellW * 80) / 128; //proporción 100%
	private static float icoAmple = 64;
	private bool flagGua;
	public Fase(string _idDeco, int _shotsBest, int _shotsLoser, string _idStr, string _nom)
	{
		Init(_idDeco, _shotsBest, _shotsLoser, _idStr, _nom); 
	}
	public Fase(string _idDeco, int _shotsBest, int _shotsLoser, string _idStr, string _nom, System.UInt32 _idMissatgeLang, string _missatgeTx, bool _flagAngleAccepted)
	{
		flagAngleAccepted = _flagAngleAccepted;
		idMissatgeLang = (int)_idMissatgeLang;
		missatgeTx = _missatgeTx;
		Init(_idDeco, _shotsBest, _shotsLoser, _idStr, _nom); 
	}
	private bool flagAngleAccepted = false;
	public Fase(string _idDeco, int _shotsBest, int _shotsLoser, string _idStr, string _nom, string _missatgeTx, bool _flagAngleAccepted)
	{
		flagAngleAccepted = _flagAngleAccepted;
		idMissatgeLang = -1;
		missatgeTx = _missatgeTx;
		Init(_idDeco, _shotsBest, _shotsLoser, _idStr, _nom); 
	}
	public Fase(string _idDeco, int _shotsBest, int _shotsLoser, string _idStr, string _nom, System.UInt32 _idMissatgeLang, string _missatgeTx)
	{
		idMissatgeLang = (int)_idMissatgeLang;
		missatgeTx = _missatgeTx;
		Init(_idDeco, _shotsBest, _shotsLoser, _idStr, _nom); 
	}
	public Fase(string _idDeco, int _shotsBest, int _shotsLoser, string _idStr, string _nom, System.UInt32 _idMissatgeLang)
	{
		idMissatgeLang = (int)_idMissatgeLang;
		Init(_idDeco, _shotsBest, _shotsLoser, _idStr, _nom); 
	}
	private void Init(string _idDeco, int _shotsBest, int _shotsLoser, string _idStr, string _nom)
	{
		nom = _nom;
		id = idStatic;
		idStatic++;
		// The unlock threshold is five marbles per level index, plus two more per index past 7: id
		// 3 needs 15 and id 10 needs 50 + 6 = 56.
		iHelp = id * 5;
		if(id > 7)
			iHelp += (id - 7) * 2;
		canicasUnlock = iHelp;
		idDeco = _idDeco;
		idStr = _idStr;
		shotsBest = _shotsBest;
		shotsLoser = _shotsLoser;

		// Forces shotsLoser above shotsBest so that shotsDif is at least 1 and NumCanicas never
		// divides by zero.
		if(shotsLoser <= shotsBest)
			shotsLoser = shotsBest + 1;
		shotsDif = shotsLoser - shotsBest;
		if(!flagInitStatic)
		{
			flagInitStatic = true;
			txLock = Resources.Load ("Textures/lock") as Texture2D;
			txFull = Resources.Load ("Textures/full") as Texture2D;

			arTextures[0] = Resources.Load ("Textures/n0") as Texture2D;
			arTextures[1] = Resources.Load ("Textures/n1") as Texture2D;
			arTextures[2] = Resources.Load ("Textures/n2") as Texture2D;
			arTextures[3] = Resources.Load ("Textures/n3") as Texture2D;
			arTextures[4] = Resources.Load ("Textures/n4") as Texture2D;
			arTextures[5] = Resources.Load ("Textures/n5") as Texture2D;
			arTextures[6] = Resources.Load ("Textures/n6") as Texture2D;
			arTextures[7] = Resources.Load ("Textures/n7") as Texture2D;
			arTextures[8] = Resources.Load ("Textures/n8") as Texture2D;
			arTextures[9] = Resources.Load ("Textures/n9") as Texture2D;
			arTextures[canicasMax] = Resources.Load ("Textures/n10") as Texture2D;
			arTextures[0] = Resources.Load ("Textures/n0") as Texture2D;
		}
	}
	public void InitPlayerPrefs()
	{
		int i;
		if(Shared.GetInt(GetPlayerPrefsStrFaseGua(), Shared.FALSE) == Shared.TRUE)
			flagGua = true;
		// The stored value is a shot count, not a marble count; a value of 0 or less leaves
		// canicasAchieved unchanged.
		i = Shared.GetInt(GetPlayerPrefsStrFaseShots(), Shared.FALSE);
		if(i > 0)
		{
			canicasAchieved = 0;
			if(i > 0)
				canicasAchieved = NumCanicas(i);
		}
		if(Shared.GetInt(GetPlayerPrefsStrFasePlus(), Shared.FALSE) == Shared.TRUE)
		{
			flagPlus = true;
			// Each call that finds the plus key set adds one to the static total.
			plusTotals ++;
		}
		if(Shared.GetInt(GetPlayerPrefsStrFaseAlertUnlock(), Shared.FALSE) == Shared.TRUE)
			flagAlertUnlock = true;
	}
	public string GetMissatgeTx()
	{
		return missatgeTx;
	}
	public int GetIdMissatgeLang()
	{
		return idMissatgeLang;
	}
	private static int iHelp;
	private static bool bHelp;
	public void Draw(Rect r, bool _flagAllowInteraction)
	{
		GUI.BeginGroup(r);

		// bHelp is a static scratch flag; test mode or the unlock-all purchase overrides a locked
		// level.
		bHelp = isUnlocked();
		if(Shared.flagTest || Shared.FlagUnlockAllLevelsBought == Shared.TRUE)
			bHelp = true;
		// The free-version lock takes precedence over the unlocked state.
		if(isLockedByFree())
		{
			if(_flagAllowInteraction)
			{
				if(Audio.ButtonMain(new Rect(0,0,r.width,r.height), GetFullName(), "botoGridFull"))
					Toast.GetFull();
			}
			else
				GUI.Label(new Rect(0,0,r.width,r.height), GetFullName(), "botoGridFull");
		}
		else if(bHelp)
		{
			if(_flagAllowInteraction)
			{
				if(Audio.ButtonMain(new Rect(0,0,r.width,r.height), GetFullName(), "botoGrid"))
					Fases.FaseLoad(id);
			}
			else
				GUI.Label(new Rect(0,0,r.width,r.height), GetFullName(), "botoGrid");
			// The marble image sits at imgY inside the group and is indexed by canicasAchieved,
			// which ranges from 0 to 10.
			GUI.DrawTexture(new Rect(0, imgY, imgAmple, imgAlt), arTextures[canicasAchieved]);
		}
		else
		{
			if(_flagAllowInteraction)
			{
				if(Audio.ButtonMain(new Rect(0,0,r.width,r.height), GetFullName(), "botoGridInactive"))
					Toast.UnlockLevels();
			}
			else
				GUI.Label(new Rect(0,0,r.width,r.height), GetFullName(), "botoGridInactive");
		}
		
		GUI.EndGroup();
		// Drawn after EndGroup, so it uses the caller's coordinates: the 64-pixel icon overhangs
		// the button's bottom-right corner by 5 pixels.
		GUI.DrawTexture(new Rect(	r.x + r.width + 5 - icoAmple, r.y + r.height + 5 - icoAmple, icoAmple, icoAmple), Fases.GetDeco(idDeco).GetIcon());
	}
	public string GetFullName()
	{
		// id 0 named X gives "1.X", while GetFullName2 gives "1 (X)".
		return (id + 1) + "." + nom;
	}
	public string GetFullName2()
	{
		return (id + 1) + " (" + nom + ")";
	}
	public void ShowAlertUnlock()
	{
		// Posts the unlock alert at most once, and the stored flag keeps it from repeating after a
		// restart.
		if(!isLockedByFree())
		{
			if(isUnlocked())
			{
				if(!flagAlertUnlock)
				{
					Alerts.AddFaseUnlock(id + 1, GetFullName());
					SetAlertUnlockTrue();
				}
			}
		}
	}
	public void SetAlertUnlockTrue()
	{
		flagAlertUnlock = true;
		Shared.SetInt(GetPlayerPrefsStrFaseAlertUnlock(), Shared.TRUE);
	}
	public bool isLockedByFree()
	{
		// Versions 0 and 2 allow only the first Shared.numLevelsFree levels; this check locks
		// nothing in other versions.
		switch(Shared.version)
		{
			case 0:
			case 2:
				if(id >= Shared.numLevelsFree) return true;
			break;
		}
		return false;
	}
	public bool isUnlocked()
	{
		// Compares the global marble total with the threshold from Init; level 0 has threshold 0,
		// so it is unlocked whenever the total is not negative.
		if(canicasTotals >= canicasUnlock)
			return true;
		return false;
	}
	public int NumCanicas(int shots)
	{
		// Maps shots linearly from shotsBest (10 marbles) to shotsLoser (0), clamps the result and
		// floors it: with best 3 and loser 8, 4 shots gives 1 - 1/5 = 0.8, so 8 marbles, and fewer
		// than 3 shots still gives 10.
		int dif = shots - shotsBest;
		float percentatge = (float)dif /(float)shotsDif;
		float percentatge2 = 1 - percentatge;
		if(percentatge2 > 1)
			percentatge2 = 1;
		else if(percentatge2 < 0)
			percentatge2 = 0;
		return Mathf.FloorToInt(percentatge2 * 10);
	}
	public void SetCanicasAchieved(int shots)
	{
		int i = NumCanicas(shots);
		// Keeps only an improvement, and stores the shot count, which InitPlayerPrefs converts
		// back into marbles.
		if(i > canicasAchieved)
		{
			canicasAchieved = i;
			Shared.SetInt(GetPlayerPrefsStrFaseShots(), shots);
		}
	}
	public int GetCanicasAchieved()
	{
		return canicasAchieved;
	}
	public void SetGua()
	{
		flagGua = true;
		Shared.SetInt(GetPlayerPrefsStrFaseGua(), Shared.TRUE);
	}
	string GetPlayerPrefsStrFase()
	{
		// Levels that share an idStr also share stored progress.
		return "fase_" + idStr;
	}
	string GetPlayerPrefsStrFaseShots()
	{
		return GetPlayerPrefsStrFase() + "_shots";
	}
	string GetPlayerPrefsStrFaseGua()
	{
		return GetPlayerPrefsStrFase() + "_gua";
	}
	string GetPlayerPrefsStrFasePlus()
	{
		return GetPlayerPrefsStrFase() + "_plus";
	}
	string GetPlayerPrefsStrFaseAlertUnlock()
	{
		return GetPlayerPrefsStrFase() + "_alert_unlock";
	}
	public void Reset()
	{
		// Clears only in-memory progress; the stored keys, flagGua and flagPlus are left as they
		// are.
		flagAlertUnlock = false;
		canicasAchieved = 0;
	}
	public static void SetCanicasTotals(int c)
	{
		canicasTotals = c;
	}
	public static int GetCanicasTotals()
	{
		return canicasTotals;
	}
	public static int GetCanicasMax()
	{
		return canicasMax;
	}
	public bool GetFlagAngleAccepted()
	{
		return flagAngleAccepted;
	}
	private string idDeco;
	private string missatgeTx;
	public string GetIdDeco()
	{
		return idDeco;
	}
	#region PLUS
	public bool GetFlagGua()
	{
		return flagGua;
	}
	public bool GetFlagPlus()
	{
		return flagPlus;
	}
	public void SetFlagPlus()
	{
		// Only the first call per instance stores the flag, counts it and checks achievements.
		if(!flagPlus)
		{
			flagPlus = true;
			Shared.SetInt(GetPlayerPrefsStrFasePlus(), Shared.TRUE);
			plusTotals ++;
			CheckFlagPlusAchievement();
		}
	}
	public static void CheckFlagPlusAchievement()
	{
		// The achievement tiers are reached at 1, 8 and 20 levels with the plus flag.
		if(plusTotals > 0)
		{
			Achs.Achieve(Achs.cAchSecondChancesTotals0);
			if(plusTotals > 7)
			{
				Achs.Achieve(Achs.cAchSecondChancesTotals1);
				if(plusTotals > 19)
				{
					Achs.Achieve(Achs.cAchSecondChancesTotals2);
				}
			}
		}
	}
	public static int GetPlusTotals()
	{
		return plusTotals;
	}
	#endregion
}
