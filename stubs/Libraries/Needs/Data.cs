// Stand-in for the Facebook Messenger SDK binding's thread parameters (Xamarin.Facebook.Messenger), the type of the
// reply context that the data layer's DittySession holds.
namespace Xamarin.Facebook.Messenger
{
	public partial class MessengerThreadParams
	{
	}
}
