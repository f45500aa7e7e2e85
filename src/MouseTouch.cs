using UnityEngine;

/// <summary>
/// The mouse and the first finger as one pointer. Positions come in pixels from the bottom left,
/// or adapted to the virtual GUI screen (still from the bottom left). A second finger cancels.
/// </summary>
public class MouseTouch
{
	public const uint C_ESTAT_NORMAL = 0;
	public const uint C_ESTAT_CANCEL = 1;

	private static uint estat = C_ESTAT_NORMAL;

	public static bool GetPress()
	{
		if (Input.touchCount > 0)
			return Input.GetTouch(0).phase == TouchPhase.Began;
		return Input.GetMouseButtonDown(0);
	}

	public static bool GetRelease()
	{
		if (Input.touchCount > 0)
			return Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled;
		return Input.GetMouseButtonUp(0);
	}

	/// <summary>Pixels from the bottom left.</summary>
	public static Vector3 GetPositionNotAdapt()
	{
		if (Input.touchCount > 0)
			return Input.GetTouch(0).position;
		return Input.mousePosition;
	}

	/// <summary>The virtual GUI screen, from the bottom left.</summary>
	public static Vector3 GetPosition()
	{
		Vector3 v = GetPositionNotAdapt();
		return new Vector3(v.x * Shared.screenW / Screen.width, v.y * Shared.screenH / Screen.height, 0);
	}

	public static bool GetPressPosition(ref Vector3 _pos)
	{
		return GetPressPosition(ref _pos, false);
	}

	/// <summary>On a press, its position in pixels, or on the virtual screen with _flagAdapt.</summary>
	public static bool GetPressPosition(ref Vector3 _pos, bool _flagAdapt)
	{
		if (!GetPress())
			return false;
		_pos = _flagAdapt ? GetPosition() : GetPositionNotAdapt();
		return true;
	}

	public static bool GetReleasePosition(ref Vector3 _pos, bool _flagAdapt)
	{
		if (!GetRelease())
			return false;
		_pos = _flagAdapt ? GetPosition() : GetPositionNotAdapt();
		return true;
	}

	public static bool GetTwoFingers()
	{
		return Input.touchCount > 1;
	}

	/// <summary>A second finger comes down: the gesture is cancelled until EstatNormal.</summary>
	public static bool GetCancel()
	{
		if (Input.touchCount > 1 && Input.GetTouch(1).phase == TouchPhase.Began)
		{
			estat = C_ESTAT_CANCEL;
			return true;
		}
		return false;
	}

	public static uint GetEstat()
	{
		return estat;
	}

	public static void EstatNormal()
	{
		estat = C_ESTAT_NORMAL;
	}
}
