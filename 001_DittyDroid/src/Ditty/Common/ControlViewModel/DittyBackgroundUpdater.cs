/*
 * Runs RefreshAction repeatedly on a one-shot timer, scheduling the next run only after the
 * current refresh finishes. Each Start tags its timer with a new timerGeneration object, and a
 * callback reschedules only while its tag still matches.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

namespace Ditty.Common.ControlViewModel
{
	public class DittyBackgroundUpdater
	{
		private Timer mainFeedUpdateTimer;
		private TimerCallback mainFeedUpdateTimerCallback;
		private readonly object timerLock = new object();
		private object timerGeneration;
		/// <summary>
		/// Milliseconds, so the default delay between runs is 30 seconds.
		/// </summary>
		private long timeBetweenUpdates = 30000;

		public long TimeBetweenUpdates
		{
			get
			{
				return timeBetweenUpdates;
			}
			set
			{
				timeBetweenUpdates = value;
			}
		}

		public int CheckCounter { get; set; }

		public Func<Task> RefreshAction { get; set; }

		public DittyBackgroundUpdater()
		{
			mainFeedUpdateTimerCallback = new TimerCallback(async state=> 
			{
				CheckCounter++;
				await Task.Run(RefreshAction);
				lock (timerLock)
				{
					if (state != null && ReferenceEquals(state, timerGeneration))
					{
						Start();
					}
				}
			});
		}

		public void Start()
		{
			lock (timerLock)
			{
				Stop();
				timerGeneration = new object();
				// A period of 0 makes the timer fire once; the callback restarts it.
				mainFeedUpdateTimer = new Timer(mainFeedUpdateTimerCallback, timerGeneration, TimeBetweenUpdates, 0);
			}
		}

		public void Stop()
		{
			lock (timerLock)
			{
				// Clearing the tag stops a callback that is already running from rescheduling.
				timerGeneration = null;
				if (mainFeedUpdateTimer != null)
				{
					mainFeedUpdateTimer.Dispose();
					mainFeedUpdateTimer = null;
				}
			}
		}
	}
}
