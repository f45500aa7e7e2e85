using UnityEngine;

/// <summary>
/// The player's marble: dressed from the factory's choice, pushed by the shots, rolling with its
/// sounds and counters until it rests and the next turn starts. It ends in the hole; the fire, or
/// falling below the scene, puts it back on the spot of the last shot. Mushrooms push it off, and
/// it picks up the level's second chance.
/// </summary>
public class CanicaScript : MonoBehaviour
{
	/// <summary>Below this speed the marble counts as resting.</summary>
	private const float cVelStill = 0.2f;
	/// <summary>At this speed the roll sound plays at full pitch.</summary>
	private const float cVelMax = 10f;
	/// <summary>Impacts faster than this count as bounces, and sound hard.</summary>
	private const float cVelBounce = 1f;
	private const float cVelBounceHard = 5f;
	/// <summary>Below this height the marble has fallen off the scene.</summary>
	private const float cYFall = -20f;
	/// <summary>The picture of the second-chance messages.</summary>
	private const string cTxPlus = "segonaOportunitat";

	public float radi = 0.5f;

	private Game game;
	private Vector3 posStepBack;
	private Vector3 posAnt;
	private uint estat = Shared.C_CANICA_STILL;
	/// <summary>A shot was made: from its rest on, the previous shot's arrow shows.</summary>
	private bool flagShot;
	/// <summary>The last shot can still be stepped back.</summary>
	private bool flagStepBack;
	private Vector3 vHelp;
	private float fHelp;

	void Awake()
	{
		game = GameObject.Find("Game").GetComponent<Game>();
		radi = ((SphereCollider)collider).radius * transform.lossyScale.x;
		posStepBack = transform.position;
		posAnt = transform.position;
	}

	public uint Estat
	{
		get { return estat; }
		set { estat = value; }
	}

	/// <summary>
	/// Dresses the marble with the factory's choice and lets it settle: its rest starts the first
	/// turn.
	/// </summary>
	public void FaseLoaded()
	{
		Factory.Constructor();
		Dress(Factory.GetShape());
		renderer.material = Factory.GetSkin().GetMaterial();
		Dress(Factory.GetInside());
		Dress(Factory.GetDust());
		Dress(Factory.GetTrail());
		posStepBack = transform.position;
		Estat = Shared.C_CANICA_MOVING;
	}

	/// <summary>A part of the factory's marble, carried along with it.</summary>
	private void Dress(Skin _part)
	{
		GameObject go = _part.GetGameObject();
		if (go != null)
			(Instantiate(go, transform.position, Quaternion.identity) as GameObject).transform.parent = transform;
	}

	/// <summary>The shot: the spot is kept for a step back, and the marble is pushed.</summary>
	public void Dispara(Vector3 _forsa)
	{
		posStepBack = transform.position;
		flagShot = true;
		flagStepBack = true;
		Audio.PlayCanica(Audio.shot);
		rigidbody.WakeUp();
		rigidbody.AddForce(_forsa);
		Estat = Shared.C_CANICA_MOVING;
	}

	/// <summary>Back to the spot before the last shot, at rest, once a shot: false when there is
	/// none to step back.</summary>
	public bool StepBack()
	{
		if (!flagStepBack)
			return false;
		flagStepBack = false;
		Audio.PlayCanica(Audio.step_back);
		BackToSpot();
		return true;
	}

	/// <summary>Blown up, and back on the spot of the last shot.</summary>
	private void Die(AudioClip _clip)
	{
		game.fExplosio(transform.position);
		Audio.PlayCanica(_clip);
		BackToSpot();
	}

	private void BackToSpot()
	{
		transform.position = posStepBack;
		posAnt = posStepBack;
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		rigidbody.Sleep();
		Estat = Shared.C_CANICA_MOVING;
	}

	void FixedUpdate()
	{
		// Something pushed the resting marble: it rolls as after a shot, and its rest gives the
		// turn back.
		if (Estat == Shared.C_CANICA_STILL && rigidbody.velocity.magnitude >= cVelStill)
		{
			Estat = Shared.C_CANICA_MOVING;
			game.SetEstatProces();
		}
		if (Estat != Shared.C_CANICA_MOVING)
			return;

		if (transform.position.y < cYFall)
		{
			Stats.AddDieFall();
			Die(Audio.fall);
			return;
		}

		fHelp = (transform.position - posAnt).magnitude;
		if (fHelp > 0)
			Stats.AddDistance(fHelp);
		posAnt = transform.position;

		fHelp = rigidbody.velocity.magnitude;
		if (fHelp < cVelStill)
		{
			Estat = Shared.C_CANICA_STILL;
			Audio.EstatCanica = Audio.C_PAUSE;
			game.SetEstatTorn();
			if (flagShot)
				game.SetFletxaAntRendererEnabled(true);
		}
		else
		{
			Audio.EstatCanica = Audio.C_ROLL;
			Audio.CanicaPitch(Mathf.Clamp01(fHelp / cVelMax));
		}
	}

	/// <summary>A mushroom pushes the marble off by its force, and is not a bounce.</summary>
	void OnCollisionEnter(Collision _collision)
	{
		bounce bolet = _collision.transform.parent != null ? _collision.transform.parent.GetComponent<bounce>() : null;
		if (bolet != null)
		{
			Stats.AddBolet();
			rigidbody.AddForce(_collision.contacts[0].normal * bolet.GetForsa(_collision.relativeVelocity));
			return;
		}
		fHelp = _collision.relativeVelocity.magnitude;
		if (fHelp < cVelBounce)
			return;
		Stats.AddBounce();
		Audio.PlayCanica(fHelp > cVelBounceHard ? Audio.rebot_hard : Audio.rebot_soft);
	}

	/// <summary>
	/// The hole's trigger stops the marble and ends the level; the fire kills it; the second-chance
	/// item is picked up.
	/// </summary>
	void OnTriggerEnter(Collider _other)
	{
		if (Estat == Shared.C_CANICA_GUA)
			return;
		if (_other.GetComponent<foc>() != null)
		{
			Stats.AddDieFire();
			Die(Audio.foc);
			return;
		}
		if (_other.CompareTag("plus"))
		{
			PickPlus(_other.gameObject);
			return;
		}
		if (!_other.CompareTag("forat"))
			return;
		Estat = Shared.C_CANICA_GUA;
		rigidbody.velocity = Vector3.zero;
		rigidbody.Sleep();
		Audio.EstatCanica = Audio.C_PAUSE;
		game.SetCamEstatFi(_other.gameObject);
		Fases.SetGua();
	}

	/// <summary>The level's second chance: saved the first time, else only a message.</summary>
	private void PickPlus(GameObject _plus)
	{
		Destroy(_plus);
		if (Fases.GetFlagPlus())
		{
			game.SetMissatgeTxt(cTxPlus, Lang.Get(Lang.tPlusAlready));
			return;
		}
		Fases.SetFlagPlus();
		game.SetMissatgeTxt(cTxPlus, Lang.Get(Lang.tPlusGet));
	}
}
