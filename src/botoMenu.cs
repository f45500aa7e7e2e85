/*
 * Drives one 3D menu button through a small state machine in estat: "normal" goes to "press" on
 * hover or on a touch that hits the collider. From there it goes to "shake" on a release over the
 * button, and back to "normal" once fClick has run. The action is chosen by the GameObject's name
 * when the shake tween completes. Because flagActiu is static, a release on one button freezes
 * every botoMenu until that button's fClick resets it. IsActiu further requires
 * MenuController.FlagActiu3D and Toast.flagInteraction. SetLang picks the text, and for some
 * buttons the character size, from the current language.
 */
using UnityEngine;
using System.Collections;

public class botoMenu : MonoBehaviour {
	private Camera cam;
	private CameraMenu camScript;
	private MenuController menuController;
	public int idGroup = 1;
	
	/// <summary>
	/// Character sizes for the GetFull button's text, picked per language group in SetLang.
	/// </summary>
	private const float C_FONT_FULL_PETITA = 0.07f;
	private const float C_FONT_FULL_MITJANA = 0.081f;
	private const float C_FONT_FULL_NORMAL = 0.1f;
	
	private GameObject txt;
	private TextMesh txtMesh;
	private GameObject botoFons;
	
	private Vector3 posNormalFons;
	private Vector3 posNormalTxt;
	
	
	
	/// <summary>
	/// Static, so it is shared by all menu buttons: clearing it on one click blocks hover and press
	/// on every button.
	/// </summary>
	private static bool flagActiu = true;
	private float timeOver = .2f;
	/// <summary>
	/// Awake sets z to -1, so a hovered button's background and text move one unit along -z from
	/// their resting positions.
	/// </summary>
	private Vector3 posOver = Vector3.zero;
	/// <summary>
	/// This starting value is replaced in Awake by the background material's own color.
	/// </summary>
	private Color colNormal = new Color(0.77f, 0.66f, 0.054f, 1f);
	private Color colOver = new Color(0.77f, 0.054f, 0.285f, 1f);
	
	/// <summary>
	/// Takes "normal", "press" or "shake"; Update and the mouse handlers act only on the first two.
	/// </summary>
	private string estat = "normal";
	
	private TouchPhase tpHelp;
	
	
	
	private Vector2 posMouseTouch;
	private Vector3 posMouseTouch3d;
	private Ray ray;
	private RaycastHit hit;
	
	private Color colEnrrera = new Color(0.19921875f, 0.43359375f, 0f, 1f);
	private Vector3 scalOver = new Vector3(1.6f, 1.0f, 1.0f);
	
	void Awake() {
		posOver.z = -1.0f;
		// The first camera in Camera.allCameras is used to turn screen points into rays.
		cam = Camera.allCameras[0];
		camScript = cam.GetComponent<CameraMenu>();
		
		menuController = GameObject.Find("MenuController").GetComponent<MenuController>();
		
		botoFons = transform.Find("botoFons").gameObject;
		// The material color is read before back buttons overwrite it, so colNormal holds the
		// authored color.
		colNormal = botoFons.renderer.material.color;
		
		txt = transform.Find("txt").gameObject;
		txtMesh = txt.GetComponent<TextMesh>();	
		
		// World positions at rest; fTween moves to these plus an offset, so the button always
		// returns to the same place.
		posNormalFons = botoFons.transform.position;
		posNormalTxt = txt.transform.position;
		
		switch(gameObject.name) {
			case "pfBotoEnrrera":
			case "pfBotoEnrreraFactory":
				botoFons.renderer.material.color = colEnrrera;
				break;
			default:
				botoFons.renderer.material.color = colNormal;
				break;	
		}
			

	}
	
	public void SetLang() {
		if(txtMesh!=null) {
			switch(gameObject.name) {	
				case "pfBotoPlay":
					switch(Lang.GetLang()) {
						case "de":
							txtMesh.characterSize = .16f;
							break;
						default:
							txtMesh.characterSize = .2f;
							break;	
					}
					
					txtMesh.text = Lang.Get(Lang.tPlay);
					break;
				case "pfBotoFactory":
					txtMesh.text = Lang.Get(Lang.tFactory);
					break;
				case "pfBotoOptions":
					txtMesh.text = Lang.Get(Lang.tOptions);
					break;
				// Back buttons keep whatever text they already have.
				case "pfBotoEnrrera":
				case "pfBotoEnrreraFactory":
					break;
				case "pfBotoGetFull":
					switch(Lang.GetLang()) {
						case "pt":
							txtMesh.characterSize = .066f;
							break;
						case "ca":
						case "es":
						case "fr":
							txtMesh.characterSize = C_FONT_FULL_PETITA;
							break;
						case "de":
							txtMesh.characterSize = C_FONT_FULL_MITJANA;
							break;
						default:
							txtMesh.characterSize = C_FONT_FULL_NORMAL;
							break;
					}
					txtMesh.text = Lang.Get(Lang.tGetFull3D);
					break;
				case "pfBotoAchievements":
					break;
			}
		}
	}
	
	private bool IsActiu() {
		return menuController.FlagActiu3D && Toast.flagInteraction; 
	}
	
	/// <summary>
	/// The mouse path mirrors the touch path in Update: hover moves "normal" to "press", and
	/// leaving moves "press" back to "normal".
	/// </summary>
	private void OnMouseOver() {
		if(IsActiu() && flagActiu) {
			switch(estat) {
				case "normal":
					estat = "press";
					fOnMouseEnter();
					break;
			}
		}
	}
	
	private void OnMouseExit() {
		if(IsActiu() && flagActiu) {
			switch(estat) {
				case "press":
					estat = "normal";
					fOnMouseExit();
					break;
			}
		}
	}
	
	private void Update() {
		if(IsActiu() && flagActiu) {
			switch(estat) {
				case "normal":
					// GetPressPosition writes the screen point into posMouseTouch3d; the ray is
					// tested against this button's own collider only, up to 1000 units.
					if(MouseTouch.GetPressPosition(ref posMouseTouch3d, false)) {
						ray = cam.ScreenPointToRay(posMouseTouch3d);
						if(collider.Raycast(ray, out hit, 1000)) {
							estat = "press";
							fOnMouseEnter();
						}
					}
					break;
				case "press":
					// A release over the button starts the click; a release elsewhere cancels and
					// clears the highlight.
					if(MouseTouch.GetReleasePosition(ref posMouseTouch3d, false)) {
						ray = cam.ScreenPointToRay(posMouseTouch3d);
						if(collider.Raycast(ray, out hit, 1000)) {
							estat = "shake";
							fOnMouseUp();
						} else {
							estat = "normal";
							fOnMouseExit();
						}
					}
					break;
			}
		}
	}
	
	private void fOnMouseUp() {
		if(IsActiu()) {
			// This freezes every menu button until fClick runs at the end of the shake.
			flagActiu = false;
		
			Hashtable ht = new Hashtable();
			float forsa = 10;
			ht.Add("amount", new Vector3(forsa, forsa, forsa));
			ht.Add("time", .5f);
			// When the 0.5 second shake ends, iTween calls fClick on this object, so the action
			// runs after the animation.
			ht.Add("oncomplete", "fClick");
			ht.Add("oncompletetarget", gameObject);
			iTween.ShakeRotation(gameObject, ht);
			
			Audio.PlayOneShot(Audio.botoDown3D);
			
			switch(gameObject.name) {
				case "pfBotoGroup":
				case "pfBotoOptions":
				case "pfBotoEnrrera":
				case "pfBotoEnrreraFactory":
				case "pfBotoAchievements":
					// These buttons report the selection to the menu controller at release time,
					// before their fClick action.
					menuController.BotoPreSelect(this);
					break;
			}
		}
	}
	
	private void fClick() {
		switch(gameObject.name) {
			case "pfBotoPlay":
				camScript.Play();
				break;
			case "pfBotoFactory":
				camScript.Factory();
				break;
			case "pfBotoOptions":
				menuController.Options();
				break;
			case "pfBotoEnrrera":
				camScript.Inici();
				menuController.BotoExitFases();
				break;
			case "pfBotoEnrreraFactory":
				camScript.Inici();
				menuController.BotoExitFactory();
				break;
			case "pfBotoGetFull":
				// The purchase is started only when Shared.version is 0.
				if(Shared.version==0) {
					Shared.BuyFull();
				}
				fOnMouseExit();
				break;
			case "pfBotoAchievements":
				menuController.AchievementsIn();
				break;
		}
		// State and flag are reset before calling fOnMouseExit, so its guard passes and the button
		// tweens back to rest.
		estat = "normal";
		flagActiu = true;
		fOnMouseExit();
	}
	
	private void fOnMouseEnter() {
		if(IsActiu() && flagActiu) {
			Audio.PlayOneShot(Audio.botoOver3D);
			
			switch(gameObject.name) {
				case "pfBotoEnrrera":
				case "pfBotoEnrreraFactory":
					// Back buttons widen to 1.6 in x and recolor instead of moving forward.
					fTween2(scalOver, colOver, timeOver);
					break;
				default:
					fTween(posOver, colOver, timeOver);
					break;
			}
		}
	}
	
	public void fOnMouseExit() {
		if(IsActiu() && flagActiu) {
			switch(gameObject.name) {
				case "pfBotoEnrrera":
				case "pfBotoEnrreraFactory":
					fTween2(Vector3.one, colEnrrera, timeOver);
					break;
				default:
					fTween(Vector3.zero, colNormal, timeOver);
					break;
			}
		}
	}
	
	private void fTween( Vector3 pos, Color col, float time ) {
		Hashtable ht = new Hashtable();
		
		// Background and text move by the same offset, so they stay aligned during the spring.
		ht.Add("position", posNormalFons + pos);
		ht.Add("time", time);
		ht.Add("easeType", iTween.EaseType.spring);
		iTween.MoveTo(botoFons, ht);
		
		ht = new Hashtable();
		ht.Add("position", posNormalTxt + pos);
		ht.Add("time", time);
		ht.Add("easeType", iTween.EaseType.spring);
		iTween.MoveTo(txt, ht);
		
		ht = new Hashtable();
		ht.Add("color", col);
		ht.Add("time", time);
		ht.Add("easeType", iTween.EaseType.spring);
		iTween.ColorTo(botoFons, ht);
	}
	
	private void fTween2( Vector3 scal, Color col, float time ) {
		Hashtable ht = new Hashtable();
	
		ht.Add("scale", scal);
		ht.Add("time", time);
		ht.Add("easeType", iTween.EaseType.spring);
		iTween.ScaleTo(botoFons, ht);
		
		ht = new Hashtable();
		ht.Add("color", col);
		ht.Add("time", time);
		ht.Add("easeType", iTween.EaseType.spring);
		iTween.ColorTo(botoFons, ht);
	}
}
