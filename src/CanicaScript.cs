using UnityEngine;

/// <summary>
/// The player's marble: dressed from the factory's choice, pushed by the shots, rolling with its
/// sounds and counters until it rests and the next turn starts. It ends in the hole, and falling
/// below the scene puts it back on the spot of the last shot.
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

	public float radi = 0.5f;

	private Game game;
	private Vector3 posStepBack;
	private Vector3 posAnt;
	private uint estat = Shared.C_CANICA_STILL;
	/// <summary>A shot was made: from its rest on, the previous shot's arrow shows.</summary>
	private bool flagShot;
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
		Audio.PlayCanica(Audio.shot);
		rigidbody.WakeUp();
		rigidbody.AddForce(_forsa);
		Estat = Shared.C_CANICA_MOVING;
	}

	/// <summary>Back to the spot before the last shot, at rest.</summary>
	public void StepBack()
	{
		Audio.PlayCanica(Audio.step_back);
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
		if (Estat != Shared.C_CANICA_MOVING)
			return;

		if (transform.position.y < cYFall)
		{
			game.fExplosio(transform.position);
			Stats.AddDieFall();
			Audio.PlayCanica(Audio.fall);
			BackToSpot();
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

	void OnCollisionEnter(Collision _collision)
	{
		fHelp = _collision.relativeVelocity.magnitude;
		if (fHelp < cVelBounce)
			return;
		Stats.AddBounce();
		Audio.PlayCanica(fHelp > cVelBounceHard ? Audio.rebot_hard : Audio.rebot_soft);
	}

	/// <summary>The hole's trigger: the marble stops in it and the level ends.</summary>
	void OnTriggerEnter(Collider _other)
	{
		if (Estat == Shared.C_CANICA_GUA || !_other.CompareTag("forat"))
			return;
		Estat = Shared.C_CANICA_GUA;
		rigidbody.velocity = Vector3.zero;
		rigidbody.Sleep();
		Audio.EstatCanica = Audio.C_PAUSE;
		game.SetCamEstatFi(_other.gameObject);
		Fases.SetGua();
	}
}
