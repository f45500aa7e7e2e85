/*
 * Holds an empty constructor and a Draw method that draws nothing.
 */
using UnityEngine;

public class FactoryBoto
{
	public FactoryBoto()
	{
	}

	public void Draw(Rect r)
	{
	}
}
