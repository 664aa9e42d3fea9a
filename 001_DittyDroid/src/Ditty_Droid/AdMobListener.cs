/*
 * Turns the AdMob AdListener callbacks into C# events. Each override raises its matching event
 * when it has subscribers, then calls the base implementation. AdMobService subscribes to these
 * events to run its interstitial lifecycle.
 */
using Android.Gms.Ads;

namespace Ditty_Droid
{
    class AdMobListener : AdListener
    {
        #region Events

        public delegate void AdLoadedEvent();

        public delegate void AdClosedEvent();

        public delegate void AdOpenedEvent();

        public delegate void AdLoadFailedEvent();

        public delegate void LeftApplicationEvent();

        public event AdLoadedEvent AdLoaded;

        public event AdClosedEvent AdClosed;

        public event AdOpenedEvent AdOpened;

        public event AdLoadFailedEvent AdLoadFailed;

        public event LeftApplicationEvent LeftApplication;

        #endregion

        #region Methods

        public override void OnAdLoaded()
        {
            // The null check stops a callback with no subscribers from throwing, and every
            // override below uses the same pattern.
            if (AdLoaded != null)
            {
                AdLoaded();
            }

            base.OnAdLoaded();
        }

        public override void OnAdClosed()
        {
            if (AdClosed != null)
            {
                AdClosed();
            }

            base.OnAdClosed();
        }

        public override void OnAdOpened()
        {
            if (AdOpened != null)
            {
                AdOpened();
            }

            base.OnAdOpened();
        }

        /// <summary>
        /// Only the base method receives errorCode, and AdLoadFailed has no arguments, so
        /// subscribers cannot tell one failure reason from another.
        /// </summary>
        public override void OnAdFailedToLoad(int errorCode)
        {
            if (AdLoadFailed != null)
            {
                AdLoadFailed();
            }

            base.OnAdFailedToLoad(errorCode);
        }

        public override void OnAdLeftApplication()
        {
            if (LeftApplication != null)
            {
                LeftApplication();
            }

            base.OnAdLeftApplication();
        }

        #endregion
    }
}
