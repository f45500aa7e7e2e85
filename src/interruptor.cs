using UnityEngine;

/// <summary>
/// Something in a level that a button switches on and off, found by its nom. The kind shown in
/// the switch notice is the class name (portal, foc, bolt, camp, teletransport, boto, propulsor).
/// A permanent switch allows numChanges changes; a timed one switches back after timeTimer
/// seconds.
/// </summary>
public class interruptor : MonoBehaviour
{
	public string nom = string.Empty;
	public bool flagActive = true;
	public bool flagPermanent = false;
	public int numChanges = 1;
	public bool flagTime = false;
	public float timeTimer = 0f;

	protected int numChangesInt = 0;
	protected Vector3 posCollider;
	protected Vector3 posColliderHide;
	protected Vector3 vHelp;

	/// <summary>How far the collider is parked when it must not be touched.</summary>
	private static readonly Vector3 cDesplColliderHide = new Vector3(0, -10000f, 0);

	private Game game;

	#region Constructor
	public void Set(string _nom, bool _flagActive, bool _flagPermanent, bool _flagTime, float _timeTimer)
	{
		nom = _nom;
		flagActive = _flagActive;
		flagPermanent = _flagPermanent;
		flagTime = _flagTime;
		timeTimer = _timeTimer;
	}
	#endregion Constructor

	void Start()
	{
		Init();
	}

	/// <summary>Puts the object in its starting state.</summary>
	public virtual void Init()
	{
		game = GameObject.Find("Game").GetComponent<Game>();
		if (flagActive)
			On();
		else
			Off();
	}

	protected virtual void On()
	{
	}

	protected virtual void Off()
	{
	}

	/// <summary>
	/// Flips the state and shows it in the switch notice; a timed switch comes back by itself,
	/// with the timer shown meanwhile.
	/// </summary>
	public void Switch()
	{
		Flip();
		if (flagTime)
		{
			game.SetFlagTimer(true);
			CancelInvoke("SwitchBack");
			Invoke("SwitchBack", timeTimer);
		}
	}

	private void SwitchBack()
	{
		game.SetFlagTimer(false);
		Flip();
	}

	private void Flip()
	{
		flagActive = !flagActive;
		if (flagActive)
			On();
		else
			Off();
		game.OpenToast(GetType().Name, flagActive);
	}

	protected virtual void NumChangesIntMesUn()
	{
		numChangesInt++;
	}

	/// <summary>A permanent switch has only its numChanges changes.</summary>
	protected bool IsChangePosible()
	{
		return !flagPermanent || numChangesInt < numChanges;
	}

	/// <summary>The collider's own centre, and a spot far from the level to park it.</summary>
	protected void SetPosCollider(Vector3 _center)
	{
		posCollider = _center;
		posColliderHide = _center + cDesplColliderHide;
	}
}
