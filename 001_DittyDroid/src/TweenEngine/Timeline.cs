using System;
using System.Collections.Generic;

namespace TweenEngine
{
	/// <summary>
	/// A group of tweens played in parallel: each one starts after its own delay from the start of the timeline.
	/// Advanced by Update(delta) once started and while not paused, or moved to any time by Seek.
	/// </summary>
	public class Timeline
	{
		readonly List<Tween> children = new List<Tween>();
		float duration;
		float currentTime;
		float localTime = -1;
		int repeatCount;
		float repeatDelay;
		bool isStarted;
		bool isPaused;
		bool isKilled;

		public static Timeline CreateParallel()
		{
			return new Timeline();
		}

		public Timeline Push(Tween tween)
		{
			children.Add(tween);
			duration = Math.Max(duration, tween.EndTime);
			return this;
		}

		/// <summary>
		/// Plays the timeline again count more times (-1: for ever), waiting delay seconds between the plays.
		/// </summary>
		public Timeline Repeat(int count, float delay)
		{
			repeatCount = count;
			repeatDelay = delay;
			return this;
		}

		public Timeline Start()
		{
			isStarted = true;
			return this;
		}

		public void Pause()
		{
			isPaused = true;
		}

		public void Resume()
		{
			isPaused = false;
		}

		public bool IsPaused()
		{
			return isPaused;
		}

		public void Kill()
		{
			isKilled = true;
		}

		/// <summary>
		/// Seconds played since the start, repeats included.
		/// </summary>
		public float GetCurrentTime()
		{
			return currentTime;
		}

		public void Update(float delta)
		{
			if (!isStarted || isPaused || isKilled)
				return;

			Seek(currentTime + delta);
		}

		/// <summary>
		/// Brings every tween to its state at the given time, forward or backward.
		/// </summary>
		public void Seek(float time)
		{
			if (isKilled)
				return;

			time = Math.Max(time, 0);
			int fromIteration = Iteration(currentTime);
			int toIteration = Iteration(time);

			if (fromIteration != toIteration)
			{
				// finish the play we were in, then start the new one from the start values
				if (toIteration > fromIteration)
					MoveChildren(duration);
				MoveChildren(-1);
			}

			MoveChildren(time - toIteration * (duration + repeatDelay));
			currentTime = time;
		}

		int Iteration(float time)
		{
			float playLength = duration + repeatDelay;
			if (repeatCount == 0 || playLength <= 0)
				return 0;

			int iteration = (int)(time / playLength);
			return repeatCount < 0 ? iteration : Math.Min(iteration, repeatCount);
		}

		void MoveChildren(float time)
		{
			// going back undoes the tweens in the reverse order they were done
			if (time >= localTime)
			{
				for (int i = 0; i < children.Count; i++)
					children[i].Update(time);
			}
			else
			{
				for (int i = children.Count - 1; i >= 0; i--)
					children[i].Update(time);
			}

			localTime = time;
		}
	}
}
