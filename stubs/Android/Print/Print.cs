// Stand-in for Android.Print: the app imports the namespace; no member of it is called yet.
namespace Android.Print
{
	public sealed partial class PrintManager : Java.Lang.Object
	{
		internal PrintManager () { }
	}
}
