/*
 * Plays the straight_on level through the host and checks each level object as the marble meets
 * it, along with the second-chance item and the opening fade. The helpers look objects up by name
 * on every call, so they find the new objects after a restart. Several waits step one frame at a
 * time until a stat or a position changes, up to a cap, and then run a few extra frames before the
 * assertions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level objects of the host's level scene, played through the host.</summary>
public class LevelObjectsTests
{
	private static Transform Marble() { return GameObject.Find("pfCanicaPlayer").transform; }
	private static camp Field() { return GameObject.Find("pfCamp").GetComponent<camp>(); }
	private static boto Pad() { return GameObject.Find("pfBoto").GetComponent<boto>(); }
	/// <summary>
	/// The pad graphic's local height: the assertions expect 0 when raised and below −0.3 when
	/// pressed.
	/// </summary>
	private static float PadHeight() { return GameObject.Find("pfBoto").transform.Find("botoGrf").localPosition.y; }

	/// <summary>Left, onto the floor button and past it.</summary>
	private static void ShootOverTheButton()
	{
		Play.ShootTowards(Vector3.left, 0.6f);
	}

	[Fact]
	public void FloorButtonSinksCountsAndSwitchesTheFieldWithItsNotice()
	{
		Play.Level("straight_on");
		// With flagTime off the field does not switch back on a timer, unlike
		// TimedSwitchShowsTheTimerAndGoesBack.
		Field().flagTime = false;
		Pad().flagOutFunction = true;
		ShootOverTheButton();
		for (int i = 0; i < 60 && Stats.GetStatInt("ButtonPressed") == 0; i++) Play.Run("wait 1");
		Play.Run("wait 4");
		Assert.True(PadHeight() < -0.3f, "the pad sinks");
		Assert.NotEmpty(Pad().audio.oneShots);
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchButtonPressed0));
		Assert.True(Field().flagActive);
		Assert.Contains(GUI.Drawn, t => t.texture == "interruptorCamp" && t.visible);
		Assert.Contains(GUI.Drawn, t => t.texture == "ok" && t.visible);

		// Runs for up to 200 frames until the marble is past x −5.6, off the pad.
		for (int i = 0; i < 200 && Marble().position.x > -5.6f; i++) Play.Run("wait 1");
		Play.Run("wait 10");
		Assert.Equal(0f, PadHeight(), 2);
		Assert.False(Field().flagActive, "leaving switches again, with flagOutFunction");
		Assert.Contains(GUI.Drawn, t => t.texture == "interruptorCross");
	}

	[Fact]
	public void PermanentButtonStopsAfterItsChanges()
	{
		Play.Level("straight_on");
		Field().flagTime = false;
		Pad().flagPermanent = true;
		// With one allowed change the press uses it up, so the release, and a later press, change
		// neither the field nor the counter.
		Pad().numChanges = 1;
		ShootOverTheButton();
		Play.Run("wait 300");
		Assert.Equal(1, Stats.GetStatInt("ButtonPressed"));
		Assert.True(Field().flagActive, "the press switched it; the release was past the one change");

		Marble().GetComponent<CanicaScript>().StepBack();
		Play.Run("wait 60");
		ShootOverTheButton();
		Play.Run("wait 300");
		Assert.Equal(1, Stats.GetStatInt("ButtonPressed"));
	}

	[Fact]
	public void ForceFieldPushesWhileOnWithFadingRings()
	{
		Play.Level("straight_on");
		camp field = Field();
		Rigidbody rb = Marble().rigidbody;
		Marble().position = field.transform.position + new Vector3(1, 0, 0);
		Play.Run("wait 5");
		// The field starts off, so the marble one unit from its centre stays still.
		Assert.Equal(Vector3.zero, rb.velocity);

		field.Switch();
		Play.Run("wait 2");
		Assert.True(rb.velocity.x > 0.5f, "pushed out: " + rb.velocity);
		Play.Run("wait 100");
		GameObject[] rings = Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Where(t => t.name == "pfAnell(Clone)").Select(t => t.gameObject).ToArray();
		Assert.InRange(rings.Length, 2, 3);
		// The smallest ring is taken as the youngest, and it must be more opaque than the largest.
		GameObject young = rings.OrderBy(r => r.transform.localScale.x).First(), old = rings.OrderBy(r => r.transform.localScale.x).Last();
		Assert.True(young.renderer.material.GetColor("_TintColor").a > old.renderer.material.GetColor("_TintColor").a);
	}

	[Fact]
	public void FireBurnsInItsPulseAndKillsTheMarble()
	{
		Play.Level("straight_on");
		ParticleEmitter flames = GameObject.Find("pfFoc").transform.Find("foc").particleEmitter;
		SphereCollider hot = GameObject.Find("pfFoc").GetComponent<SphereCollider>();
		while (Mathf.Repeat(Time.timeSinceLevelLoad, 4f) > 1.9f) Play.Run("wait 1");
		Assert.True(flames.emit);
		Assert.Equal(Vector3.zero, hot.center);
		while (Mathf.Repeat(Time.timeSinceLevelLoad, 4f) < 2.1f) Play.Run("wait 1");
		Assert.False(flames.emit);
		Assert.True(hot.center.y < -1000f, "parked away");

		Vector3 start = Marble().position;
		while (Mathf.Repeat(Time.timeSinceLevelLoad, 4f) < 3.3f) Play.Run("wait 1");
		Play.ShootTowards(Vector3.right, 0.4f);
		for (int i = 0; i < 200 && Stats.GetStatInt("DieFire") == 0; i++) Play.Run("wait 1");
		Assert.Equal(1, Stats.GetStatInt("DieFire"));
		Assert.Equal(1, Stats.GetStatInt("Die"));
		Assert.NotNull(GameObject.Find("pfExplo(Clone)"));
		Play.Run("wait 2");
		// After the death the marble is back where it stood before the shot.
		Assert.Equal(start, Marble().position);
	}

	[Fact]
	public void MushroomPushesTheMarbleBackAndSpringsBack()
	{
		Play.Level("straight_on");
		Transform pad = GameObject.Find("pfBolet").transform.Find("sub");
		Play.ShootTowards(Vector3.back, 1f);
		for (int i = 0; i < 200 && Stats.GetStatInt("Bolet") == 0; i++) Play.Run("wait 1");
		Assert.True(pad.localScale.x > 1.1f, "squashed by the impact");
		Play.Run("wait 2");
		Assert.Equal(1, Stats.GetStatInt("Bolet"));
		// The mushroom hit counts under Bolet, not as a bounce.
		Assert.Equal(0, Stats.GetStatInt("Bounces"));
		Assert.True(Marble().rigidbody.velocity.z > 1f, "pushed back off the pad");
		Play.Run("wait 120");
		Assert.Equal(1f, pad.localScale.x, 2);
		Assert.Equal(1, Stats.GetStatInt("Bolet"));
	}

	[Fact]
	public void TimedSwitchShowsTheTimerAndGoesBack()
	{
		Play.Level("straight_on");
		ShootOverTheButton();
		for (int i = 0; i < 60 && !Field().flagActive; i++) Play.Run("wait 1");
		// At 0.025 s a frame, the 2 + 100 frames after the switch are about 2.6 s, inside its 4 s.
		// Seventy more frames bring the total to about 4.3 s, past the 4 s.
		Play.Run("wait 2");
		Assert.Contains(GUI.Drawn, t => t.texture == "clock");
		Play.Run("wait 100");
		Assert.True(Field().flagActive, "on for its 4 s");
		Play.Run("wait 70");
		Assert.False(Field().flagActive);
		Assert.DoesNotContain(GUI.Drawn, t => t.texture == "clock");
	}

	[Fact]
	public void SecondChanceItemIsSavedOnceAndOffersTheButton()
	{
		Play.Level("straight_on");
		Play.ShootTowards(new Vector3(1, 0, 1), 0.6f);
		Play.Run("wait 60");
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("fase_straight_on_plus"));
		Assert.True(Play.Shows(Lang.Get(Lang.tPlusGet)), Host.Screen());
		Assert.Equal(Shared.TRUE, PlayerPrefs.GetInt("achievement_" + Achs.cAchSecondChancesTotals0));
		// The pickup also takes the item out of the scene.
		Assert.Null(GameObject.Find("pfPlus"));

		Play.Run("click 640 700");
		Play.Run("wait 200");
		Assert.True(Play.ShowsStyle("botoPlus"));

		Host.Start("straight_on");
		Play.Run("wait 40");
		Play.Run("click 640 100");
		Play.Run("wait 30");
		Play.ShootTowards(new Vector3(1, 0, 1), 0.6f);
		Play.Run("wait 60");
		// On the restart the item counts as already saved, and the saved total stays at 1.
		Assert.True(Play.Shows(Lang.Get(Lang.tPlusAlready)));
		Assert.Equal(1, Fase.GetPlusTotals());
	}

	[Fact]
	public void LevelFadesInAndTheFadeGoes()
	{
		Play.NewGame();
		Host.Start("straight_on");
		// On the first frame the black fade is almost opaque. After 45 frames it is nearly clear,
		// but its FadeTexture object stays until as many as 100 more frames have run.
		Assert.Contains(GUI.Drawn, t => t.texture == "black" && t.alpha > 0.9f);
		Play.Run("wait 45");
		Assert.DoesNotContain(GUI.Drawn, t => t.texture == "black" && t.alpha > 0.05f);
		Assert.NotNull(GameObject.Find("FadeTexture"));
		Play.Run("wait 100");
		Assert.Null(GameObject.Find("FadeTexture"));
	}
}
