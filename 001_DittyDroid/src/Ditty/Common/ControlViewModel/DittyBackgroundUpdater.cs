using System;
using System.Threading.Tasks;
using System.Threading;

namespace Ditty.Common.ControlViewModel
{
	public class DittyBackgroundUpdater
	{
		private Timer mainFeedUpdateTimer;
		private TimerCallback mainFeedUpdateTimerCallback;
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
				Start();
			});
		}

		public void Start()
		{
			Stop();
			mainFeedUpdateTimer = new Timer(mainFeedUpdateTimerCallback, null, TimeBetweenUpdates, 0);
		}

		public void Stop()
		{
			if (mainFeedUpdateTimer != null)
			{
				mainFeedUpdateTimer.Dispose();
				mainFeedUpdateTimer = null;
			}
		}
	}
}
