/*
 * Plays the cub scene through host commands. A drag must turn the cube's camera-facing face toward
 * the drag and leave a spin that shrinks each frame, and a click on the button must print Hola.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>cub_girant's test scene, played through the host's commands.</summary>
public class CubTests
{
	/// <summary>The middle of the cube's face that looks at the camera, in the world.</summary>
	private static Vector3 FrontFace()
	{
		return GameObject.Find("cub").transform.TransformPoint(new Vector3(0, 0, -0.5f));
	}

	/// <summary>
	/// Gives the degrees the cube turns in one frame, taken between its rotation before a one-frame
	/// wait and its rotation after it.
	/// </summary>
	private static float SpinThisFrame()
	{
		Transform cub = GameObject.Find("cub").transform;
		Quaternion before = cub.rotation;
		Host.Run("wait 1");
		return Quaternion.Angle(before, cub.rotation);
	}

	[Fact]
	public void DragSpinsTheCubeInTheDragDirectionAndTheSpinFades()
	{
		Host.Start("cub");
		Host.Run("drag 600 400 700 400 5");
		Assert.True(FrontFace().x > 0.05f, "a drag to the right turns the front face to the right");

		float first = SpinThisFrame(), second = SpinThisFrame();
		Assert.True(first > 0.5f, "the spin goes on after the release");
		// Each frame spins 0.985 to 0.995 of the frame before, so about 1% less each time.
		Assert.InRange(second / first, 0.985f, 0.995f);

		Host.Start("cub");
		Host.Run("drag 640 450 640 350 5");
		Assert.True(FrontFace().y > 0.05f, "a drag upwards turns the front face up");
	}

	[Fact]
	public void HolaButtonPrintsHola()
	{
		Host.Start("cub");
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// Console.Out is put back in finally, so a failing click does not leave later output
		// captured.
		try { Host.Run("click 100 40"); }
		finally { Console.SetOut(console); }
		Assert.Contains("Hola", output.ToString());
	}
}
