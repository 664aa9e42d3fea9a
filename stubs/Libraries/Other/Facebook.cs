// Stand-in for the Facebook SDK binding's sign-in callback contract (Xamarin.Facebook).
namespace Xamarin.Facebook
{
	public partial interface IFacebookCallback : Android.Runtime.IJavaObject
	{
		void OnCancel ();
		void OnError (FacebookException error);
		void OnSuccess (Java.Lang.Object result);
	}

	public partial class FacebookException : Java.Lang.Exception
	{
		public FacebookException (string message) : base (message) { }
	}
}
