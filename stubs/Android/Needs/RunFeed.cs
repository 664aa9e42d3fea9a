// Stand-in for the toolbar's title as an activity's support action bar shows it: SetSupportActionBar
// gives the toolbar the activity's title (its label), and the toolbar makes its title view
// (mTitleTextView, which activities reach by reflection) for a title that isn't empty.
using System.Reflection;

namespace Android.App
{
	public partial class Activity
	{
		// The activity's label ([Activity(Label = ...)], else the application's), as Android titles it.
		internal string LabelTitle
		{
			get {
				var label = GetType ().GetCustomAttribute<ActivityAttribute> (false)?.Label;
				if (string.IsNullOrEmpty (label))
					foreach (var t in GetType ().Assembly.GetTypes ())
						if ((label = t.GetCustomAttribute<ApplicationAttribute> (false)?.Label) != null)
							break;
				return string.IsNullOrEmpty (label) ? null : Android.Device.AppResources.Text (label);
			}
		}
	}
}

namespace Android.Support.V7.Widget
{
	public partial class Toolbar
	{
		Android.Widget.TextView mTitleTextView;

		public string Title
		{
			get => mTitleTextView?.Text;
			set {
				if (!string.IsNullOrEmpty (value) && mTitleTextView == null)
					AddView (mTitleTextView = new Android.Widget.TextView (Context));
				if (mTitleTextView != null)
					mTitleTextView.Text = value;
			}
		}
	}
}
