// Stand-in for the FractalNoise helper that SmoothRandom calls: a hybrid multifractal built from
// octaves of 2D gradient (Perlin) noise, computed for real.
using System;

public class FractalNoise
{
	static readonly int[] perm = Permutation();
	readonly float[] exponents;
	readonly float lacunarity, octaves;

	public FractalNoise(float inH, float inLacunarity, float inOctaves)
	{
		lacunarity = inLacunarity;
		octaves = inOctaves;
		exponents = new float[(int)inOctaves + 1];
		float frequency = 1f;
		for (int i = 0; i < exponents.Length; i++)
		{
			exponents[i] = (float)Math.Pow(frequency, -inH);
			frequency *= lacunarity;
		}
	}

	public float HybridMultifractal(float x, float y, float offset)
	{
		float result = (Noise(x, y) + offset) * exponents[0];
		float weight = result;
		x *= lacunarity;
		y *= lacunarity;
		int i = 1;
		for (; i < (int)octaves; i++)
		{
			if (weight > 1f) weight = 1f;
			float signal = (Noise(x, y) + offset) * exponents[i];
			result += weight * signal;
			weight *= signal;
			x *= lacunarity;
			y *= lacunarity;
		}
		float remainder = octaves - (int)octaves;
		if (remainder > 0f) result += remainder * Noise(x, y) * exponents[i];
		return result;
	}

	static int[] Permutation()
	{
		int[] p = new int[512];
		var random = new Random(1);
		for (int i = 0; i < 256; i++) p[i] = i;
		for (int i = 255; i > 0; i--)
		{
			int j = random.Next(i + 1);
			(p[i], p[j]) = (p[j], p[i]);
		}
		for (int i = 0; i < 256; i++) p[256 + i] = p[i];
		return p;
	}

	static float Fade(float t) { return t * t * t * (t * (t * 6f - 15f) + 10f); }

	static float Grad(int hash, float x, float y)
	{
		int h = hash & 7;
		float u = h < 4 ? x : y, v = h < 4 ? y : x;
		return ((h & 1) == 0 ? u : -u) + ((h & 2) == 0 ? v : -v);
	}

	static float Lerp(float t, float a, float b) { return a + t * (b - a); }

	static float Noise(float x, float y)
	{
		int xi = (int)Math.Floor(x) & 255, yi = (int)Math.Floor(y) & 255;
		x -= (float)Math.Floor(x);
		y -= (float)Math.Floor(y);
		float u = Fade(x), v = Fade(y);
		int a = perm[xi] + yi, b = perm[xi + 1] + yi;
		return Lerp(v, Lerp(u, Grad(perm[a], x, y), Grad(perm[b], x - 1f, y)),
			Lerp(u, Grad(perm[a + 1], x, y - 1f), Grad(perm[b + 1], x - 1f, y - 1f))) * 0.5f;
	}
}
