/*
 * A fire hazard driven by intermitent: On starts particle emission and restores the collider's
 * position, and Off stops emission and moves the collider to its hidden position.
 */
using UnityEngine;

public class foc : intermitent {
	private ParticleEmitter fx;
	private SphereCollider coli;
	
	public override void Init() {
		fx = transform.Find("foc").gameObject.GetComponent<ParticleEmitter>();
		coli = base.collider as SphereCollider;
		
		SetPosCollider(coli.center);
		
		base.Init();
	}
	
	protected override void On() {
		base.On();
		
		fx.emit = true;
		
		coli.center = posCollider;
	}
	
	protected override void Off() {
		base.Off();
		
		fx.emit = false;
		
		coli.center = posColliderHide;
	}
	
	private void Update() {
		BaseUpdate();
		
	}
}
