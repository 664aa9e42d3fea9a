/*
 * Easing curves that map the elapsed part t of a tween (0..1) to the part of the way done. Each
 * curve shown here gives 0 at t = 0 and 1 at t = 1, and the exponential and elastic curves clamp
 * their endpoints explicitly to hold that. Tween.Compute calls them once per update.
 */
using System;

namespace TweenEngine
{
	/// <summary>
	/// The easing equations of Robert Penner, as named by the Universal Tween Engine.
	/// </summary>
	public static class TweenEquations
	{
		/// <summary>
		/// A float copy of π keeps the lambdas in float arithmetic.
		/// </summary>
		const float PI = (float)Math.PI;

		public static readonly TweenEquation easeNone = new TweenEquation(t => t);

		public static readonly TweenEquation easeOutQuad = new TweenEquation(t => -t * (t - 2));
		public static readonly TweenEquation easeInOutQuad = new TweenEquation(t => t < 0.5f ? 2 * t * t : -2 * t * t + 4 * t - 1);

		public static readonly TweenEquation easeInCubic = new TweenEquation(t => t * t * t);
		public static readonly TweenEquation easeOutCubic = new TweenEquation(t => (t - 1) * (t - 1) * (t - 1) + 1);

		public static readonly TweenEquation easeInQuart = new TweenEquation(t => t * t * t * t);
		public static readonly TweenEquation easeOutQuart = new TweenEquation(t => 1 - (t - 1) * (t - 1) * (t - 1) * (t - 1));

		public static readonly TweenEquation easeInQuint = new TweenEquation(t => t * t * t * t * t);
		public static readonly TweenEquation easeOutQuint = new TweenEquation(t => (t - 1) * (t - 1) * (t - 1) * (t - 1) * (t - 1) + 1);
		public static readonly TweenEquation easeInOutQuint = new TweenEquation(t => t < 0.5f ? 16 * t * t * t * t * t : 16 * (t - 1) * (t - 1) * (t - 1) * (t - 1) * (t - 1) + 1);

		public static readonly TweenEquation easeOutSine = new TweenEquation(t => (float)Math.Sin(t * PI / 2));

		public static readonly TweenEquation easeOutCirc = new TweenEquation(t => (float)Math.Sqrt(1 - (t - 1) * (t - 1)));

		/// <summary>
		/// 2^(10(t-1)) is about 0.001 at t = 0, not 0, so t &lt;= 0 returns exactly 0.
		/// </summary>
		public static readonly TweenEquation easeInExpo = new TweenEquation(t => t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1)));
		/// <summary>
		/// 1 - 2^(-10t) is about 0.999 at t = 1, so t &gt;= 1 returns exactly 1.
		/// </summary>
		public static readonly TweenEquation easeOutExpo = new TweenEquation(t => t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t));

		/// <summary>
		/// Overshoots and settles in a few swings (period 0.3).
		/// </summary>
		public static readonly TweenEquation easeOutElastic = ElasticOut(0.3f);

		/// <summary>
		/// The softer elastic: wider swings, so fewer of them (period 0.6).
		/// </summary>
		public static readonly TweenEquation easeOutElasticMin = ElasticOut(0.6f);

		public static readonly TweenEquation easeOutBounce = new TweenEquation(t =>
		{
			if (t < 1 / 2.75f)
				return 7.5625f * t * t;
			if (t < 2 / 2.75f)
				return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
			if (t < 2.5f / 2.75f)
				return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
			return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		});

		static TweenEquation ElasticOut(float period)
		{
			return new TweenEquation(t =>
			{
				// Snaps the ends to 0 and 1 and keeps values outside 0..1 from swinging.
				if (t <= 0 || t >= 1)
					return t <= 0 ? 0 : 1;
				// The period/4 shift gives sin(-π/2) = -1 at t = 0, so the curve starts at 0. With
				// period 0.3 at t = 0.5: 2^-5 × sin(0.425 × 2π / 0.3) = 0.03125 × 0.5, giving
				// about 1.016, an overshoot.
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - period / 4) * (2 * PI) / period)) + 1;
			});
		}
	}
}
