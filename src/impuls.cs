using UnityEngine;

/// <summary>
/// The shot's particle burst behind the marble while aiming: the more power, the more particles
/// and the faster they fly, by Game's impuls settings.
/// </summary>
public class impuls : MonoBehaviour
{
	private ParticleEmitter emitter;

	public void Init()
	{
		emitter = GetComponentInChildren<ParticleEmitter>();
		emitter.minEnergy = Game.impulsEnergy;
		emitter.maxEnergy = Game.impulsEnergy;
	}

	public void Emitir(bool _flag)
	{
		emitter.emit = _flag;
	}

	public void Reset()
	{
		emitter.ClearParticles();
		Porc(0);
	}

	/// <summary>The power, 0..1.</summary>
	public void Porc(float _porc)
	{
		emitter.minEmission = Game.impulsEmission * _porc;
		emitter.maxEmission = Game.impulsEmission * _porc;
		emitter.localVelocity = new Vector3(0, 0, Game.impulsVel * _porc);
		emitter.rndVelocity = Vector3.one * Game.impulsVelRand * _porc;
	}
}
