/*
 * Event arguments carrying one public flag, WasPlaying, set by whoever raises the event.
 */
using System;
namespace Ditty
{
    public class FinishEventArgs : EventArgs
    {
        public bool WasPlaying;

		public FinishEventArgs() : base()
		{
		}
    }
}
