/*
 * A pressure plate built on interruptor. Init collects every interruptor in the scene whose nom
 * equals nomObjectToActivate and tints the plate by estil. When an object tagged "caixa" or
 * "canica" enters the trigger, the plate sinks, plays a sound, records a press in Stats, calls
 * Switch on each collected target and counts one change. When that same object leaves, the plate
 * rises, and the targets are toggled again only if flagOutFunction is set. Init must run before
 * any trigger event, because it assigns botoGrf, posUp and coli.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class boto : interruptor {
	private GameObject botoGrf;
	public enum Estil {
		Red = 0,
		Blue = 1,
		Yellow = 2,
		Green = 3
	}
	public Estil estil;
	/// <summary>
	/// Resting local y of the graphic, captured in Init; Anim offsets every target from it.
	/// </summary>
	private float posUp;
	/// <summary>
	/// Offset added to posUp while pressed; for example, with posUp 0.5 the pressed graphic moves
	/// to local y 0.05.
	/// </summary>
	private float posDown = -.45f;
	private float tempsDown = .1f;
	public bool flagOutFunction = false;
	
	public string ObjectTypeToActivate = "portal";
	public string nomObjectToActivate = "portal";
	/// <summary>
	/// Filled once in Init and toggled as a whole by Action; it stays empty when no name matches.
	/// </summary>
	private List<interruptor> arGoToActivate = new List<interruptor>();
	
	private BoxCollider coli;
	
	/// <summary>
	/// Only the first object to enter is tracked, so a second box landing on a held plate is
	/// ignored, and only that first object's exit releases the plate.
	/// </summary>
	private bool flagElementOnTriggerEnter = false;
	private int idFirstElementOnTriggerEnter = 0;
	
	#region Constructor
	public void Set(string _nom, bool _flagActive, bool _flagPermanent, bool _flagTime, float _timeTimer, string _ObjectTypeToActivate, string _nomObjectToActivate) {
		base.Set(_nom, _flagActive, _flagPermanent, _flagTime, _timeTimer);
		
		ObjectTypeToActivate = _ObjectTypeToActivate;
		nomObjectToActivate = _nomObjectToActivate;
	}
	#endregion Constructor
	
	public override void Init () {
		botoGrf = transform.Find("botoGrf").gameObject;
		posUp = botoGrf.transform.localPosition.y;
		
		
		
		// With "nothing", or with a type string outside these cases, no lookup is made, the list
		// stays empty and Action does nothing.
		if(nomObjectToActivate!="nothing") {
			switch(ObjectTypeToActivate) {
				case "portal":
				case "foc":
				case "bolt":
				case "camp":
				case "teletransport":
				case "boto":
				case "propulsor":
								
					// Matching is by nom alone, so several objects that share the name are all
					// added and all toggled together.
					interruptor[] arIn = (interruptor[])FindObjectsOfType(typeof(interruptor));
					foreach(interruptor t in arIn) {
						if(t.nom==nomObjectToActivate) {
							arGoToActivate.Add(t);	
						}
					}
											
					break;
			}
		}
		
		base.Init();
		// The BoxCollider's current center is stored as the visible position, so
		// NumChangesIntMesUn can later swap it for posColliderHide.
		coli = base.collider as BoxCollider;
		SetPosCollider(coli.center);
		
		// Red has no case and keeps the material's own color.
		switch(estil) {
			case Estil.Blue:
				botoGrf.renderer.material.color = Color.blue;
				break;
			case Estil.Yellow:
				botoGrf.renderer.material.color = Color.yellow;
				break;
			case Estil.Green:
				botoGrf.renderer.material.color = Color.green;
				break;
		}
	}
	
	protected override void On() {
		base.On();
		// On raises the graphic to rest and Off sinks it, so the plate's look follows the switch
		// state as well as the triggers.
		Anim(0f);
		Audio.PlayOneShotScene(audio, Audio.boto3D);
	}
	
	protected override void Off() {
		base.Off();
		Anim(posDown);
		Audio.PlayOneShotScene(audio, Audio.boto3D);
	}
	
	private void Action() {
		if(arGoToActivate.Count>0) {
			switch(ObjectTypeToActivate) {
				case "portal":
				case "foc":
				case "bolt":
				case "camp":
				case "boto":
				case "teletransport":
				case "propulsor":
					foreach(interruptor go in arGoToActivate) {
						go.GetComponent<interruptor>().Switch();		
					}
					break;
			}
		}
	}
	
	public void Anim(float despl) {
		// Stops any running tween first, so a quick press and release do not fight over the
		// graphic.
		iTween.Stop(botoGrf);
		
		Hashtable ht = new Hashtable();
		// The target is an absolute local y, not a relative move, so repeated calls never drift.
		ht.Add("y", posUp + despl);
		ht.Add("time", tempsDown);
		ht.Add("isLocal", true);
		ht.Add("easeType", iTween.EaseType.easeInSine);
	
		iTween.MoveTo(botoGrf, ht);
	}

	
	protected override void NumChangesIntMesUn() {
		base.NumChangesIntMesUn();
		
		// Once a permanent plate has used all its changes, its collider moves to the hidden
		// position so it stops receiving triggers.
		if(flagPermanent && numChangesInt>=numChanges) {
			coli.center = posColliderHide;
		}
	}
	
	private void OnTriggerEnter(Collider other) {
		// The same IsChangePosible and flagActive gate applies to exit, so a plate disabled while
		// held receives no release for that exit.
		if(IsChangePosible() && flagActive) {
			switch(other.tag) {
				case "caixa":
				case "canica":
					if(!flagElementOnTriggerEnter) {
						flagElementOnTriggerEnter = true;
						idFirstElementOnTriggerEnter = other.GetInstanceID();
						
						Audio.PlayOneShotScene(audio, Audio.boto3D);
						Stats.AddButtonPressed();
						Anim(posDown);
						Action();
						NumChangesIntMesUn();
					}
					break;
			}
		}
	}
	
	private void OnTriggerExit(Collider other) {
		if(IsChangePosible() && flagActive) {
			switch(other.tag) {
				case "caixa":
				case "canica":
					if(flagElementOnTriggerEnter && other.GetInstanceID()==idFirstElementOnTriggerEnter) {
						flagElementOnTriggerEnter = false;
						Anim(0f);
						Audio.PlayOneShotScene(audio, Audio.boto3D);
						if(flagOutFunction) {
							Action();
						}
						NumChangesIntMesUn();
					}
					break;
			}
		}
	}
}
