// Stand-in for Android.Animation: property animators. The stand-in has no frame clock, so a started
// animator runs straight to its end value: listeners see start, one update with the final value, and end;
// an animator with a start delay ends once the delay has passed on the UI loop.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Animation
{
	public partial interface ITimeInterpolator : IJavaObject { }

	public abstract partial class Animator : Java.Lang.Object
	{
		readonly List<IAnimatorListener> listeners = new List<IAnimatorListener> ();

		public virtual long StartDelay { get; set; }
		public virtual bool IsRunning { get; private set; }

		public event EventHandler AnimationStart;
		public event EventHandler AnimationEnd;
		public event EventHandler AnimationCancel;
		/// <summary>
		/// Never raised here, as this stub has no repeat count; Android raises it on each repeat.
		/// </summary>
		public event EventHandler AnimationRepeat;

		public void AddListener (IAnimatorListener listener) => listeners.Add (listener);

		int runs;

		public virtual void Start ()
		{
			IsRunning = true;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationStart (this);
			AnimationStart?.Invoke (this, EventArgs.Empty);
			var run = ++runs;
			if (StartDelay > 0)
				Android.OS.Looper.MainLooper.Post (() => { if (run == runs) End (); }, StartDelay);
			else
				End ();
		}

		public virtual void Cancel ()
		{
			if (!IsRunning)
				return;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationCancel (this);
			AnimationCancel?.Invoke (this, EventArgs.Empty);
			Finish ();
		}

		public virtual void End ()
		{
			if (IsRunning)
				Finish ();
		}

		void Finish ()
		{
			IsRunning = false;
			foreach (var l in listeners.ToArray ())
				l.OnAnimationEnd (this);
			AnimationEnd?.Invoke (this, EventArgs.Empty);
		}

		public partial interface IAnimatorListener : IJavaObject
		{
			void OnAnimationCancel (Animator animation);
			void OnAnimationEnd (Animator animation);
			void OnAnimationRepeat (Animator animation);
			void OnAnimationStart (Animator animation);
		}
	}

	public partial class ValueAnimator : Animator
	{
		readonly List<IAnimatorUpdateListener> updateListeners = new List<IAnimatorUpdateListener> ();
		float [] values;

		public ValueAnimator () { }

		public static ValueAnimator OfFloat (params float [] values) =>
			new ValueAnimator { values = values, AnimatedValue = new Java.Lang.Float (values.Length > 0 ? values [0] : 0) };

		public Java.Lang.Object AnimatedValue { get; private set; }
		internal long Duration { get; private set; }
		internal ITimeInterpolator Interpolator { get; private set; }

		public event EventHandler<AnimatorUpdateEventArgs> Update;

		public ValueAnimator SetDuration (long duration) { Duration = duration; return this; }
		public void SetInterpolator (ITimeInterpolator value) { Interpolator = value; }
		public void AddUpdateListener (IAnimatorUpdateListener listener) => updateListeners.Add (listener);

		/// <summary>
		/// End on an animator that is not running changes nothing here, while Android's
		/// ValueAnimator.end starts it first and then jumps it to its end value with the listener
		/// calls.
		/// </summary>
		public override void End ()
		{
			if (IsRunning && values.Length > 0) {
				AnimatedValue = new Java.Lang.Float (values [values.Length - 1]);
				foreach (var l in updateListeners.ToArray ())
					l.OnAnimationUpdate (this);
				Update?.Invoke (this, new AnimatorUpdateEventArgs (this));
			}
			base.End ();
		}

		public partial class AnimatorUpdateEventArgs : EventArgs
		{
			public AnimatorUpdateEventArgs (ValueAnimator animation) { Animation = animation; }
			public ValueAnimator Animation { get; }
		}

		public partial interface IAnimatorUpdateListener : IJavaObject
		{
			void OnAnimationUpdate (ValueAnimator animation);
		}
	}
}
