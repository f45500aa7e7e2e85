/*
 * Covers the screen with a texture that fades out over the first second after a level loads; the
 * object destroys itself at three seconds.
 */
using UnityEngine;

public class FadeTexture : MonoBehaviour
{
	public Texture2D theTexture;
	private float StartTime;

	void Start ()
	{

	}

	void OnLevelWasLoaded ()
	{
		StartTime = Time.time;
	}

	void Update ()
	{
		if (Time.time - StartTime >= 3) {
			Destroy (gameObject);
		}
	}

	void OnGUI ()
	{
		GUI.color = Color.white;
		Color c = GUI.color;
		c.a = Mathf.Lerp (1, 0, Time.time - StartTime);
		GUI.color = c;
		GUI.DrawTexture (new Rect (0, 0, Shared.screenW, Shared.screenH), theTexture);
	}
}
