// Stand-in for Google Mobile Ads' interstitials (Android.Gms.Ads): an ad loads at once (on the UI
// loop) and, shown, opens and closes again; no ad is fetched or drawn.
using Android.Content;

namespace Android.Gms.Ads
{
	public partial class AdRequest
	{
		public partial class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public partial class InterstitialAd : Java.Lang.Object
	{
		public InterstitialAd (Context context) { }

		public string AdUnitId { get; set; }
		public AdListener AdListener { get; set; }
		public bool IsLoaded { get; private set; }
		public bool IsLoading { get; private set; }

		public void LoadAd (AdRequest request)
		{
			IsLoading = true;
			new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => {
				IsLoading = false;
				IsLoaded = true;
				AdListener?.OnAdLoaded ();
			});
		}

		public void Show ()
		{
			if (!IsLoaded)
				return;
			AdListener?.OnAdOpened ();
			AdListener?.OnAdClosed ();
		}
	}
}
