/*
 * Tests menu-side rules straight on their classes: the marbles a shot count earns, level
 * unlocking, the grid's paging and cell layout, the touch scroll, the CaniCoin balance and the
 * stat thresholds that set achievements. Each test first loads the menu with Play.Menu or
 * Play.Launch. Touch scroll input is faked by writing Input's mouse fields through Mouse and
 * calling Updatee once per simulated frame.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>The rules the menu's jobs rest on.</summary>
public class MenuRulesTests
{
	[Fact]
	public void MarblesScaleFromBestToLosingShotsAndLevelsUnlockByTheTotal()
	{
		Play.Menu();
		Fase f = new Fase("Dia", 5, 15, "rule", "Rule");
		// With 5 and 15 as the constructor's limits, 5 or fewer shots earn 10 and 15 or more earn
		// none. Between them the count falls linearly, so 8 shots earn 10 × (15 − 8) / (15 − 5) =
		// 7.
		Assert.Equal(10, f.NumCanicas(3));
		Assert.Equal(10, f.NumCanicas(5));
		Assert.Equal(7, f.NumCanicas(8));
		Assert.Equal(0, f.NumCanicas(15));
		Assert.Equal(0, f.NumCanicas(40));
		Assert.Equal(0, new Fase("Dia", 4, 4, "rule2", "Rule 2").NumCanicas(5));

		// past id 7 each level needs 5 marbles more, plus 2 a level after the seventh
		Fase g = new Fase("Dia", 1, 3, "rule3", "Rule 3");
		int needed = g.id * 5 + (g.id - 7) * 2;
		Fase.SetCanicasTotals(needed - 1);
		Assert.False(g.isUnlocked());
		Fase.SetCanicasTotals(needed);
		Assert.True(g.isUnlocked());

		f.SetCanicasAchieved(8);
		// Twelve shots would earn 10 × 3 / 10 = 3, fewer than the 7 already kept, so the achieved
		// count stays at 7.
		f.SetCanicasAchieved(12);
		Assert.Equal(7, f.GetCanicasAchieved());
	}

	/// <summary>A drag on the level grid from x1 to x2 (screen pixels) over the frames.</summary>
	private static void DragGrid(float x1, float x2, int frames)
	{
		// InvariantCulture writes the numbers in the command with a dot, whatever the machine's
		// culture.
		Play.Run(string.Format(CultureInfo.InvariantCulture, "drag {0} 400 {1} 400 {2}", x1, x2, frames));
		Play.Run("wait 40");
	}

	[Fact]
	public void LevelPagesSnapToTheNearestAndSwipeOneAtATime()
	{
		Play.Menu();
		Play.Click3D("pfBotoPlay", 120);
		// Drags of 300 and 600 pixels over 30 frames are slow. A drag of 100 pixels over 3 frames
		// is a swipe, and one of 30 pixels over 3 frames is neither a swipe nor a tap.
		DragGrid(900, 600, 30);
		Assert.True(Play.Shows("1 / 9"), "a slow drag under half a page snaps back");
		DragGrid(1100, 500, 30);
		Assert.True(Play.Shows("2 / 9"), "a slow drag past half a page snaps to the next");
		DragGrid(700, 600, 3);
		Assert.True(Play.Shows("3 / 9"), "a quick swipe turns one page");
		DragGrid(600, 630, 3);
		Assert.True(Play.Shows("3 / 9"), "too short for a swipe, too long for a tap");
		Assert.False(Play.Shows(Lang.Get(Lang.tToastGetFullTitle)));
		DragGrid(400, 800, 3);
		Assert.True(Play.Shows("2 / 9"));
		Play.Click("13.Newbie");
		Assert.True(Play.Shows(Lang.Get(Lang.tToastUnlockLevelsTitle)), "a tap still opens a level");
	}

	[Fact]
	public void GridCellsFillPagesAndThePagesAroundTheShownOneAreDrawn()
	{
		Play.Menu();
		GridGroup hor = new GridGroup(true, 30, 4, 3, Shared.gridCellW, Shared.gridCellH);
		// Four columns by three rows make 12 cells a page, so 30 cells need 3 pages and cell 12
		// opens page 1.
		Assert.Equal(3, hor.GetNumFolis());
		Assert.Equal(1, hor.GetIdFoli(12));
		Assert.Equal(3 * Shared.gridCellDistX, hor.GetCellPosX(3));
		Assert.Equal(2 * Shared.gridCellDistY, hor.GetCellPosY(8));
		// Cell 13 is column 1 of page 1: the page width plus the margin, then one column step.
		Assert.Equal(hor.GetFoliW() + Shared.gridMargin + Shared.gridCellDistX, hor.GetCellPosX(13));
		Assert.Equal(0, hor.GetCellPosY(12));

		GridGroup ver = new GridGroup(false, 0, 2, 3, Shared.gridCellW, Shared.gridCellH);
		Assert.Equal(1, ver.GetNumFolis());
		ver.SetNumCells(13);
		Assert.Equal(3, ver.GetNumFolis());
		Assert.Equal(0, ver.GetCellPosX(6));
		Assert.Equal(ver.GetFoliH() + Shared.gridMargin, ver.GetCellPosY(6));

		Slide sli = new Slide(true, hor.GetNumFolis(), new Rect(0, 0, hor.GetFoliW(), hor.GetFoliH()));
		Assert.Equal(0, hor.CellToDrawFirst(sli));
		// With page 0 shown, pages 0 and 1 are drawn, cells 0 up to 24. With page 2 shown, pages 1
		// and 2 are drawn, from cell 12 to the end at 30.
		Assert.Equal(24, hor.CellToDrawLast(sli));
		sli.IdFoliShow = 2;
		Assert.Equal(12, hor.CellToDrawFirst(sli));
		Assert.Equal(30, hor.CellToDrawLast(sli));
	}

	/// <summary>The mouse at virtual height y from the bottom, as the engine counts it (a finger
	/// going up raises it): pressed, held or released this frame.</summary>
	private static void Mouse(float y, bool down, bool held, bool up, float x = 100)
	{
		Input.mousePosition = new Vector3(x * UnityEngine.Screen.width / Shared.screenW, y * UnityEngine.Screen.height / Shared.screenH, 0);
		Input.mouseDown[0] = down; Input.mouseHeld[0] = held; Input.mouseUp[0] = up;
	}

	[Fact]
	public void TouchScrollDragsFlicksAndStaysInsideItsContent()
	{
		Play.Menu();
		GUITouchScroll scroll = new GUITouchScroll(false, new Rect(0, 0, 400, 400), new Rect(0, 0, 400, 1000), 100, 10);
		scroll.UpdateRectInteractive(new Rect(0, 0, 400, 400));

		Mouse(300, true, true, false); scroll.Updatee();
		Mouse(280, false, true, false); scroll.Updatee();
		Mouse(260, false, true, false); scroll.Updatee();
		// Moving the finger down from the top of the content cannot scroll below 0.
		Assert.Equal(0, scroll.GetScrollPosition().y);
		Assert.False(scroll.GetFlagInteract(), "past the swipe distance the rows are not buttons");
		Mouse(260, false, false, true); scroll.Updatee();
		Assert.False(scroll.GetFlagInteract(), "nor on the swipe's release");

		Mouse(300, true, true, false); scroll.Updatee();
		Mouse(350, false, true, false); scroll.Updatee();
		Assert.Equal(50, scroll.GetScrollPosition().y);
		Mouse(360, false, false, true); scroll.Updatee();
		Mouse(360, false, false, false);
		float glide = scroll.GetScrollPosition().y;
		scroll.Updatee();
		Assert.True(scroll.GetScrollPosition().y > glide, "a flick glides on");
		// After 400 more updates the glide has run out and the position no longer changes.
		for (int i = 0; i < 400; i++) scroll.Updatee();
		glide = scroll.GetScrollPosition().y;
		scroll.Updatee();
		Assert.Equal(glide, scroll.GetScrollPosition().y);

		Mouse(0, true, true, false); scroll.Updatee();
		Mouse(700, false, true, false); scroll.Updatee();
		// A 700 drag stops at 600, the content's 1000 less the view's 400. The drawn cells fit 600
		// / 100 = 6 and (600 + 400) / 100 = 10.
		Assert.Equal(600, scroll.GetScrollPosition().y);
		Assert.Equal(6, scroll.CellToDrawFirst());
		Assert.Equal(10, scroll.CellToDrawLast());
		Mouse(700, false, false, true); scroll.Updatee();
		Mouse(700, false, false, false); scroll.Updatee();

		Mouse(100, true, true, false); scroll.Updatee();
		Mouse(102, false, true, false); scroll.Updatee();
		Mouse(102, false, false, true); scroll.Updatee();
		Mouse(102, false, false, false);
		float stop = scroll.GetScrollPosition().y;
		scroll.Updatee();
		Assert.Equal(stop, scroll.GetScrollPosition().y);
		// A two-unit move and release is a tap: there is no glide, and the rows act as buttons
		// again.
		Assert.True(scroll.GetFlagInteract(), "a slow release is a tap");

		GUITouchScroll hor = new GUITouchScroll(true, new Rect(0, 0, 400, 400), new Rect(0, 0, 1000, 100), 100, 10);
		hor.UpdateRectInteractive(new Rect(0, 0, 400, 400));
		Mouse(300, true, true, false, 300); hor.Updatee();
		Mouse(300, false, true, false, 250); hor.Updatee();
		Assert.Equal(new Vector2(50, 0), hor.GetScrollPosition());
	}

	[Fact]
	public void CaniCoinsAreTheMarblesWonPlusBoughtLessSpent()
	{
		Play.NewGame();
		PlayerPrefs.SetInt("fase_straight_on_shots", 1);
		PlayerPrefs.SetInt("fase_wake_up_shots", 2);
		PlayerPrefs.SetInt("caniCoinsBought", 100);
		PlayerPrefs.SetInt("skin_glass_green", Shared.TRUE);
		PlayerPrefs.SetInt("trail_tron", Shared.TRUE);
		Play.Launch();
		Play.Click3D("pfBotoFactory", 120);
		// The balance adds 10 and 5 for the one-shot and two-shot bests and the 100 bought, then
		// takes off 8 and 120 for the two owned items: −13.
		Assert.Equal(10 + 5 + 100 - 8 - 120, Shared.GetCaniCoinsTotal());
		Assert.True(Shared.EnoughCaniCoinsToBuy(-13));
		// At −13, a price of −13 is affordable, but buying at −12 fails.
		Assert.False(Shared.BuyItemFactory(-12));
	}

	[Fact]
	public void StatsAwardAtTheirHintsThresholds()
	{
		Play.Menu();
		string shots0 = "achievement_" + Achs.cAchShots0;
		for (int i = 0; i < 9; i++) Stats.AddShot();
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt(shots0));
		Stats.AddShot();
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt(shots0));
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("achievement_" + Achs.cAchShots1));

		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("achievement_" + Achs.cAchPartides0));
		Stats.AddPartidaReload();
		// A reload counts as one game played, but that is not yet enough for the reload
		// achievement.
		Assert.Equal(1, Stats.GetStatInt("Partida"));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchPartides0));
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("achievement_" + Achs.cAchPartidesReload0));

		PlayerPrefs.SetFloat("stat_Gua", 29);
		// Going from 29 to 30 passes the Guas0 and Guas2 thresholds in one step, but not Guas3.
		Stats.AddGua();
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchGuas0));
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchGuas2));
		Assert.Equal(Shared.FALSE, PlayerPrefs.GetInt("achievement_" + Achs.cAchGuas3));
	}
}
