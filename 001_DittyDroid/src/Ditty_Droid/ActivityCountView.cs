/*
 * Shows a notification count badge that follows the activity feed view model's NotificationCount.
 * On construction the view inflates its layout and creates a one-way MvvmLight binding, and each
 * value the binding pushes goes through the NotificationCount setter, which updates the badge's
 * visibility and text on the UI thread. The bindings are kept in a list so DetatchBindings can
 * release them.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;

using Ditty.ViewModel;

namespace Ditty_Droid
{
    public class ActivityCountView : RelativeLayout
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the view model is already set
        /// when Initialize binds to it.
        /// </summary>
        ActivityFeedViewModel ViewModelActivityFeed = App.Locator.ActivityFeed;

        DittyTextView countTextView;
        List<Binding> bindings = new List<Binding>();
        int notificationCount;

        public ActivityCountView(Context context) : base(context)
        {
            Initialize();
        }
        public ActivityCountView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }
        public ActivityCountView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Looked up lazily and then cached, so it must not be read before Initialize has inflated
        /// the layout.
        /// </summary>
        public DittyTextView CountTextView
            => countTextView ?? (countTextView = FindViewById<DittyTextView>(Resource.Id.notificationCountView));

        public int NotificationCount
        {
            get => notificationCount;
            set
            {
                notificationCount = value;
                SetNotificationCount(value);
            }
        }

        void Initialize()
        {
            Inflate(Context, Resource.Layout.ActivityCountView, this);
            SetBindings();
        }

        void SetBindings()
        {
            // Clearing the old bindings first means calling this again cannot leave two bindings
            // writing the same property.
            DetatchBindings();

            bindings.Add(this.SetBinding(() => ViewModelActivityFeed.NotificationCount, () => NotificationCount));
        }

        void SetNotificationCount(int count)
        {
            // Binding updates may arrive on a background thread, and Android views may only be
            // changed on the UI thread.
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // For example, a count of 3 shows "3", while zero or a negative count hides the
                // badge but keeps its space in the layout.
                Visibility = count > 0 ? ViewStates.Visible : ViewStates.Invisible;
                CountTextView.SetText(count.ToString(), TextView.BufferType.Normal);
            });
        }

        public void DetatchBindings()
        {
            foreach (var binding in bindings)
                binding.Detach();

            bindings.Clear();
        }

    }
}
