/*
 * Moves the camera with two iTween tweens of the same duration and ease, and only the rotation
 * tween calls back; its callback name selects the private method that hands control to the
 * MenuController, which Awake found.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The menu camera: it travels between the intro, level and factory views with the camera sound,
/// and tells the menu when it arrives.
/// </summary>
public class CameraMenu : MonoBehaviour
{
	private const float cTime = 1f;

	public Vector3 posInici, rotInici;
	public Vector3 posPlay, rotPlay;
	public Vector3 posFactory, rotFactory;

	private MenuController menuController;

	void Awake()
	{
		// The controller is found by object name, so the scene needs an object called
		// "MenuController" before any arrival.
		menuController = GameObject.Find("MenuController").GetComponent<MenuController>();
	}

	public void Inici()
	{
		Move(posInici, rotInici, "IniciEnd");
	}

	public void Play()
	{
		Move(posPlay, rotPlay, "PlayEnd");
	}

	public void Factory()
	{
		Move(posFactory, rotFactory, "FactoryEnd");
	}

	private void Move(Vector3 _pos, Vector3 _rot, string _end)
	{
		Audio.PlayOneShot(Audio.cameraMove);

		Hashtable ht = new Hashtable();
		ht.Add("position", _pos);
		ht.Add("time", cTime);
		ht.Add("easeType", iTween.EaseType.easeOutBack);
		iTween.MoveTo(gameObject, ht);

		ht = new Hashtable();
		ht.Add("rotation", _rot);
		ht.Add("time", cTime);
		ht.Add("easeType", iTween.EaseType.easeOutBack);
		// iTween sends this name as a message to the camera, so renaming IniciEnd, PlayEnd or
		// FactoryEnd stops the menu from reacting.
		ht.Add("oncomplete", _end);
		iTween.RotateTo(gameObject, ht);
	}

	private void IniciEnd()
	{
		menuController.OpenLanguagesOnInit();
	}

	private void PlayEnd()
	{
		menuController.SelectFases();
	}

	private void FactoryEnd()
	{
		menuController.SelectFactory();
	}
}
