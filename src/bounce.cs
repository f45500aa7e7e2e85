/*
 * A bouncer that returns a fixed force and plays a squash effect: GetForsa enlarges the "sub"
 * child by a factor taken from the incoming speed, then springs it back elastically.
 */
using UnityEngine;
using System.Collections;

public class bounce : MonoBehaviour {
	public int id; 
	
	public bool flagActive = true;
	public float forsa = 140.0f;
	private Vector3 vHelp;
	private float fHelp;
	
	private GameObject sub;
	private Vector3 scalInit = Vector3.one;
	
	void Awake()  {
		Init();
	}
	
	public void Init() {
		sub = transform.Find("sub").gameObject;
		scalInit = sub.transform.localScale;
	}
	
	public float GetForsa(Vector3 vVel) {
		Hashtable ht = new Hashtable();
		
		// Speed 12 gives 1.44; speed 5 gives 0.6, clamped up to 1.2. The same factor is the tween
		// time in seconds.
		fHelp = vVel.magnitude * 0.12f;
		fHelp = Mathf.Clamp(fHelp, 1.2f, 2.0f);
		sub.transform.localScale = scalInit * fHelp;
		
		ht.Add("scale", scalInit);
		ht.Add("time", fHelp);
		ht.Add("easeType", iTween.EaseType.easeOutElastic);
		
		iTween.ScaleTo(sub, ht);
		
		return forsa;
	}
}
