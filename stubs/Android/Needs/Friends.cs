// Stand-in for the Android members the find friends screens use: the support action bar's home
// button settings (and its up indicator, which the enhance and share screens set), a pager adapter's page titles (none unless the adapter gives them), a content URI
// with a row id, a support namespace they import without using a type of it, the contacts the
// device holds (its contacts provider's rows).
namespace Android.Content
{
	public static partial class ContentUris
	{
		// content://.../table + id -> content://.../table/id (a row of the table).
		public static Android.Net.Uri WithAppendedId (Android.Net.Uri contentUri, long id) =>
			Android.Net.Uri.Parse (contentUri.ToString ().TrimEnd ('/') + "/" + id);
	}
}

namespace Android.Support.V7.App
{
	public partial class AppCompatActivity
	{
		ActionBar supportActionBar;

		public ActionBar SupportActionBar => supportActionBar ?? (supportActionBar = new ActionBar ());
	}

	// The support action bar: keeps whether it shows the home (up) button, and its icon.
	public partial class ActionBar
	{
		public bool DisplayHomeAsUpEnabled { get; private set; }
		public bool DisplayShowHomeEnabled { get; private set; }

		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) { DisplayHomeAsUpEnabled = showHomeAsUp; }
		public void SetDisplayShowHomeEnabled (bool showHome) { DisplayShowHomeEnabled = showHome; }

		public Android.Graphics.Drawables.Drawable HomeAsUpIndicator { get; private set; }

		public void SetHomeAsUpIndicator (Android.Graphics.Drawables.Drawable indicator) { HomeAsUpIndicator = indicator; }
	}
}

namespace Android.Support.V4.View
{
	public abstract partial class PagerAdapter
	{
		public virtual Java.Lang.ICharSequence GetPageTitleFormatted (int position) => null;
	}
}

namespace Android.Support.V7.Widget.Helper
{
	// ItemTouchHelper's namespace: the Ditty friends tab imports it; none of its types is used.
	public static partial class SupportWidgetHelperNamespace
	{
	}
}

namespace Android.Device
{
	public sealed partial class StandInDevice
	{

		// The device's contacts from now on: a contacts row each, with its phone and email rows (none for null).
		public static void GiveContacts (params (string name, string phone, string email) [] contacts)
		{
			var people = Android.Content.ContentResolver.Table (Android.Provider.ContactsContract.Contacts.ContentUri);
			var phones = Android.Content.ContentResolver.Table (Android.Provider.ContactsContract.CommonDataKinds.Phone.ContentUri);
			var emails = Android.Content.ContentResolver.Table (Android.Provider.ContactsContract.CommonDataKinds.Email.ContentUri);
			lock (Android.Content.ContentResolver.Tables) {
				people.Clear ();
				phones.Clear ();
				emails.Clear ();
				var id = 0;
				foreach (var (name, phone, email) in contacts) {
					people.Add (new System.Collections.Generic.Dictionary<string, object> { ["_id"] = ++id, ["display_name"] = name });
					if (phone != null)
						phones.Add (new System.Collections.Generic.Dictionary<string, object> { ["contact_id"] = id, ["data1"] = phone });
					if (email != null)
						emails.Add (new System.Collections.Generic.Dictionary<string, object> { ["contact_id"] = id, ["data1"] = email });
				}
			}
		}
	}
}
