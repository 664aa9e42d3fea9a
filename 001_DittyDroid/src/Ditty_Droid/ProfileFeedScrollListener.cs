/*
 * Forwards every scroll of a RecyclerView to its visible DittyFeedVideoCell children by calling
 * ListViewScrolled on each.
 */
using Android.Support.V7.Widget;
using Android.Util;

namespace Ditty_Droid
{
    public class ProfileFeedScrollListener : RecyclerView.OnScrollListener
    {
        public ProfileFeedScrollListener()
        {
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            if (recyclerView.ChildCount > 0)
            {
                for (int i = 0; i < recyclerView.ChildCount; i++)
                {
                    // Only the children currently attached to the RecyclerView are walked, so
                    // recycled cells receive nothing, and children of other types are skipped.
                    if (recyclerView.GetChildAt(i) as DittyFeedVideoCell != null)
                    {
                        DittyFeedVideoCell cell = recyclerView.GetChildAt(i) as DittyFeedVideoCell;
                        cell.ListViewScrolled(recyclerView);
                    }
                }
            }
        }

        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            base.OnScrollStateChanged(recyclerView, newState);
        }
    }
}
