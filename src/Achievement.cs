/*
 * Tracks achievements whose achieved state is persisted through Shared under a key built from the
 * achievement id. Each constructed instance adds to static counts of all achievements and of
 * completed ones, and counts as completed at construction if its stored flag is set. Achieve marks
 * one completed, stores it and raises an alert, and the static helpers report progress from the
 * two counts.
 */
using UnityEngine;

public class Achievement {

	int id;
	string description=string.Empty;
	string explanation=string.Empty;
	private bool flagAchieved;
	private uint idAch;

	public Achievement (uint _idAch, string _description, string _hint){
		Init (_idAch, _description, null, _hint, 0);
	}
	public Achievement (uint _idAch, string _description, Texture2D _tx, string _hint){
		Init (_idAch, _description, _tx, _hint, 0);
	}

	static int idStatic=0;
	/// <summary>
	/// Every call adds to total, so two instances with the same idAch are counted twice. The id
	/// field is a separate sequence number in creation order.
	/// </summary>
	public void Init(uint _idAch, string _description, Texture2D _tx, string _explanation, int _num){
		this.id=Achievement.idStatic;
		Achievement.idStatic++;
		this.idAch=_idAch;
		this.description=_description;
		this.explanation=_explanation;
		this.tx=_tx;
		this.num=_num;
		total++;
		if (Shared.GetInt (GetStrPlayerPrefs (), Shared.FALSE) == Shared.TRUE) {
						flagAchieved = true;
						totalCompleted++;
				}
	}
	public void SetPlayerPref(){
		if (flagAchieved)
			Shared.SetInt (GetStrPlayerPrefs (), Shared.TRUE);
	}
	public string GetDescription(){
		return this.description;
	}
	public string GetExplanation(){
		return this.explanation;
	}
	public bool IsAchieved(){
		return flagAchieved;
	}
	Texture2D tx;
	public Texture2D GetTx(){
		return this.tx;
	}

	public uint IdAch{
		get{return this.idAch;}
	}

	int tipus;
	int num;

	static uint total=0;
	static uint totalCompleted=0;

	public static int TotalCompleted{
		get{return ((int)Achievement.totalCompleted);}
	}
	public static int Total{
		get{return ((int)Achievement.total);}
	}


	/// <summary>
	/// Returns true only on the first call; later calls change nothing and return false.
	/// </summary>
	public bool Achieve (){
		if (!this.flagAchieved) {
			this.flagAchieved=true;
			Shared.SetInt(this.GetStrPlayerPrefs(), Shared.TRUE);
			Achievement.totalCompleted++;
			Shared.Log("ACHS TOTAL: "+Achievement.totalCompleted+" of "+Achievement.total);
			Alerts.AddAchievement(this);
			return true;
		}
		return false;
	}
	public void AlertExplanation(){
		Alerts.AddAchievementExplanation (this);
	}
	
	static float fHelp;
	/// <summary>
	/// Rounds to one decimal: 2 of 3 gives 66.666…, times 10 is 666.67, which rounds to 667, giving
	/// "66.7".
	/// </summary>
	static string GetPorcStr(){
		fHelp = GetPorcFloat () * 100f;
		fHelp *= 10;
		fHelp = Mathf.Round (fHelp);
		fHelp /= 10;
		return fHelp.ToString();
	}

	Texture2D icon;

	string GetStrPlayerPrefs(){
		return "achievement_"+this.idAch.ToString();
	}

	public static string GetPorcCompleted(){
		return GetPorcStr()+"% "+Lang.Get (Lang.tCompleted);
	}

	public static float GetPorcFloat(){
		// With no achievements constructed this is 0/0, which gives NaN.
		return ((float)Achievement.totalCompleted/(float)Achievement.total);
	}

	public static uint GetLeft(){
		return Achievement.total-Achievement.totalCompleted;
	}

}
