/*
 * Spins the scene object named "cub" by mouse drag, also in edit mode. While the button is held,
 * the mouse movement adds to an angular velocity. Each frame the velocity is applied around world
 * up and world right, then decays. All state is static, so it is shared by every instance. OnGUI
 * draws one skinned button.
 */
using UnityEngine;

[ExecuteInEditMode]
public class cub_girant : MonoBehaviour{
	
	public GUISkin guiSkin;
	
	private const float canicaMult = 2.0f;
	private const float canicaFriccio = 0.99f;
	
	private static GameObject canica;
	
	private static bool flagInit = false;
	private static bool flagRotate = false;
	
	private static Vector3 mousePositionAnt;
	
	private static bool flagActive = true;

	private static Vector3 vHelp;
	
	void Start() {
		canica = GameObject.Find("cub");
		canicaVect = Vector3.zero;
		

		canica.transform.rotation = Quaternion.identity;
	}
	
	private static Vector3 canicaVect;
	void Update() {
		if(Input.GetMouseButtonDown(0)) {
			flagRotate = true;
			mousePositionAnt = Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0)) {
			flagRotate = false;
		}
				
		if(flagRotate) {
			// The pixel delta is multiplied by deltaTime and 2, so a 100 pixel drag in a 0.02 s
			// frame adds 4 to the velocity.
			canicaVect += (Input.mousePosition - mousePositionAnt) * Time.deltaTime * canicaMult;
			mousePositionAnt = Input.mousePosition;
		}
		
		// Horizontal drag turns around world up and vertical drag around world right, so the spin
		// does not depend on the cube's current orientation.
		canica.transform.Rotate(Vector3.up * -canicaVect.x, Space.World);
		canica.transform.Rotate(Vector3.right * (canicaVect.y), Space.World);
		
		// The velocity loses 1% every frame, so the spin coasts to a stop after release.
		canicaVect *= canicaFriccio;
	}
	
	private void OnGUI() {
		
		GUI.skin = guiSkin;
		if (GUI.Button(new Rect(10, 10,320, 64), "Hola")) {
			print("Hola");
		}
	}
	
}
