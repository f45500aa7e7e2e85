/*
 * Sets fields on the straight_on level's objects directly and checks the results: the force
 * field's strength by distance, direction and pulse, the fire's pulse offset and switch, and the
 * floor button following the first body on it. Pulse checks step one frame at a time until
 * Time.timeSinceLevelLoad, taken modulo the 4 s period, is in the wanted window.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the level objects rest on.</summary>
public class LevelObjectsRulesTests
{
	[Fact]
	public void FieldForceFallsFromTheCentreAndStopsWhenOffOrBetweenPulses()
	{
		Play.Level("straight_on");
		camp field = GameObject.Find("pfCamp").GetComponent<camp>();
		Vector3 centre = field.transform.position;
		field.forsaMax = 300f;
		field.radi = 4f;
		Assert.Equal(Vector3.zero, field.GetForsa(centre + Vector3.right));

		field.flagActive = true;
		// The strength falls off linearly from the centre: 300 × (1 − 1/4) = 225 at one unit and
		// 300 × (1 − 2/4) = 150 at two. At five units it is zero, outside radius 4.
		Assert.Equal(new Vector3(225, 0, 0), field.GetForsa(centre + Vector3.right));
		Assert.Equal(new Vector3(0, 0, -150), field.GetForsa(centre + new Vector3(0, 0, -2)));
		Assert.Equal(Vector3.zero, field.GetForsa(centre + new Vector3(0, 0, 5)));
		field.flagOut = false;
		// With flagOut false the same point is pulled back toward the centre.
		Assert.Equal(new Vector3(-225, 0, 0), field.GetForsa(centre + Vector3.right));

		field.flagIntermitent = true;
		field.timeIntermitentActive = 1f;
		field.timeIntermitentInactive = 3f;
		Play.Run("wait 1");
		while (Mathf.Repeat(Time.timeSinceLevelLoad, 4f) < 1.5f) Play.Run("wait 1");
		Assert.Equal(Vector3.zero, field.GetForsa(centre + Vector3.right));
		while (Mathf.Repeat(Time.timeSinceLevelLoad, 4f) > 0.5f) Play.Run("wait 1");
		Assert.Equal(new Vector3(-225, 0, 0), field.GetForsa(centre + Vector3.right));
	}

	[Fact]
	public void PulseOffsetShiftsWhenTheFireTurnsOnAndOff()
	{
		Play.Level("straight_on");
		foc fire = GameObject.Find("pfFoc").GetComponent<foc>();
		ParticleEmitter flames = fire.transform.Find("foc").particleEmitter;
		fire.timeIntermitentOffset = 1f;
		while (Mathf.Repeat(Time.timeSinceLevelLoad, 4f) < 0.5f || Mathf.Repeat(Time.timeSinceLevelLoad, 4f) > 0.9f) Play.Run("wait 1");
		Assert.True(flames.emit);
		while (Mathf.Repeat(Time.timeSinceLevelLoad, 4f) < 1.1f) Play.Run("wait 1");
		// Without an offset the fire burns until a phase of about 2 s, as
		// FireBurnsInItsPulseAndKillsTheMarble checks.
		Assert.False(flames.emit, "one second early, by the offset");

		fire.Switch();
		Play.Run("wait 200");
		Assert.False(flames.emit, "switched off, it does not pulse");
	}

	[Fact]
	public void ButtonFollowsOnlyTheFirstThingOnIt()
	{
		Play.Level("straight_on");
		GameObject pad = GameObject.Find("pfBoto");
		Transform graphic = pad.transform.Find("botoGrf");
		Transform marble = GameObject.Find("pfCanicaPlayer").transform;
		GameObject crate = new GameObject("caixa");
		crate.tag = "caixa";
		crate.AddComponent<Rigidbody>();
		crate.AddComponent<SphereCollider>();
		crate.transform.position = new Vector3(20, 0.5f, 0);

		marble.position = pad.transform.position + new Vector3(0, 0.5f, 0);
		Play.Run("wait 10");
		crate.transform.position = pad.transform.position + new Vector3(0.5f, 0.5f, 0);
		Play.Run("wait 10");
		Assert.Equal(1, Stats.GetStatInt("ButtonPressed"));

		crate.transform.position = new Vector3(20, 0.5f, 0);
		Play.Run("wait 10");
		Assert.True(graphic.localPosition.y < -0.3f, "the crate was not the first: its leaving does not raise the pad");
		marble.position = new Vector3(0, 0.5f, 0);
		Play.Run("wait 10");
		Assert.Equal(0f, graphic.localPosition.y, 2);
	}
}
