// Stand-in of the Unity engine: a colour, red, green, blue and alpha from 0 to 1.
using System;

namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red
		{
			get { return new Color(1, 0, 0, 1); }
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
		}
	}
}
