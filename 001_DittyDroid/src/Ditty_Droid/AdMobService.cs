/*
 * Shows one AdMob interstitial at a time for a song and cleans up after it. ShowInterstitial picks
 * the ad unit id and calls Handler subscribers with true. It then builds the ad with an
 * AdMobListener and posts the load to the UI thread together with a 7-second timeout check. The
 * failure, close, timeout and not-loaded paths all lead to DismissAd, which calls subscribers with
 * false and releases the ad. interstialMonitor marks a request in flight, and clearing it makes
 * late callbacks and the timeout do nothing.
 */
using System;
using System.Threading.Tasks;

using Android.Gms.Ads;

using Ditty;
using static Ditty.Common.Locator;
using Ditty.Utils;

using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
	public class AdMobService : IAdMobService
	{
        /// <summary>
        /// Private delegate behind the Handler event; it is invoked with true when a request starts
        /// and with false when it ends.
        /// </summary>
        private AdEventHandler handler;

        private InterstitialAd adInterstitial;

        private IAdPage currentAdPage;

        private InterstitialMonitor interstialMonitor;

        class InterstitialMonitor
        {
            /// <summary>
            /// Written by the AdLoaded callback and read by the timeout continuation, which may run
            /// on another thread.
            /// </summary>
            public volatile bool received;
        }

        private static void DummyMethod()
        {

        }

        public void ShowInterstitial(Song song)
		{
            // If either field is set, a request is already in flight, so this call is ignored
            // until DismissAd clears both.
            if (adInterstitial != null || interstialMonitor != null)
            {
                return;
            }

            string adId = song.AdId;

            // Check to see if this song is part of a SingleOfTheWeek and if so, use that ADID
            if (string.IsNullOrWhiteSpace(adId) && (song is SingleOfTheWeek))
            {
                adId = (song as SingleOfTheWeek).AdIdAndroid;
            }

		    if (handler != null)
            {
                handler(true);
            }
			
			var context = AppCompatActivityBase.CurrentActivity;
			
			// Create the interstitial and set the adapter listener.
			adInterstitial = new InterstitialAd(context) { AdUnitId =  adId };

		    var listener = new AdMobListener();
            listener.AdLoaded += () =>
            {
                // interstialMonitor is null here if the timeout has already dismissed the request,
                // so a late load is dismissed rather than shown.
                if (adInterstitial != null && adInterstitial.IsLoaded && interstialMonitor != null)
                {
                    interstialMonitor.received = true;

                    Ditty.Utils.TaskExtensions.LogExceptions(Task.Run(async () =>
                        {
                            // 99% of the time, we won't need to actually wait here at all,
                            // but just in case...
                            while (adInterstitial.IsLoading)
                                await Task.Delay(100);

                            // After polling IsLoading every 100 ms on a pool thread, Show is sent
                            // to the UI thread.
                            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() => adInterstitial.Show());
                        }));
                }
                else
                {
                    DismissAd();
                }
            };
			listener.AdLoadFailed += () =>
            {
                DismissAd();
            };
		    listener.LeftApplication += DummyMethod;
		        listener.AdClosed += () =>
		        {
		            DismissAd();
		        };
                adInterstitial.AdListener = listener;

            // Create ad request.
            var requestbuilder = new AdRequest.Builder();
			
			// Begin loading your interstitial.
            interstialMonitor = new InterstitialMonitor();
            // The monitor exists before the load is posted, so the timeout started inside sees a
            // live request.
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    var request = requestbuilder.Build();
                    adInterstitial.LoadAd(request);
                    CheckInterstitialForTimeout();
                });
		}
        
        async void CheckInterstitialForTimeout()
        {
            // After 7000 ms, a request whose ad has not been received is logged to analytics and
            // dismissed.
            await Task.Delay(7000);

            if (interstialMonitor != null && !interstialMonitor.received)
            {
                Ditty.Common.Locator.AnalyticsService.TrackEvent("Ad Interstitial timeout");

                DismissAd();
            }
        }

        private void DismissAd()
        {
            if (interstialMonitor == null)
            {
                return;
            }

            // Cleared first, so that when close, failure and timeout all dismiss, the rest of this
            // method runs only once.
            interstialMonitor = null;

            if (handler != null)
            {
                handler(false);
            }

            if (currentAdPage != null)
            {
                currentAdPage.IsShowingAdPage = false;
                currentAdPage = null;
            }

            if (adInterstitial == null)
            {
                return;
            }

            adInterstitial.Dispose();
            adInterstitial = null;
        }

        /// <summary>
        /// Releases only the interstitial; unlike DismissAd, it does not notify handler and does
        /// not clear interstialMonitor or currentAdPage.
        /// </summary>
        public void Cleanup()
        {
            if (adInterstitial != null)
            {
                System.Console.WriteLine("AdMob Cleanup was necessary");

                adInterstitial.Dispose();
                adInterstitial = null;
            }
        }

        public event AdEventHandler Handler
        {
            add
            {
                handler += value;
            }
            remove
            {
                handler -= value;
            }
        }
    }
}
