/*
 * A SearchView that records whether it is expanded: IsSearching becomes true after the action view
 * expands and false after it collapses, each after the base handling runs.
 */
using Android.Content;
using Android.Support.V7.Widget;

namespace Ditty_Droid
{
    [Android.Runtime.RegisterAttribute ("Ditty_Droid.DittySearchView")]
    public class DittySearchView : SearchView
    {
        
        bool _isSearching = false;
        public DittySearchView(Context context) : base(context){}
        public bool IsSearching{ get { return _isSearching; } set {_isSearching = value; } }

        public override void OnActionViewExpanded()
        {
            base.OnActionViewExpanded();

            IsSearching = true;
        }

        public override void OnActionViewCollapsed()
        {
            base.OnActionViewCollapsed();
            IsSearching = false;
        }
    }
}
