/*
 * Tests the menu scene by playing it through the Play helpers. Each test starts from a fresh
 * temporary save and the scripts' launch-time static state, using Play.Menu or NewGame then
 * Launch. It then clicks drawn GUI items or 3D buttons and checks what the last frame drew, the
 * PlayerPrefs keys and the game's statics. The numbers passed to the click helpers and to "wait"
 * are counts of host frames to run. OpenFactoryList and FirstTime hold steps that several tests
 * share.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The menu scene's jobs, played through the host.</summary>
public class MenuTests
{
	[Fact]
	public void FirstStartAsksForTheLanguageAndAwardsTheFirstAchievement()
	{
		// With lang null, NewGame saves no "lang" key, and the language list with "Español" is
		// expected to appear.
		Play.Menu(lang: null);
		Assert.True(Play.Shows("Español"), Host.Screen());
		Assert.True(Play.Shows(Lang.Get(Lang.tNewAchievement)));
		// Achievements are saved as "achievement_" plus their id, holding Shared.TRUE once
		// awarded.
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchFirstTime));

		Play.Click("English");
		Assert.Equal("en", PlayerPrefs.GetString("lang"));

		// Restart with keepSave reuses the same save file but resets statics, so the second launch
		// reads the saved "en" and skips the language list.
		Play.Run("quit");
		Play.Restart(keepSave: true);
		Play.Launch();
		Assert.False(Play.Shows("Español"));
		Assert.Equal("Play", Play.Lang3D("pfBotoPlay"));
	}

	/// <summary>
	/// Switches to Catalan from the options and checks that the 2D labels, the 3D button text and
	/// the saved key all follow.
	/// </summary>
	[Fact]
	public void LanguagesChangeEveryTextAndAreSaved()
	{
		Play.Menu();
		Play.Click3D("pfBotoOptions");
		// Labels are looked up through Lang.Get at click time, so the click works in whatever
		// language is active.
		Play.Click(Lang.Get(Lang.tLanguages));
		Play.Click("Català");

		Assert.Equal("ca", PlayerPrefs.GetString("lang"));
		Assert.Equal(Lang.Get(Lang.tPlay), Play.Lang3D("pfBotoPlay"));
		Assert.Equal(Lang.Get(Lang.tLevels), GameObject.Find("txtLevels").GetComponent<TextMesh>().text);
		Assert.Equal(Lang.Get(Lang.tFactory), GameObject.Find("txtFactory").GetComponent<TextMesh>().text);
		// Lang.Get now answers in Catalan, so the equalities above compare Catalan text; this line
		// pins one literal.
		Assert.Equal("Jugar", Lang.Get(Lang.tPlay));
		Play.Click3D("pfBotoOptions");
		Assert.True(Play.Shows(Lang.Get(Lang.tLanguages)));
		Assert.False(Play.Shows("Languages"));

		// A new save whose "lang" holds Lang.C_ITALIANO; the Play button is expected to read
		// "Play".
		Play.Menu(Lang.C_ITALIANO);
		Assert.Equal("Play", Play.Lang3D("pfBotoPlay"));
	}

	[Fact]
	public void LevelGridOpensInPagesAndTellsWhyALevelIsLocked()
	{
		Play.Menu();
		// Only 5 frames pass, so Play's camera move is still running when Factory is clicked; the
		// grid on page 1 of 9 with no factory title shows that just Play's action took effect.
		Play.Click3D("pfBotoPlay", 5);
		Play.Click3D("pfBotoFactory", 115);
		Assert.True(Play.Shows("1 / 9"), "the shaking Play's action alone: " + Host.Screen());
		Assert.False(Play.Shows(Lang.Get(Lang.tFactoryTitle)));
		Assert.True(Play.Shows("12.Mud"));

		Play.ClickStyle("botoNext");
		Assert.True(Play.Shows("2 / 9"));
		Play.Click("21.Stomach");
		Assert.True(Play.Shows(Lang.Get(Lang.tToastGetFullTitle)), Host.Screen());
		Play.ClickStyle("botoClose");

		// A right swipe from x 300 to 900 over 4 frames, then 40 frames to settle, pages back from
		// 2 to 1.
		Play.Run("drag 300 400 900 400 4");
		Play.Run("wait 40");
		Assert.True(Play.Shows("1 / 9"));
		Play.Click("2.Wake Up");
		// A locked early level offers unlocking all levels, while level 21 on page 2 offers the
		// full version instead.
		Assert.True(Play.Shows(Lang.Get(Lang.tToastUnlockLevelsTitle)));
		Assert.True(Play.Shows(Lang.Get(Lang.tUnlockAllLevels)));
		Play.ClickStyle("botoClose");

		Play.Click3D("pfBotoEnrrera", 120);
		Assert.False(Play.Shows("1 / 9"));
		// The back button must return the menu camera to its rest position (0, 0, -10).
		Assert.Equal(new Vector3(0, 0, -10), Camera.allCameras[0].transform.position);

		Play.Click3D("pfBotoPlay", 120);
		Play.Click("1.Straight On", 60);
		Assert.Equal("straight_on", Fases.IdStrFase);
		// Starting a level from the grid counts once in the PartidaStartFromMenu stat.
		Assert.Equal(1, Stats.GetStatInt("PartidaStartFromMenu"));
	}

	/// <summary>The factory's list of a category, its first-visit info closed.</summary>
	private static void OpenFactoryList(string category)
	{
		// The first factory visit shows two info panels in turn, each closed with botoClose,
		// before the category list can be clicked.
		Play.Click3D("pfBotoFactory", 200);
		Assert.True(Play.Shows(Lang.Get(Lang.tFactoryTitle)), Host.Screen());
		Play.ClickStyle("botoClose");
		Assert.True(Play.Shows(Lang.Get(Lang.tFactoryTitle2)));
		Play.ClickStyle("botoClose");
		Play.Click(category);
	}

	[Fact]
	public void FactorySelectsBuysAndRefusesItems()
	{
		Play.NewGame();
		// A shot record on straight_on is seeded before launch; with it the coin count reads 10,
		// as the reset test also finds through Fase.GetCanicasTotals.
		PlayerPrefs.SetInt("fase_straight_on_shots", 1);
		Play.Launch();
		OpenFactoryList(Lang.Get(Lang.tFactorySkins));
		Assert.True(Play.Shows("10"));

		Play.Click("Green Glass");
		Play.Click(Lang.Get(Lang.tSelect));
		Assert.Equal("glass_green", PlayerPrefs.GetString("skinId"));
		// After buying Green Glass the shown count drops to 2, so Blue Glass then cannot be
		// afforded.
		Assert.True(Play.Shows("2"));
		Assert.True(Play.Shows(Lang.Get(Lang.tSkinAsigned) + "\n" + Lang.Get(Lang.tInsideSkinInfo)));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchFacBuy0));

		Play.Click("Blue Glass");
		Assert.True(Play.Shows(Lang.Get(Lang.tBuyNotEnough)));
		Play.Click("Agate");
		Assert.True(Play.Shows(Lang.Get(Lang.tFactoryGetFullVersion)));

		// Clicking the owned Glass row selects it at once, without the Select button.
		Play.Click("Glass");
		Assert.Equal("glass", PlayerPrefs.GetString("skinId"));
		Assert.Equal(1, Stats.GetStatInt("SkinSelection"));

		Transform canica = GameObject.Find("canica").transform;
		Vector3 p = GameObject.Find("CameraCanica").GetComponent<Camera>().WorldToScreenPoint(canica.position);
		// WorldToScreenPoint counts y from the bottom, while the host's clicks count from the top,
		// so y is flipped.
		float y = UnityEngine.Screen.height - p.y;
		// Invariant culture keeps the decimal point a '.' in the command whatever the machine's
		// culture.
		Play.Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {2} {1} 5", p.x, y, p.x + 150));
		Quaternion after = canica.rotation;
		Play.Run("wait 10");
		Assert.True(Quaternion.Angle(Quaternion.identity, after) > 1f);
		// The rotation captured right after the 150-pixel drag must keep changing during the next
		// 10 frames.
		Assert.True(Quaternion.Angle(after, canica.rotation) > 1f, "the marble spins on after the drag");

		Play.Click(Lang.Get(Lang.tBuyCaniCoinsBoto));
		Assert.True(Play.Shows(Lang.Get(Lang.tBuyCaniCoinsTitle)));
		for (uint pack = 1; pack <= 5; pack++)
			Assert.True(Play.Shows(Shared.RelacioIdPackPreuReal(pack)));
	}

	[Fact]
	public void FactorySetsAndMatchesAwardTheirOwnAchievements()
	{
		Play.NewGame();
		// Seeds 300 bought coins, the full version and owned skins and dust, with the bubble skin
		// selected.
		PlayerPrefs.SetInt("caniCoinsBought", 300);
		PlayerPrefs.SetInt("fullBought", Shared.TRUE);
		foreach (string owned in new[] { "skin_lluna", "skin_ganimedes", "skin_io", "skin_europa", "skin_bombolla", "dust_bombolles" })
			PlayerPrefs.SetInt(owned, Shared.TRUE);
		PlayerPrefs.SetString("skinId", "bombolla");
		Play.Launch();
		OpenFactoryList(Lang.Get(Lang.tFactoryDusts));
		// Scrolls down at most 9 times until the row is drawn; if it never shows, the Click below
		// fails with a screen dump.
		for (int i = 0; i < 9 && !Play.Shows(Lang.Get(Lang.tFacSoapBubbles)); i++) Play.ClickStyle("botoDown");
		Play.Click(Lang.Get(Lang.tFacSoapBubbles));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchFacSoapBubbles));

		Play.ClickStyle("botoPrev");
		Play.Click(Lang.Get(Lang.tFactorySkins));
		// Calisto is the one skin of this group not seeded as owned; choosing it and pressing
		// Select must award the moons achievement.
		for (int i = 0; i < 9 && !Play.Shows(Lang.Get(Lang.tFacCalisto)); i++) Play.ClickStyle("botoDown");
		Play.Click(Lang.Get(Lang.tFacCalisto));
		Play.Click(Lang.Get(Lang.tSelect));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchFacMoons));
	}

	[Fact]
	public void UnpaidPurchasesShowTheFailure()
	{
		// Restart leaves billing unpaid, so every purchase here fails and nothing is unlocked.
		Play.Menu();
		Play.Click3D("pfBotoGetFull");
		Assert.True(Play.Shows(Lang.Get(Lang.tPurchaseFailed)), Host.Screen());
		Play.ClickStyle("botoClose");

		Play.Click3D("pfBotoPlay", 120);
		Play.Click("2.Wake Up");
		Play.Click(Lang.Get(Lang.tUnlockAllLevels));
		Assert.True(Play.Shows(Lang.Get(Lang.tPurchaseFailed)));
		Assert.Equal(0, Shared.version);
		Assert.Equal(Shared.FALSE, Shared.FlagUnlockAllLevelsBought);
	}

	[Fact]
	public void PaidPurchasesGiveTheFullVersionTheLevelsAndCaniCoins()
	{
		Play.Menu();
		// Set after Menu, because Menu's Restart resets billing to unpaid.
		Billing.SetPaidForTest(true);
		Play.Click3D("pfBotoGetFull");
		Assert.True(Play.Shows(Lang.Get(Lang.tPurchaseConfirmation)), Host.Screen());
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchPurchase));
		Play.Click(Lang.Get(Lang.tContinue));

		Play.Click3D("pfBotoPlay", 120);
		Play.Click("2.Wake Up");
		Play.Click(Lang.Get(Lang.tUnlockAllLevels));
		Play.Click(Lang.Get(Lang.tContinue));
		Play.ClickStyle("botoNext");
		// After unlocking, the page-2 levels draw with the plain botoGrid style.
		Assert.Equal("botoGrid", Play.Find("21.Stomach").style);
		Assert.Equal("botoGrid", Play.Find("24.Throw Up").style);

		Play.Click3D("pfBotoEnrrera", 120);
		Play.Click3D("pfBotoFactory", 200);
		Play.ClickStyle("botoClose");
		Play.ClickStyle("botoClose");
		Play.Click(Lang.Get(Lang.tBuyCaniCoinsBoto));
		Play.Click(Shared.RelacioIdPackPreuReal(1));
		Assert.Equal(Shared.RelacioIdPackCaniCoins(1), Shared.GetCaniCoinsTotal());

		// The kept save must carry the full version, which hides pfBotoGetFull, and the coins into
		// the next run.
		Play.Restart(keepSave: true);
		Play.Launch();
		Assert.Null(GameObject.Find("pfBotoGetFull"));
		Assert.Equal(Shared.RelacioIdPackCaniCoins(1), Shared.GetCaniCoinsTotal());
	}

	[Fact]
	public void AchievementsListFiltersAndExplains()
	{
		Play.Menu();
		Play.Click3D("pfBotoAchievements", 120);
		// The header is the total in brackets, four spaces, then the completion percentage.
		string all = "(" + Achievement.Total + ")    " + Achievement.GetPorcCompleted();
		Assert.Equal(131, Achievement.Total);
		Assert.True(Play.Shows(all), Host.Screen());
		// One pfCanicaAchievement clone is drawn for each completed achievement.
		Assert.Equal(Achievement.TotalCompleted, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "pfCanicaAchievement(Clone)"));

		// botoQuadrat switches the header to the count of achievements still left.
		Play.ClickStyle("botoQuadrat");
		Assert.True(Play.Shows("(" + Achievement.GetLeft() + ")    " + Achievement.GetPorcCompleted()));
		Play.Click(Lang.Get(Lang.tAll));
		Play.Click(FirstTime(), 60);
		Assert.True(Play.Shows(Lang.Get(Lang.tAchievement)), Host.Screen());
		Assert.True(Play.Shows("Start the game for the First Time"));
	}

	[Fact]
	public void OptionsShowStatsCreditsAndSaveTheSwitches()
	{
		Play.Menu();
		Play.Click3D("pfBotoOptions");
		Play.Click(Lang.Get(Lang.tStats));
		Assert.True(Play.Shows(Lang.Get(Lang.tStatShots) + ": 0"), Host.Screen());
		Assert.True(Play.Shows("  -" + Lang.Get(Lang.tStatGamesFromMenu) + ": 0"));
		Play.Click(Lang.Get(Lang.tContinue));

		Play.Click3D("pfBotoOptions");
		// A fresh save starts with sound and music on, so one click on each turns both off.
		Play.ClickStyle("botoAudio");
		Play.ClickStyle("botoMusic");
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("flagAudio"));
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("flagMusic"));

		Play.Click(Lang.Get(Lang.tCredits));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchCredits));
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("achievement_" + Achs.cAchCreditsEnd));
		// The credits-end achievement waits until the credits have run, here 1200 frames.
		Play.Run("wait 1200");
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchCreditsEnd));
	}

	/// <summary>
	/// Reset must clear the marble total and owned skins but keep achievements, the purchase and
	/// the language.
	/// </summary>
	[Fact]
	public void ResetGameErasesProgressButKeepsAchievementsAndPurchases()
	{
		Play.NewGame();
		PlayerPrefs.SetInt("fase_straight_on_shots", 1);
		PlayerPrefs.SetInt("skin_glass_green", Shared.TRUE);
		PlayerPrefs.SetInt("fullBought", Shared.TRUE);
		Play.Launch();
		Assert.Equal(10, Fase.GetCanicasTotals());

		Play.Click3D("pfBotoOptions");
		Play.Click(Lang.Get(Lang.tResetGame));
		Play.Click(Lang.Get(Lang.tConfirm));
		Assert.True(Play.Shows(Lang.Get(Lang.tResetMessageOk)), Host.Screen());
		Play.Run("wait 200");
		Assert.False(Play.Shows(Lang.Get(Lang.tResetMessageOk)));

		Assert.Equal(0, Fase.GetCanicasTotals());
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("skin_glass_green"));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchFirstTime));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("fullBought"));
		Assert.Equal("en", PlayerPrefs.GetString("lang"));
		// Reads Factory's private static canicaShape to check that it now wears the current skin's
		// material.
		GameObject shape = (GameObject)typeof(Factory).GetField("canicaShape", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		Assert.Equal(Factory.skin.GetMaterial(), shape.renderer.sharedMaterial);
	}

	[Fact]
	public void EscapeAsksToExitTheGame()
	{
		Play.Menu();
		Play.Run("key Escape");
		Assert.True(Play.Shows(Lang.Get(Lang.tExitMessageConfirm)), Host.Screen());
		Play.Click(Lang.Get(Lang.tContinue));
		Assert.False(Play.Shows(Lang.Get(Lang.tExitMessageConfirm)));

		Play.Run("key Escape");
		// Only 1 frame is run after the click, and that is enough to set Engine.QuitRequested.
		Play.Click(Lang.Get(Lang.tExitGame), 1);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void SharingOnTwitterReportsTheMissingConnection()
	{
		Play.Menu();
		// Restart leaves the network unreachable, so sending ends in the connection error.
		Play.ClickStyle("botoTwitter");
		Assert.True(Play.ShowsStyle("textArea"), Host.Screen());
		Play.Click(Lang.Get(Lang.tContinue), 5);
		Assert.True(Play.Shows(Lang.Get(Lang.tConnectionError)), Host.Screen());

		Play.Run("wait 100");
		Play.Click3D("pfBotoFactory", 200);
		Play.ClickStyle("botoClose");
		Play.ClickStyle("botoClose");
		Play.ClickStyle("botoTwitter", 10);
		byte[] jpeg = (byte[])typeof(Factory).GetField("bytes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		// From the factory, sharing first stores a screenshot in Factory's private bytes, which
		// must begin with the JPEG start-of-image marker FF D8.
		Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
		Assert.True(Play.ShowsStyle("textArea"), Host.Screen());
		Play.Click(Lang.Get(Lang.tContinue), 5);
		Assert.True(Play.Shows(Lang.Get(Lang.tConnectionError)), Host.Screen());
	}

	[Fact]
	public void TwitterLoginRefusedEndsTheProcessingWithTheConnectionError()
	{
		Play.Menu();
		// Set after Menu, since Restart clears reachability; with the network up, the login is
		// refused instead.
		Application.SetReachableForTest(true);
		Play.ClickStyle("botoTwitter");
		Play.Click(Lang.Get(Lang.tContinue), 5);
		Assert.Equal("menu", EventEscoltador.pantallaOnFaElLogin);
		Assert.True(Play.Shows(Lang.Get(Lang.tConnectionError)), Host.Screen());
		// The refused login must also remove the Processing toast, not just add the error.
		Assert.False(Play.Shows(Lang.Get(Lang.tProcessing)), "the Processing toast is gone");
	}

	/// <summary>The first start's achievement, as its row and its alert show it.</summary>
	private static string FirstTime()
	{
		// Reads Achs's private static dictionary, keyed by achievement id, and returns the
		// first-start description, which is both the list row's text and the alert's text.
		return ((Dictionary<uint, Achievement>)typeof(Achs).GetField("arAchievements", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))[Achs.cAchFirstTime].GetDescription();
	}

	[Fact]
	public void AlertsShowOneAtATime()
	{
		Play.Menu(lang: null);
		Play.Click("English", 1);
		Play.Click3D("pfBotoOptions", 50);
		Play.Click(Lang.Get(Lang.tCredits), 1);
		// The first-start alert is still showing when credits award theirs, so the new alert
		// waits.
		Assert.True(Play.Shows(FirstTime()));
		Assert.False(Play.Shows("Who the hell..."));
		// After 120 frames the first alert has gone and the queued one takes its place.
		Play.Run("wait 120");
		Assert.False(Play.Shows(FirstTime()));
		Assert.True(Play.Shows("Who the hell..."));
	}
}
