/*
 * Carries the single int argument of a rate-app alert action to .NET handlers, read-only as P0.
 */
using System;
using Java.Interop;

namespace Com.Telmeria.Xamarin.Listeners {

	public class TelmeriaAlertToRateAppEventArgs : global::System.EventArgs {

		int p0;

		public TelmeriaAlertToRateAppEventArgs (int p0)
		{
			this.p0 = p0;
		}

		public int P0 {
			get { return p0; }
		}
	}
}
