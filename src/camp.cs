/*
 * A radial force field built on intermitent. Each physics step, rigidbodies inside the sphere
 * trigger are pushed away from the center, or pulled toward it when flagOut is false. The strength
 * falls linearly from forsaMax at the center to zero at radi. While it is active, Update spins the
 * antena and every 0.75 s spawns a ring that grows outward or shrinks inward over 2 s, fading via
 * SetAlpha and destroyed by KillAnell.
 */
using UnityEngine;
using System.Collections;
//forsa model

//forsaActual = forsaMax * (1 - (dist / radi))

public class camp : intermitent {
	public float forsaMax = 300f;
	public bool flagOut = true;
	
	public float radi;
	private SphereCollider colisionador;
	private Vector3 pos;
	private float porc;
	private float dist;
	
	private Quaternion qHelp;
	private GameObject goHelp;
	private GameObject anell;
	
	private Color colHelp = new Color(1f, 1f, 0.5f, 0f);
	private float fHelp;
	private float tempsAnt = 0;
	private const float tempsOnaInterval = .75f;
	private const float tempsOna = 2f;
	System.Collections.Hashtable ht;
	
	private GameObject antena;
	
	#region Constructor
	public void Set(string _nom, float _forsaMax, float _radi, bool _flagOut, bool _flagActive, bool _flagPermanent, bool _flagTime, float _timeTimer, bool _flagIntermitent, float _timeIntermitentActive, float _timeIntermitentInactive, float _timeIntermitentOffset) {
		forsaMax = _forsaMax;
		radi = _radi;
		
		Set(_nom, _flagActive, _flagPermanent, _flagTime, _timeTimer, _flagIntermitent, _timeIntermitentActive, _timeIntermitentInactive, _timeIntermitentOffset);
	}
	#endregion Constructor
	
	public override void Init() {
		if(flagOut) {
			anell = Resources.Load("pfAnell") as GameObject;
		} else {
			anell = Resources.Load("pfAnellIn") as GameObject;
		}
		
		antena = transform.Find("antena").gameObject;
		
		colisionador = GetComponent<SphereCollider>();
		colisionador.radius = radi;
		
		// The center is cached once, so moving the object after Init does not move the force
		// origin.
		pos = transform.position + colisionador.center;
		
		base.Init();
	}
	
	public Vector3 GetForsa(Vector3 p) {
		if(flagActive) {
			// During the inactive phase of the intermittent cycle there is no force.
			if(flagIntermitent && !flagIntermitentActive) return Vector3.zero;
			
			dist = Vector3.Distance(pos, p);
			// With radi 4, dist 1 and forsaMax 300, porc is 0.75 and the force is 225; beyond the
			// radius the clamp gives 0.
			porc = 1 - (dist / radi);
			porc = Mathf.Clamp(porc, 0, 1);
			if(flagOut) {
				vHelp = p - pos;
			} else {
				vHelp = pos - p;
			}
			// At exactly the center the direction normalizes to zero, so no force is applied.
			vHelp.Normalize();
			vHelp = vHelp * (forsaMax * porc);
			return vHelp;
		} else {
			return Vector3.zero;	
		}
	}
	
	private void Update() {
		BaseUpdate();
		
		if(flagActive && flagIntermitentActive) {
			Ona();
			antena.transform.Rotate(Vector3.up * Time.deltaTime * 180);
		}
	}
	
	private void OnTriggerStay(Collider other) {
		other.attachedRigidbody.AddForce( GetForsa(other.transform.position) );
	}
	
	private void Ona() {
		// Rings are spawned on a Time.fixedTime interval, independent of the frame rate.
		if(Time.fixedTime-tempsAnt>tempsOnaInterval) {
			tempsAnt = Time.fixedTime;
			qHelp = Quaternion.identity;
			qHelp.eulerAngles = new Vector3(90, 0, 0);
			goHelp = Instantiate(anell, pos, qHelp) as GameObject;
			
			ht = new Hashtable();
			// The ring's full size is the field's diameter.
			vHelp = Vector3.one * radi * 2;
			if(flagOut) {
				goHelp.transform.localScale = Vector3.zero;
				ht.Add("scale", vHelp);
			} else {
				goHelp.transform.localScale = vHelp;
				ht.Add("scale", Vector3.zero);
				// Inward rings start fully transparent and full size; SetAlpha then raises alpha
				// as they shrink.
				goHelp.renderer.material.SetColor("_TintColor", new Color(1, 1, 1, 0));
			}
			ht.Add("time", tempsOna);
			ht.Add("easeType", iTween.EaseType.linear);
			ht.Add("oncomplete", "KillAnell");
			ht.Add("oncompletetarget", gameObject);
			ht.Add("oncompleteparams", goHelp);
			ht.Add("onupdate", "SetAlpha");
			ht.Add("onupdatetarget", gameObject);
			ht.Add("onupdateparams", goHelp);
			iTween.ScaleTo(goHelp, ht);
		}
	}
	
	public void SetAlpha(GameObject go) {
		// Alpha is 1 minus scale over diameter: an outward ring at half size has alpha 0.5 and
		// vanishes at full size.
		fHelp = 1 - (go.transform.localScale.x / (radi * 2));
		colHelp = new Color(1f, 1f, 1f, fHelp);
	
		go.renderer.material.SetColor("_TintColor", colHelp);
	}
	
	public void KillAnell(GameObject go) {
		Destroy(go);
	}
	
	private void OnDrawGizmosSelected() {
		Gizmos.color = Color.blue;
		Gizmos.DrawWireSphere(transform.position, radi);
	}
}
