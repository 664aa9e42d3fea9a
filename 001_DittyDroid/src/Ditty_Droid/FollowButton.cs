/*
 * Shows a follow or unfollow toggle for one user. Assigning UserId looks up that user's item,
 * detaches any earlier binding and click handler, then binds the item's IsFollowed to this
 * button's IsFollowed, whose setter redraws the icon and background. A click asks the user item to
 * update its follow state and logs an analytics event tagged with PageName. The button hides
 * itself for an empty id or for the logged-in user's own account, and shows a dimmed, unclickable
 * look when nobody is logged in.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;

using GalaSoft.MvvmLight.Helpers;
using JimBobBennett.MvvmLight.AppCompat;
using Android.Views;

using SupportDrawable = Android.Support.Graphics.Drawable;
using Ditty.ServiceAccessLayer;
using Ditty.Common;
using Ditty.DAL;

namespace Ditty_Droid
{
    public class FollowButton : ImageButton
    {
        DittyUserItem _userItem;
        bool _isFollowed;
        string _pageName;
        string _userId;

        Drawable iconFriendAdd;
        Drawable iconFriendAdded;
        Drawable iconFriendDisabled;

        Drawable backgroundFriendAdd;
        Drawable backgroundFriendAdded;
        Drawable backgroundDisabled;

        /// <summary>
        /// Bindings are kept so Reset can detach them before a new user item is bound.
        /// </summary>
        readonly List<Binding> bindings = new List<Binding>();

        public FollowButton(Context context) : base(context)
        {
            Initialize();
        }
        public FollowButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }
        public FollowButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public DittyUserItem UserItem
        {
            get => _userItem;
            private set
            {
                _userItem = value;
                BindUserItem();
            }
        }

        public string UserId
        {
            get => _userId;
            set
            {
                _userId = value;
                SetUserItem(value);
            }
        }
        public bool IsFollowed
        {
            get => _isFollowed;
            set
            {
                _isFollowed = value;
                SetIsFollowed(value);
            }
        }

        public string PageName
        {
            get => _pageName;
            set => _pageName = value;
        }

        void Initialize()
        {
            SetDrawables();
        }

        /// <summary>
        /// An empty or null id resets the button and hides it instead of looking up a user.
        /// </summary>
        void SetUserItem(string id)
        {
            if (String.IsNullOrEmpty(id))
            {
                Reset();
                Visibility = ViewStates.Gone;
                return;
            }

            UserItem = DittyDataDictionary.GetUserItem(id);
            UserItem.SetCellData();
        }
        /// <summary>
        /// Reset runs first, so reassigning the user never leaves two bindings or two click
        /// handlers attached.
        /// </summary>
        void BindUserItem()
        {
            Reset();

            if (UserItem != null)
            {
                // Keeps the button's IsFollowed in step with the user item's, so each change on
                // the item redraws the button through the IsFollowed setter.
                bindings.Add(this.SetBinding(() => UserItem.IsFollowed, () => IsFollowed));

                Click += FollowButton_Click;
            }
        }
        void FollowButton_Click(object sender, EventArgs e)
        {
            UserItem.UpdateFollow();

            // The event name is read from IsFollowed after UpdateFollow returns: true logs Follow
            // and false logs Unfollow.
            string action = IsFollowed ? "Follow" : "Unfollow";

            Locator.AnalyticsService.TrackEvent(action, new global::System.Collections.Generic.Dictionary<string, string> { { "From", PageName} }, false);
        }

        /// <summary>
        /// The checks run in order: being logged out or having no user item gives the disabled
        /// look; the user's own account hides the button; only then is it shown with the add or
        /// added drawables.
        /// </summary>
        void SetIsFollowed(bool isFollowed)
        {
            if (!SessionManager.Instance.IsLoggedIn || UserItem == null)
            {
                ToggleEnabled(false);
                return;
            }

            if (SessionManager.Instance.IsLoggedIn && SessionManager.Instance.UserSession != null
                && SessionManager.Instance.UserSession.AccountId.Equals(UserItem.AccountId))
            {
                Visibility = ViewStates.Gone;
                return;
            }

            Visibility = ViewStates.Visible;

            if (!isFollowed)
            {
                SetImageDrawable(iconFriendAdd);
                Background = backgroundFriendAdd;
            }
            else
            {
                SetImageDrawable(iconFriendAdded);
                Background = backgroundFriendAdded;
            }
        }
        /// <summary>
        /// Enabling redraws through SetIsFollowed, then restores full opacity and clickability.
        /// Disabling swaps in the gray drawables at 0.2 alpha.
        /// </summary>
        public void ToggleEnabled(bool enabled)
        {
            if (enabled)
            {
                SetIsFollowed(IsFollowed);
                Alpha = 1.0f;
                Clickable = true;
            }
            else
            {
                SetImageDrawable(iconFriendDisabled);
                Background = backgroundDisabled;
                Alpha = 0.2f;
                Clickable = false;
            }
        }

        /// <summary>
        /// SetIsFollowed is called directly rather than through the property, so the stored
        /// _isFollowed value is left unchanged while the button is redrawn.
        /// </summary>
        void Reset()
        {
            Click -= FollowButton_Click;

            SetIsFollowed(false);

            foreach (var binding in bindings)
                binding.Detach();

            bindings.Clear();
        }

        /// <summary>
        /// Runs from every constructor, so the drawables exist before any follow state is drawn.
        /// Icons are vector drawables built against the context theme.
        /// </summary>
        void SetDrawables()
        {
            iconFriendAdd = SupportDrawable.VectorDrawableCompat.Create(Resources, Resource.Drawable.friend_add, Context.Theme);
            iconFriendAdded = SupportDrawable.VectorDrawableCompat.Create(Resources, Resource.Drawable.friend_filled, Context.Theme);
            iconFriendDisabled = SupportDrawable.VectorDrawableCompat.Create(Resources, Resource.Drawable.friend_add_gray, Context.Theme);

            backgroundFriendAdd = ContextCompat.GetDrawable(Context, Resource.Drawable.button_good);
            backgroundFriendAdded = ContextCompat.GetDrawable(Context, Resource.Drawable.button_great);
            backgroundDisabled = ContextCompat.GetDrawable(Context, Resource.Drawable.button_gray);
        }
    }
}
