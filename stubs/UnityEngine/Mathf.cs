// Stand-in for UnityEngine.Mathf: the float helpers the scripts call.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }

		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }

		public static float Clamp01(float value) { return value < 0f ? 0f : value > 1f ? 1f : value; }

		public static float LerpAngle(float a, float b, float t)
		{
			// A gap of -180 stays -180 here; Unity's turns it to 180.
			float delta = (b - a) % 360f;
			if (delta > 180f) delta -= 360f;
			if (delta < -180f) delta += 360f;
			return a + delta * Clamp01(t);
		}
	}
}
