/*
 * Checks rules under play in straight_on: the power clamp and the shortest hold that shoots, the
 * zero floor on the shot count, when a next level is allowed, that the summary saves only once,
 * and how the marbles won follow the shot count. Play.Field reads private fields of the Game
 * component.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules a level's play rests on.</summary>
public class LevelRulesTests
{
	private static Game GameScript() { return GameObject.Find("Game").GetComponent<Game>(); }

	[Fact]
	public void PowerIsClampedAndOnlyAHoldLongerThanATapShoots()
	{
		Play.Level("straight_on");
		Vector2 m = Play.Marble();
		Play.Hold(m, true, 1);
		// A 350-pixel pull is past full power: the text reads 100% and powerVect stays at length
		// 3.
		Play.Hold(m + new Vector2(0, 350), false, 3);
		Assert.True(Play.Shows("100%"), Host.Screen());
		Assert.Equal(3f, Play.Field<Vector3>(GameScript(), "powerVect").magnitude, 3);
		Input.mouseHeld[0] = false; Input.mouseUp[0] = true;
		Host.Frames(1);
		Assert.True(Play.Shows("0"), "released after 0.1 s: a tap");

		// each frame held after the press adds 0.025 s, and the release one more: four held frames
		// (0.125 s) are a tap, six (0.175 s) are past the 0.15 s of a shot
		Play.Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {0} {2} 4", m.x, m.y, m.y + 100));
		Assert.True(Play.Shows("0"));
		Play.Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {0} {2} 6", m.x, m.y, m.y + 100));
		Assert.True(Play.Shows("1"));
	}

	[Fact]
	public void ShotsNeverGoBelowZero()
	{
		Play.Level("straight_on");
		Play.Run("key B");
		Assert.Equal(0, Play.Field<int>(GameScript(), "shots"));
		// Removing 3 from 0 leaves 0, so the count does not go negative.
		GameScript().ShotRemove(3);
		Assert.Equal(0, Play.Field<int>(GameScript(), "shots"));
		GameScript().ShotAdd(2);
		GameScript().ShotRemove(1);
		Assert.Equal(1, Play.Field<int>(GameScript(), "shots"));
	}

	[Fact]
	public void NextLevelIsRefusedForTheFreeBuildOrTooFewMarblesAndPastTheLast()
	{
		Play.Level("straight_on");
		Assert.False(Fases.isNextFasePosible());
		Assert.Equal("bloquejada_per_no_tenir_prous_caniques", Fases.whyTriedToEnterNextFaseUnlocked);
		Assert.Equal("straight_on", Fases.IdStrFase);

		Fase.SetCanicasTotals(5);
		// A true answer also moves the current level on, to wake_up.
		Assert.True(Fases.isNextFasePosible());
		Assert.Equal("wake_up", Fases.IdStrFase);
		Assert.Equal(string.Empty, Fases.whyTriedToEnterNextFaseUnlocked);

		// At the free build's last level, buying the unlock is not enough. Setting Shared.version
		// to 1 lets it through.
		Fases.IdFase = Shared.numLevelsFree - 1;
		Shared.FlagUnlockAllLevelsBought = Shared.TRUE;
		Assert.False(Fases.isNextFasePosible());
		Assert.Equal("bloquejada_per_la_free", Fases.whyTriedToEnterNextFaseUnlocked);

		Shared.version = 1;
		Assert.True(Fases.isNextFasePosible());

		Fases.IdStrFase = "color_forms";
		// color_forms is refused with no reason given, unlike the locked cases.
		Assert.False(Fases.isNextFasePosible());
		Assert.Equal(string.Empty, Fases.whyTriedToEnterNextFaseUnlocked);
	}

	[Fact]
	public void TheSummarysAchievementsAndBestAreCheckedOnce()
	{
		Play.Level("straight_on");
		Play.Shoot(200);
		Play.Run("wait 120");
		// the best is saved when the summary's animation ends, not again by its buttons
		Play.Run("wait 400");
		Assert.Equal(1, PlayerPrefs.GetInt("fase_straight_on_shots"));
		PlayerPrefs.DeleteKey("achievement_" + Achs.cAchCanicasFirst10);
		PlayerPrefs.DeleteKey("fase_straight_on_shots");
		// The keys are deleted after the summary saved them, and clicking reload must not write
		// them again.
		Play.ClickStyle("botoReload", 1);
		Assert.False(PlayerPrefs.HasKey("achievement_" + Achs.cAchCanicasFirst10));
		Assert.False(PlayerPrefs.HasKey("fase_straight_on_shots"));
	}

	[Fact]
	public void RatingFollowsTheShotsAndTheSavedBest()
	{
		Play.Level("straight_on");
		Assert.Equal(10, Fases.NumCanicas(1));
		Assert.Equal(5, Fases.NumCanicas(2));
		Assert.Equal(0, Fases.NumCanicas(3));
		Assert.Equal("2", Fases.ShotsMin());

		Assert.True(Fases.isNumCanicasImproved(2));
		// Saving a two-shot result adds its 5 marbles to the total. A later three-shot result is
		// worse, so neither the total nor the saved best of 2 changes.
		Fases.SetLevelCanicasAchieved(2);
		Assert.Equal(5, Fase.GetCanicasTotals());
		Assert.False(Fases.isNumCanicasImproved(2));
		Fases.SetLevelCanicasAchieved(3);
		Assert.Equal(5, Fases.GetNumCanicasFase());
		Assert.Equal(2, PlayerPrefs.GetInt("fase_straight_on_shots"));
	}
}
