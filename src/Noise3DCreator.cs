/*
 * Builds a grayscale 3D noise texture with mipmaps by averaging two 2D Perlin samples per voxel,
 * one over (x, y) and one over (z, y).
 */
using UnityEngine;

public class Noise3DCreator : MonoBehaviour {

	public Noise3DCreator()
	{

	}

	public static Texture3D Create(int size, float scale)
	{
		Texture3D tex = new Texture3D(size, size, size, TextureFormat.RGBA32, true);
		Color[] colors = new Color[size * size * size];

		// Spreads sample coordinates over 0 to scale; size 16 and scale 20 give steps of 1.25.
		float scaleStep = scale / size;

		float noiseVal = 0.0f;

		for (int x = 0; x < size; x++)
		{
			for (int y = 0; y < size; y++)
			{
				for (int z = 0; z < size; z++)
				{
					noiseVal = ( Mathf.PerlinNoise(x * scaleStep, y * scaleStep ) + Mathf.PerlinNoise(z * scaleStep, y * scaleStep ) ) * 0.5f;

					noiseVal = Mathf.Clamp01(noiseVal);
					// x varies fastest, then y, then z, the order SetPixels reads a 3D texture.
					colors[x + y * size + z*size*size] = new Color(noiseVal, noiseVal, noiseVal, 1);
				}
			}
		}
		tex.SetPixels(colors);
		tex.Apply();
		return tex;
	}

}
