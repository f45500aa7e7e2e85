/*
 * Plays levels from start to finish through the host's input commands and frames, from entering by
 * the level grid through aiming, turns, step back, pause and the hole's summary. The tests read
 * the scene by object name, along with GUI.Drawn items, Stats counters, PlayerPrefs keys and
 * private fields. A click at 640 700 closes the level's opening message, as
 * LevelFromTheGridFadesInWithItsMessage checks, so later tests click there before playing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Playing a level, through the host's level scene.</summary>
public class LevelTests
{
	private static Game GameScript() { return GameObject.Find("Game").GetComponent<Game>(); }
	private static Transform Marble() { return GameObject.Find("pfCanicaPlayer").transform; }
	/// <summary>
	/// Counts only objects with a parent, a matching name and an enabled renderer, so an unparented
	/// object with that name does not count.
	/// </summary>
	private static bool ArrowShows(string part) { return Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Any(t => t.name == part && t.parent != null && t.renderer.enabled); }

	/// <summary>Runs frames until the marble has come to rest, for at most 20 s.</summary>
	private static void UntilStill()
	{
		// The cap is 800 frames × 0.025 s = 20 s. Two more frames run after the rest is seen.
		for (int i = 0; i < 800 && Marble().GetComponent<CanicaScript>().Estat != Shared.C_CANICA_STILL; i++) Host.Frames(1);
		Host.Frames(2);
	}

	[Fact]
	public void LevelFromTheGridFadesInWithItsMessage()
	{
		Play.Menu();
		Play.Click3D("pfBotoPlay", 120);
		Play.Click("1.Straight On", 1);
		// Loading a scene takes frames, so the loop polls for up to 200 of them before checking
		// the name.
		for (int i = 0; i < 200 && Application.loadedLevelName != "straight_on"; i++) Play.Run("wait 1");
		Play.Run("wait 2");
		Assert.Equal("straight_on", Application.loadedLevelName);
		Assert.True(GUI.Drawn.Any(t => t.texture == "black" && t.alpha > 0.8f), Host.Screen());
		Play.Run("wait 40");
		Assert.False(GUI.Drawn.Any(t => t.texture == "black" && t.alpha > 0.05f));

		Assert.True(Play.Shows(Fases.GetMissatgeInit()), Host.Screen());
		Assert.Contains(GUI.Drawn, t => t.texture == "fase001Goal");
		Assert.True(Play.Shows("0"));
		// The HUD strings show 1 shot as the best and 3 as the losing count, matching the marbles
		// RatingFollowsTheShotsAndTheSavedBest finds for one and three shots.
		Assert.Equal("1", Play.Field<string>(GameScript(), "guiShotsTextBest"));
		Assert.Equal("3", Play.Field<string>(GameScript(), "guiShotsTextLose"));

		Play.Run("click 640 700");
		Play.Run("wait 30");
		Assert.False(Play.Shows(Fases.GetMissatgeInit()));
	}

	[Fact]
	public void AimingShowsArrowsPowerAndSoundAndReleaseShootsTheOtherWay()
	{
		Play.Level("straight_on");
		Vector2 m = Play.Marble();
		Play.Hold(m + new Vector2(30, 0), true, 2);
		Play.Hold(m + new Vector2(30, 150), false, 10);
		Assert.True(ArrowShows("fletxaCua") && ArrowShows("fletxaPunta"));
		Assert.True(GUI.Drawn.Any(t => t.style == "potencia" && t.text.EndsWith("%") && t.text != "0%"), Host.Screen());
		Assert.Equal(Audio.C_ENERGY, Audio.EstatCanica);

		Play.Release(m + new Vector2(30, 150));
		Host.Frames(5);
		Assert.True(Play.Shows("1"));
		Assert.Equal(1, Stats.GetStatInt("Shot"));
		Assert.True(Marble().rigidbody.velocity.z > 1f, "the marble goes away from the drag");
		Assert.False(ArrowShows("fletxaCua"));
	}

	[Fact]
	public void QuickTapOrSecondFingerCancelsTheShot()
	{
		Play.Level("straight_on");
		Vector2 m = Play.Marble();
		// This two-frame drag is far shorter than the four frames that
		// PowerIsClampedAndOnlyAHoldLongerThanATapShoots still counts as a tap.
		Play.Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {0} {2} 2", m.x, m.y, m.y + 150));
		Play.Run("wait 10");
		Assert.True(Play.Shows("0"));
		Assert.Equal(Vector3.zero, Marble().rigidbody.velocity);

		Play.Hold(m, true, 2);
		Play.Hold(m + new Vector2(0, 150), false, 10);
		// A second touch that begins mid-aim cancels the aim. The touches are emptied again before
		// the release, so only the cancel is tested.
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = Input.mousePosition }, new Touch { phase = TouchPhase.Began } };
		Host.Frames(1);
		Input.touches = new Touch[0];
		Play.Release(m + new Vector2(0, 150));
		Host.Frames(5);
		Assert.True(Play.Shows("0"));
		Assert.Equal(Vector3.zero, Marble().rigidbody.velocity);
	}

	[Fact]
	public void MarbleRestsAndTheNextTurnShowsThePickCircleAndTheLastArrow()
	{
		Play.Level("straight_on");
		Play.Shoot(40);
		Host.Frames(5);
		Assert.Equal(Shared.C_CANICA_MOVING, Marble().GetComponent<CanicaScript>().Estat);
		UntilStill();
		Play.Run("wait 40");
		// The hole is near z 8, the point the camera check in
		// HoleEndsTheLevelWithTheSummarySavedAndNext uses, so a weak shot of 40 stops short of it.
		Assert.True(Marble().position.z > 0.5f && Marble().position.z < 7f, "short of the hole: " + Marble().position);
		Assert.Contains(GUI.Drawn, t => t.texture == "circleSelect" && t.alpha > 0.5f);
		Assert.True(ArrowShows("fletxaPunta"), "the last shot's arrow");
		Assert.True(Stats.GetStatFloatOneDecimal("Distance") > 5f);

		// pushed while it rests, it rolls as a turn until its next rest
		Marble().rigidbody.AddForce(Vector3.forward, ForceMode.VelocityChange);
		Host.Frames(5);
		Assert.Equal(Shared.C_CANICA_MOVING, Marble().GetComponent<CanicaScript>().Estat);
		Assert.Equal(0u, GameScript().Estat);
		UntilStill();
		Assert.Equal(1u, GameScript().Estat);
	}

	[Fact]
	public void DraggingAwayFromTheMarbleTurnsTheViewAndTheWheelZooms()
	{
		Play.Level("straight_on");
		Transform cam = GameObject.Find("pfCanicaCamera").transform;
		Vector3 before = cam.position;
		// The drag starts at 200,650, away from the marble, so it turns the view instead of
		// aiming.
		Play.Run("drag 200 650 500 650 10");
		Play.Run("wait 20");
		Assert.True((cam.position - before).magnitude > 1f);
		Assert.True(Play.Shows("0"), "no shot");

		float distance = (cam.position - Marble().position).magnitude;
		Play.Run("wheel 1");
		Play.Run("wait 40");
		Assert.True((cam.position - Marble().position).magnitude < distance - 1f);
	}

	[Fact]
	public void AngleModeSwitchesTheRaisedShot()
	{
		Play.Level("throw_up");
		Assert.True(Play.ShowsStyle("botoAngleDiagonal"), "the level starts in angle mode");
		// throw_up starts with botoAngleDiagonal. Each click swaps the button's style, so two
		// clicks bring it back.
		Play.ClickStyle("botoAngleDiagonal", 5);
		Assert.True(Play.ShowsStyle("botoAngle"));
		Play.ClickStyle("botoAngle", 5);
		Assert.True(Play.ShowsStyle("botoAngleDiagonal"));

		Vector2 m = Play.Marble();
		Play.Hold(m, true, 2);
		Play.Hold(m + new Vector2(0, 300), false, 10);
		Assert.True(Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Count(t => t.name == "fletxaCua" && t.renderer.enabled) == 3, "the angle arrow shows past half power");
		Play.Release(m + new Vector2(0, 300));
		Host.Frames(2);
		Assert.True(Marble().rigidbody.velocity.y > 1f, "raised 45 degrees");
	}

	[Fact]
	public void StepBackPutsTheMarbleBackAndTakesTheShotBack()
	{
		Play.NewGame();
		// Setting fase_straight_on_plus before the start makes the second-chance button available,
		// as the pickup does in SecondChanceItemIsSavedOnceAndOffersTheButton.
		PlayerPrefs.SetInt("fase_straight_on_plus", Shared.TRUE);
		Host.Start("straight_on");
		Play.Run("wait 40");
		Play.Run("click 640 100");
		Play.Run("wait 30");

		Play.Shoot(20);
		UntilStill();
		Play.Run("wait 60");
		Vector3 first = Marble().position;
		Play.Shoot(20);
		UntilStill();
		Assert.True(Play.Shows("2"));
		Play.Run("key B");
		Play.Run("wait 60");
		Play.Run("key B");
		Play.Run("wait 60");
		Assert.Equal(first, Marble().position);
		Assert.True(Play.Shows("1"), "one shot back for the one shot: " + Host.Screen());

		Play.Shoot(20);
		UntilStill();
		// The second-chance button puts the marble back where the last shot started, here the
		// first shot's rest, and the shot count stays at 1.
		Play.ClickStyle("botoPlus", 60);
		Assert.Equal(first, Marble().position);
		Assert.True(Play.Shows("1"));
		Assert.Equal(1, Stats.GetStatInt("SecondChance"));
		Play.Shoot(40);
		UntilStill();
		Assert.False(Play.ShowsStyle("botoPlus"), "one second chance a level");
	}

	[Fact]
	public void PauseContinuesOrGoesBackToTheMenu()
	{
		Play.LevelFromGrid();

		Play.Run("key Escape");
		Play.Run("wait 20");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Play.Shows(Lang.Get(Lang.tLevelSelect)), Host.Screen());
		Play.Click(Lang.Get(Lang.tContinue), 5);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Shows(Lang.Get(Lang.tLevelSelect)));

		Play.Run("key Escape");
		Play.Run("wait 20");
		Play.ClickStyle("botoMusic", 5);
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("flagMusic"));
		Play.Click(Lang.Get(Lang.tLevelSelect), 80);
		Assert.Equal("menu", Application.loadedLevelName);
		// Leaving to the grid in the free build first shows the upgrade panel, and Continue closes
		// it onto page 1 of 9.
		Assert.True(Play.Shows(Lang.Get(Lang.tUpgradeFull)), "the free build's panel: " + Host.Screen());
		Play.Click(Lang.Get(Lang.tContinue), 120);
		Assert.True(Play.Shows("1 / 9"), Host.Screen());

		Play.Click("1.Straight On", 120);
		Play.Run("click 640 700");
		Play.Run("wait 30");
		Play.Run("key Escape");
		Play.Run("wait 20");
		// Leaving through the main menu lands off the grid instead, with the camera back at (0, 0,
		// −10).
		Play.Click(Lang.Get(Lang.tMainMenu), 80);
		Play.Click(Lang.Get(Lang.tContinue), 120);
		Assert.False(Play.Shows("1 / 9"));
		Assert.Equal(new Vector3(0, 0, -10), Camera.allCameras[0].transform.position);
	}

	[Fact]
	public void PauseExitEndsTheGame()
	{
		Play.Level("straight_on");
		Play.Run("key Escape");
		Play.Run("wait 20");
		Play.Click(Lang.Get(Lang.tExitGame), 1);
		Assert.True(Engine.QuitRequested);
	}

	/// <summary>Shoots into the hole, straight and strong, and waits for the summary's end.</summary>
	private static void HoleInOne()
	{
		// A shot of 200 goes straight into the hole. The 500 frames are 12.5 s at 0.025 s a frame.
		Play.Shoot(200);
		Play.Run("wait 500");
	}

	[Fact]
	public void HoleEndsTheLevelWithTheSummarySavedAndNext()
	{
		Play.LevelFromGrid();
		Transform cam = GameObject.Find("pfCanicaCamera").transform;

		Play.Shoot(200, 10);
		Play.Run("wait 60");
		Assert.Equal(Shared.C_CANICA_GUA, Marble().GetComponent<CanicaScript>().Estat);
		Assert.True(Vector3.Angle(cam.forward, new Vector3(0, 0.5f, 8) - cam.position) < 10f, "the camera looks at the hole");
		Play.Run("wait 80");
		// the summary's marbles, smaller than the picture of an alert
		System.Func<GuiItem, bool> marble = t => t.texture == "canicaPle" && t.rect.width < 100;
		Assert.True(GUI.Drawn.Count(marble) >= 1, Host.Screen());
		Play.Run("wait 400");
		// The summary draws its marbles over time: at least one after 80 frames, and all 10 after
		// 400 more.
		Assert.Equal(10, GUI.Drawn.Count(marble));
		Assert.True(Play.Shows(string.Format(Lang.Get(Lang.tSummaryYouWinXCanicasFinal), 10, Lang.Get(Lang.tSummaryCanicasPlural))), "the final line");
		Assert.True(Play.Shows(Lang.Get(Lang.tSummaryMsgBestResult)), "the verdict: " + Host.Screen());
		// Audio keeps its effects source and its music source in private static fields, read here
		// by reflection.
		AudioSource effects = (AudioSource)typeof(Audio).GetField("audio", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		// Ten distinct effect clips whose names start with canica have played, as many as the
		// marbles won.
		Assert.Equal(10, effects.oneShots.Where(c => c.name.StartsWith("canica")).Select(c => c.name).Distinct().Count());
		AudioSource music = (AudioSource)typeof(Audio).GetField("music", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		Assert.Equal("menu", music.clip.name);
		Assert.True(music.time > 5f, "the summary's single clip plays on, not cut at the game clip's end");

		Assert.Equal(1, PlayerPrefs.GetInt("fase_straight_on_shots"));
		Assert.Equal(10, Fase.GetCanicasTotals());
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchCanicasFirst10));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchHoleInOne0));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("fase_avoid_alert_unlock"));

		Play.ClickStyle("botoReload", 60);
		Assert.Equal("straight_on", Application.loadedLevelName);
		Assert.Equal(1, Stats.GetStatInt("PartidaReload"));
		// After the reload the opening message is closed again before the next hole in one.
		Play.Run("click 640 700");
		Play.Run("wait 30");
		HoleInOne();
		Play.ClickStyle("botoNext", 60);
		Assert.Equal("wake_up", Application.loadedLevelName);
		Assert.Equal(1, Stats.GetStatInt("PartidaNextFase"));
	}

	[Fact]
	public void WaitingAlertsGoOnInTheNextLevel()
	{
		Play.LevelFromGrid();
		Play.Shoot(200);
		Play.Run("wait 200");
		Play.ClickStyle("botoNext", 1);
		string unlock3 = string.Format(Lang.Get(Lang.tLevelUnlocked), 3);
		// The level 3 unlock alert can show up late, so the loop polls in steps of 20 frames, up
		// to 40 times.
		for (int i = 0; i < 40 && !Play.Shows(unlock3); i++) Play.Run("wait 20");
		Assert.True(Play.Shows(unlock3), Host.Screen());
	}

	[Fact]
	public void SummaryOfNoMarblesSendsTheLockedNextLevelToTheGrid()
	{
		Play.LevelFromGrid();
		// Three weak shots plus the hole make four, past the losing count of 3, so the summary
		// awards no marbles.
		for (int i = 0; i < 3; i++) { Play.Shoot(30); UntilStill(); Play.Run("wait 60"); }
		HoleInOne();
		Assert.True(Play.Shows(Lang.Get(Lang.tSummaryWonAnyCanica)), "no marbles: " + Host.Screen());
		Play.Run("key Escape");
		Assert.True(Play.Shows(Lang.Get(Lang.tExitMessageConfirm)));
		// Continue keeps the summary open, so botoNext can still be clicked.
		Play.Click(Lang.Get(Lang.tContinue));

		Play.ClickStyle("botoNext", 200);
		// With no marbles won the next level stays locked, so Next goes to the menu with the
		// unlock toast.
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(Play.Shows(Lang.Get(Lang.tToastUnlockLevelsTitle)), Host.Screen());
	}

	[Fact]
	public void FreeBuildCountsDownTheRemoveAdsButtonBeforeReloadAndMenu()
	{
		Play.Level("straight_on");
		Assert.True(Play.ShowsStyle("botoRemoveAdsGame"));
		// In the free build the reload button first draws as a Label, beside text starting with
		// "...". It only becomes a Button after the 300-frame wait, once the remove-ads button is
		// gone.
		Assert.Contains(GUI.Drawn, t => t.style == "botoReload" && t.kind == "Label");
		Assert.Contains(GUI.Drawn, t => t.text != null && t.text.StartsWith("..."));
		Play.Run("wait 300");
		Assert.False(Play.ShowsStyle("botoRemoveAdsGame"));
		Assert.Contains(GUI.Drawn, t => t.style == "botoReload" && t.kind == "Button");
		Play.ClickStyle("botoMenu", 20);
		Assert.True(Play.Shows(Lang.Get(Lang.tLevelSelect)));
	}
}
