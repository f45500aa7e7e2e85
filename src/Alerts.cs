using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A queue of Alert shown one at a time: each slides down from above the screen, stays, and slides
/// back up before the next one comes. Times are real seconds, so alerts move while the game is
/// paused.
/// </summary>
public class Alerts
{
	private const float cTimeIn = 0.4f;
	private const float cTimeShow = 2.5f;
	private const float cTimeShowExplanation = 4f;
	private const float cTimeOut = 0.4f;
	private const float cAlt = Shared.botRodo + Shared.boxMargin * 2;
	private const float cAltExplanation = cAlt + Shared.boxLine * 3;

	private static Queue<Alert> arAlerts = new Queue<Alert>();
	private static Alert alert;
	private static float timeStart;
	private static float posY;
	private static Texture2D txUnlock;
	private static Rect rHelp;

	/// <summary>Keeps the waiting alerts and the one showing, so they go on in the new scene.</summary>
	public static void Init()
	{
		txUnlock = Resources.Load("Textures/Gui/Unlock") as Texture2D;
	}

	public static void AddAchievement(Achievement _ach)
	{
		arAlerts.Enqueue(new Alert(Lang.Get(Lang.tNewAchievement), _ach.GetDescription(), string.Empty, _ach.GetTx(), Alert.C_ACHIEVEMENT));
	}

	public static void AddAchievementExplanation(Achievement _ach)
	{
		arAlerts.Enqueue(new Alert(Lang.Get(Lang.tAchievement), _ach.GetDescription(), _ach.GetExplanation(), _ach.GetTx(), Alert.C_EXPLANATION));
	}

	public static void AddFaseUnlock(int _num, string _nom)
	{
		arAlerts.Enqueue(new Alert(string.Format(Lang.Get(Lang.tLevelUnlocked), _num), string.Format(Lang.Get(Lang.tLevelUnlockedDescription), _nom), string.Empty, txUnlock, Alert.C_UNLOCK_LEVEL));
	}

	private static float GetAlt()
	{
		return alert.GetTipus() == Alert.C_EXPLANATION ? cAltExplanation : cAlt;
	}

	/// <summary>Takes the next alert when none shows, and moves the one showing.</summary>
	public static void Updatee()
	{
		if (alert == null)
		{
			if (arAlerts.Count == 0)
				return;
			alert = arAlerts.Dequeue();
			timeStart = Time.realtimeSinceStartup;
			if (alert.GetTipus() == Alert.C_ACHIEVEMENT)
				Audio.PlayOneShot(Audio.achievement);
		}

		float t = Time.realtimeSinceStartup - timeStart;
		float show = alert.GetTipus() == Alert.C_EXPLANATION ? cTimeShowExplanation : cTimeShow;
		float hide = -GetAlt() - Shared.boxMargin;
		if (t < cTimeIn)
			posY = Mathf.Lerp(hide, Shared.boxMargin, t / cTimeIn);
		else if (t < cTimeIn + show)
			posY = Shared.boxMargin;
		else if (t < cTimeIn + show + cTimeOut)
			posY = Mathf.Lerp(Shared.boxMargin, hide, (t - cTimeIn - show) / cTimeOut);
		else
			alert = null;
	}

	public static void OnGuii()
	{
		if (alert == null)
			return;
		GUI.BeginGroup(new Rect(Shared.screenWhalf - Shared.boxWCreditsHalf, posY, Shared.boxWCredits, GetAlt()));
		GUI.Box(new Rect(0, 0, Shared.boxWCredits, GetAlt()), string.Empty);
		if (alert.GetTx() != null)
			GUI.DrawTexture(new Rect(Shared.boxMargin, Shared.boxMargin, Shared.botRodo, Shared.botRodo), alert.GetTx());
		rHelp = new Rect(Shared.botRodo + Shared.boxMargin * 2, Shared.boxMargin, Shared.boxWCredits - Shared.botRodo - Shared.boxMargin * 3, Shared.boxLine);
		GUI.Label(rHelp, alert.GetTitol(), "creditsMain");
		rHelp.y += Shared.boxInlineBig;
		GUI.Label(rHelp, alert.GetDescription(), "statsTxt");
		if (alert.GetDetail() != string.Empty)
		{
			rHelp.y += Shared.boxLine;
			rHelp.height = Shared.boxLine * 3;
			GUI.Label(rHelp, alert.GetDetail(), "statsTxt");
		}
		GUI.EndGroup();
	}
}
