// Stand-in for Google Mobile Ads' AdListener: the ad events an app listens to (the stand-in shows no ads).
namespace Android.Gms.Ads
{
	public abstract partial class AdListener : Java.Lang.Object
	{
		public virtual void OnAdLoaded () { }
		public virtual void OnAdClosed () { }
		public virtual void OnAdOpened () { }
		public virtual void OnAdFailedToLoad (int errorCode) { }
		public virtual void OnAdLeftApplication () { }
	}
}
