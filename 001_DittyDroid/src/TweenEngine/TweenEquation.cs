using System;

namespace TweenEngine
{
	/// <summary>
	/// An easing curve: maps the elapsed part of a tween (0..1) to the part of the way done.
	/// </summary>
	public class TweenEquation
	{
		readonly Func<float, float> compute;

		public TweenEquation(Func<float, float> _compute)
		{
			compute = _compute;
		}

		public float Compute(float t)
		{
			return compute(t);
		}
	}
}
