// Stand-in for the Android support namespace that the find friends screens import without using a type of it.
namespace Android.Support.V7.Widget.Helper
{
	// ItemTouchHelper's namespace: the Ditty friends tab imports it; none of its types is used.
	public static partial class SupportWidgetHelperNamespace
	{
	}
}
