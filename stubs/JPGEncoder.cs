// Stand-in for the JPGEncoder script: makes real JPEG bytes of a texture's pixels, handing the
// encoding on to the StbImageWriteSharp package.
using System.IO;
using StbImageWriteSharp;
using UnityEngine;

public class JPGEncoder
{
	private readonly Texture2D texture;
	private readonly int quality;
	private byte[] bytes;

	public JPGEncoder(Texture2D texture, float quality)
	{
		this.texture = texture;
		this.quality = Mathf.Clamp(Mathf.RoundToInt(quality), 1, 100);
	}

	/// <summary>The texture's rows run from the bottom up; the JPEG's from the top down.</summary>
	public void doEncoding()
	{
		int w = texture.width, h = texture.height;
		byte[] rgb = new byte[w * h * 3];
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++)
			{
				Color c = texture.GetPixel(x, h - 1 - y);
				int i = (y * w + x) * 3;
				rgb[i] = (byte)Mathf.RoundToInt(Mathf.Clamp01(c.r) * 255f);
				rgb[i + 1] = (byte)Mathf.RoundToInt(Mathf.Clamp01(c.g) * 255f);
				rgb[i + 2] = (byte)Mathf.RoundToInt(Mathf.Clamp01(c.b) * 255f);
			}
		using (MemoryStream ms = new MemoryStream())
		{
			new ImageWriter().WriteJpg(rgb, w, h, ColorComponents.RedGreenBlue, ms, quality);
			bytes = ms.ToArray();
		}
	}

	public byte[] GetBytes()
	{
		if (bytes == null) doEncoding();
		return bytes;
	}
}
