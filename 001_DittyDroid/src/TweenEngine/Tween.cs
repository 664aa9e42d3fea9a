using System;
using Evvitec.Video;

namespace TweenEngine
{
	/// <summary>
	/// Moves one accessor (AnimateAccessor) of a scene graph object to target values, starting after its delay.
	/// The start values are read from the object the first time the tween is reached.
	/// </summary>
	public class Tween
	{
		readonly SceneGraphObject target;
		readonly int tweenType;
		readonly float duration;
		float delay;
		TweenEquation equation = TweenEquations.easeNone;
		float[] targetValues = new float[0];
		readonly float[] startValues = new float[SceneGraphObject.MaxTweenValues];
		readonly float[] buffer = new float[SceneGraphObject.MaxTweenValues];
		int valueCount;
		bool isInitialized;

		// 0: before its delay, 1: running, 2: finished
		int state;

		Tween(SceneGraphObject _target, int _tweenType, float _duration)
		{
			target = _target;
			tweenType = _tweenType;
			duration = _duration;
		}

		/// <summary>
		/// A tween that sets the values at once when it is reached.
		/// </summary>
		public static Tween Set(SceneGraphObject _target, int _tweenType)
		{
			return new Tween(_target, _tweenType, 0);
		}

		/// <summary>
		/// A tween that moves the values from where they are to the target values in the given seconds.
		/// </summary>
		public static Tween To(SceneGraphObject _target, int _tweenType, float _duration)
		{
			return new Tween(_target, _tweenType, Math.Max(_duration, 0));
		}

		public Tween Target(params float[] _targetValues)
		{
			targetValues = _targetValues;
			return this;
		}

		public Tween Ease(TweenEquation _equation)
		{
			equation = _equation;
			return this;
		}

		public Tween Delay(float _delay)
		{
			delay += _delay;
			return this;
		}

		internal float EndTime
		{
			get { return delay + duration; }
		}

		/// <summary>
		/// Brings the object to the state of this tween at the given time of its timeline.
		/// </summary>
		internal void Update(float time)
		{
			int newState = time < delay ? 0 : (time < delay + duration ? 1 : 2);

			if (newState == 0)
			{
				if (state != 0 && isInitialized)
					Apply(startValues, 0);
			}
			else
			{
				if (!isInitialized)
				{
					valueCount = Math.Min(target.GetValues(tweenType, startValues), targetValues.Length);
					isInitialized = true;
				}

				if (newState == 1)
					Apply(targetValues, equation.Compute((time - delay) / duration));
				else if (state != 2)
					Apply(targetValues, 1);
			}

			state = newState;
		}

		void Apply(float[] to, float amount)
		{
			target.GetValues(tweenType, buffer);
			for (int i = 0; i < valueCount; i++)
				buffer[i] = startValues[i] + (to[i] - startValues[i]) * amount;
			target.SetValues(tweenType, buffer);
		}
	}
}
