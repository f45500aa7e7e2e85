/*
 * Keeps play counters as floats in saved data and turns them into achievements. Each public Add
 * method raises one or two counters through Add, which writes the new total and then runs AchCheck
 * on that counter. AchCheck finds the counter's thresholds in arThresholds and, for each one the
 * total has reached, awards the achievement at the same index in arAchs. Init runs that check for
 * every counter in arThresholds, so totals saved earlier award their achievements at start.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Play counters kept in saved data under "stat_" and their names. Each counter awards the
/// achievements whose hints give its thresholds, in the order of arAchs.
/// </summary>
public class Stats
{
	/// <summary>
	/// Every counter is saved under this prefix plus its name, so the shot counter is kept as
	/// "stat_Shot".
	/// </summary>
	private const string cPrefix = "stat_";

	/// <summary>For each counter, the thresholds and the achievements they award.</summary>
	private static readonly Dictionary<string, float[]> arThresholds = new Dictionary<string, float[]>
	{
		{"Shot", new float[] {10, 40, 100, 250, 500}},
		{"Distance", new float[] {1000, 2000, 5000, 10000, 20000}},
		{"Bounces", new float[] {100, 300, 700, 1500, 3000}},
		{"Gua", new float[] {1, 10, 30, 80, 150}},
		{"Teletransport", new float[] {1, 10, 50}},
		{"Die", new float[] {1, 40, 150}},
		{"DieFall", new float[] {1, 20, 80}},
		{"DieFire", new float[] {1, 15, 50}},
		{"DieBolt", new float[] {1, 15, 50}},
		{"ButtonPressed", new float[] {1, 10, 50}},
		{"Booster", new float[] {1, 50, 400}},
		{"Bolet", new float[] {1, 100, 1000}},
		{"HoleInOne", new float[] {1, 10, 40}},
		{"Partida", new float[] {1, 100, 500}},
		{"PartidaStartFromMenu", new float[] {1, 40, 150}},
		{"PartidaNextFase", new float[] {1, 20, 80}},
		{"PartidaReload", new float[] {10, 80, 400}},
		{"Buy", new float[] {1, 20, 80}},
		{"SkinSelection", new float[] {2, 200, 1000}},
		{"SecondChance", new float[] {1, 30, 100}},
	};

	/// <summary>
	/// Must hold the same keys as arThresholds, each with an array of the same length, because
	/// AchCheck indexes this table with each threshold's key and index; a missing key or a shorter
	/// array would throw there.
	/// </summary>
	private static readonly Dictionary<string, uint[]> arAchs = new Dictionary<string, uint[]>
	{
		{"Shot", new uint[] {Achs.cAchShots0, Achs.cAchShots1, Achs.cAchShots2, Achs.cAchShots3, Achs.cAchShots4}},
		{"Distance", new uint[] {Achs.cAchDistance0, Achs.cAchDistance1, Achs.cAchDistance2, Achs.cAchDistance3, Achs.cAchDistance4}},
		{"Bounces", new uint[] {Achs.cAchBounces0, Achs.cAchBounces1, Achs.cAchBounces2, Achs.cAchBounces3, Achs.cAchBounces4}},
		{"Gua", new uint[] {Achs.cAchGuas0, Achs.cAchGuas1, Achs.cAchGuas2, Achs.cAchGuas3, Achs.cAchGuas4}},
		{"Teletransport", new uint[] {Achs.cAchTeleport0, Achs.cAchTeleport1, Achs.cAchTeleport2}},
		{"Die", new uint[] {Achs.cAchDie0, Achs.cAchDie1, Achs.cAchDie2}},
		{"DieFall", new uint[] {Achs.cAchDieFall0, Achs.cAchDieFall1, Achs.cAchDieFall2}},
		{"DieFire", new uint[] {Achs.cAchDieFire0, Achs.cAchDieFire1, Achs.cAchDieFire2}},
		{"DieBolt", new uint[] {Achs.cAchDieBolt0, Achs.cAchDieBolt1, Achs.cAchDieBolt2}},
		{"ButtonPressed", new uint[] {Achs.cAchButtonPressed0, Achs.cAchButtonPressed1, Achs.cAchButtonPressed2}},
		{"Booster", new uint[] {Achs.cAchBoosters0, Achs.cAchBoosters1, Achs.cAchBoosters2}},
		{"Bolet", new uint[] {Achs.cAchMushrooms0, Achs.cAchMushrooms1, Achs.cAchMushrooms2}},
		{"HoleInOne", new uint[] {Achs.cAchHoleInOne0, Achs.cAchHoleInOne1, Achs.cAchHoleInOne2}},
		{"Partida", new uint[] {Achs.cAchPartides0, Achs.cAchPartides1, Achs.cAchPartides2}},
		{"PartidaStartFromMenu", new uint[] {Achs.cAchPartidesMenu0, Achs.cAchPartidesMenu1, Achs.cAchPartidesMenu2}},
		{"PartidaNextFase", new uint[] {Achs.cAchPartidesNextLevel0, Achs.cAchPartidesNextLevel1, Achs.cAchPartidesNextLevel2}},
		{"PartidaReload", new uint[] {Achs.cAchPartidesReload0, Achs.cAchPartidesReload1, Achs.cAchPartidesReload2}},
		{"Buy", new uint[] {Achs.cAchFacBuy0, Achs.cAchFacBuy1, Achs.cAchFacBuy2}},
		{"SkinSelection", new uint[] {Achs.cAchFacSelected0, Achs.cAchFacSelected1, Achs.cAchFacSelected2}},
		{"SecondChance", new uint[] {Achs.cAchSecondChances0, Achs.cAchSecondChances1, Achs.cAchSecondChances2}},
	};

	/// <summary>
	/// Runs after Achs.Init: awards what the saved counters have already reached.
	/// </summary>
	public static void Init()
	{
		// Walks the threshold table, not the saved data, so only counters listed there are
		// checked.
		foreach (string _stat in arThresholds.Keys)
			AchCheck(_stat);
	}

	public static int GetStatInt(string _stat)
	{
		// The cast drops the fraction, so a saved 3.9 reads as 3.
		return (int)GetStat(_stat);
	}

	public static float GetStatFloatOneDecimal(string _stat)
	{
		// Rounds to tenths: 12.34 times 10 is 123.4, rounded to 123, divided back to 12.3.
		return Mathf.Round(GetStat(_stat) * 10f) / 10f;
	}

	private static float GetStat(string _stat)
	{
		// A counter never written reads as 0.
		return PlayerPrefs.GetFloat(cPrefix + _stat, 0f);
	}

	private static void Add(string _stat, float _qty)
	{
		// The new total is written before the check, so AchCheck reads the value that includes
		// this _qty.
		PlayerPrefs.SetFloat(cPrefix + _stat, GetStat(_stat) + _qty);
		AchCheck(_stat);
	}

	private static void AchCheck(string _stat)
	{
		float[] thresholds;
		// A name without thresholds is still stored but awards nothing.
		if (!arThresholds.TryGetValue(_stat, out thresholds))
			return;
		float value = GetStat(_stat);
		// Awards every threshold already reached, not only the one just crossed: with the shot
		// counter at 45, both the 10 and the 40 achievements go to Achs.Achieve on each later shot
		// too.
		for (int i = 0; i < thresholds.Length; i++)
		{
			if (value >= thresholds[i])
				Achs.Achieve(arAchs[_stat][i]);
		}
	}

	//==============================================================================
	public static void AddShot() {Add("Shot", 1);}
	public static void AddButtonPressed() {Add("ButtonPressed", 1);}
	public static void AddGua() {Add("Gua", 1);}
	public static void AddHoleInOne() {Add("HoleInOne", 1);}
	public static void AddSecondChance() {Add("SecondChance", 1);}
	public static void AddBounce() {Add("Bounces", 1);}

	/// <summary>Metres rolled, counted in decimetres as the achievements' hints give them.</summary>
	public static void AddDistance(float _metres) {Add("Distance", _metres * 10f);}

	public static void AddBolet() {Add("Bolet", 1);}

	/// <summary>Each way of dying counts as a death too.</summary>
	public static void AddDieFall() {AddDie("DieFall");}
	public static void AddDieFire() {AddDie("DieFire");}

	private static void AddDie(string _stat)
	{
		// Each Add writes and checks on its own, so one death runs two checks: the first fall
		// makes both DieFall and Die reach 1 and award their first achievements.
		Add(_stat, 1);
		Add("Die", 1);
	}

	public static void AddPartidaStartFromMenu() {AddPartida("PartidaStartFromMenu");}
	public static void AddPartidaNextFase() {AddPartida("PartidaNextFase");}
	public static void AddPartidaReload() {AddPartida("PartidaReload");}

	/// <summary>Every way of starting a level counts as a game too.</summary>
	private static void AddPartida(string _stat)
	{
		// The specific counter and the overall one rise together, so Partida is always at least
		// the sum of the three start counters raised here.
		Add(_stat, 1);
		Add("Partida", 1);
	}

	/// <summary>Items bought at the factory, of any kind.</summary>
	public static void AddBuy(string _tipus) {Add("Buy", 1);}

	/// <summary>Owned items selected at the factory, of any kind.</summary>
	public static void AddSkinSelection(string _tipus) {Add("SkinSelection", 1);}
}
