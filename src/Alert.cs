/*
 * Holds one alert's title, description, detail text, texture and kind. All are set once in the
 * constructor and then only read through getters, so an Alert does not change after it is built.
 */
using UnityEngine;

public class Alert
{
	public const ushort C_ACHIEVEMENT = 0;
	public const ushort C_UNLOCK_LEVEL = 1;
	public const ushort C_EXPLANATION= 2;

	private Texture2D tx;
	/// <summary>
	/// The constructor stores _tipus as given and does not check it against the three C_ constants
	/// above.
	/// </summary>
	private ushort tipus;
	private string titol= string.Empty;
	private string description= string.Empty;
	private string detail= string.Empty;

	public Alert(string _titol, string _description, string _detail, Texture2D _tx, ushort _tipus)
	{	
		titol=_titol;
		description=_description;
		detail=_detail;
		tx=_tx;
		tipus=_tipus;
	}
	public string GetTitol()
	{
		return titol;
	}
	public string GetDescription()
	{
		return description;
	}
	public string GetDetail()
	{
		return detail;
	}
	public Texture2D GetTx()
	{
		return tx;
	}
	public ushort GetTipus()
	{
		return tipus;
	}

}
