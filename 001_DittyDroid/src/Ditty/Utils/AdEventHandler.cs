/*
 * Callback signature that passes whether an ad is now showing.
 */
namespace Ditty.Utils
{
	public delegate void AdEventHandler(bool showingAd);
}
