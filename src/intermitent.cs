using UnityEngine;

/// <summary>
/// An interruptor that pulses while it is on: timeIntermitentActive seconds on, then
/// timeIntermitentInactive off, shifted by timeIntermitentOffset. flagIntermitentActive says the
/// pulse is in its on phase, and is true whenever it does not pulse.
/// </summary>
public class intermitent : interruptor
{
	public bool flagIntermitent = false;
	public float timeIntermitentActive = 1f;
	public float timeIntermitentInactive = 1f;
	public float timeIntermitentOffset = 0f;

	protected bool flagIntermitentActive = true;

	#region Constructor
	public void Set(string _nom, bool _flagActive, bool _flagPermanent, bool _flagTime, float _timeTimer, bool _flagIntermitent, float _timeIntermitentActive, float _timeIntermitentInactive, float _timeIntermitentOffset)
	{
		Set(_nom, _flagActive, _flagPermanent, _flagTime, _timeTimer);
		flagIntermitent = _flagIntermitent;
		timeIntermitentActive = _timeIntermitentActive;
		timeIntermitentInactive = _timeIntermitentInactive;
		timeIntermitentOffset = _timeIntermitentOffset;
	}
	#endregion Constructor

	/// <summary>Moves the pulse, turning the object on and off as its phase changes.</summary>
	protected void BaseUpdate()
	{
		if (!flagIntermitent || !flagActive)
		{
			flagIntermitentActive = true;
			return;
		}
		float t = Mathf.Repeat(Time.timeSinceLevelLoad + timeIntermitentOffset, timeIntermitentActive + timeIntermitentInactive);
		bool phase = t < timeIntermitentActive;
		if (phase == flagIntermitentActive)
			return;
		flagIntermitentActive = phase;
		if (phase)
			On();
		else
			Off();
	}
}
