/*
 * Shows a list cell's creator avatar as a circle-cropped picture, with a star badge laid over its
 * top-left corner. Initialize builds both image views once. SetModel takes the video's cached
 * creator item, binds to its ProfileImageUrl so the picture reloads when that value changes, and
 * shows the star when the creator is Suggested. Clean puts the default picture back and hides the
 * star. Glide loads are skipped unless the context is an Activity that is not finishing.
 */
using System.Linq.Expressions;

using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Load.Engine;

using GalaSoft.MvvmLight.Helpers;
using Ditty.Common;
using Ditty.ServiceAccessLayer;

namespace Ditty.Droid
{
    public class UserProfileImageForCell : FrameLayout
    {
        /// <summary>
        /// The binding expression in SetModel reads this property, so it is assigned before the
        /// binding is created.
        /// </summary>
        DittyUserItem UserItem { get; set; } 

        Binding profilePic;

        ImageView userProfileImageView;

        ImageView featuredUserImageView;

        public UserProfileImageForCell(Context context) : base(context)
        { 
            Initialize();
        }

        public UserProfileImageForCell(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public UserProfileImageForCell(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        { 
            Initialize();
        }

        private void Initialize()
        {
            FrameLayout.LayoutParams imageParams = new FrameLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            // The 4dp top and left margins shift the picture, so the unshifted star sits over its
            // corner.
            imageParams.SetMargins(AndroidUtils.ConvertDpToPixels(4), AndroidUtils.ConvertDpToPixels(4), 0, 0);
            FrameLayout.LayoutParams starParams = new FrameLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

            userProfileImageView = new ImageView(Context);
            Activity activity = Context as Activity;
            // Returning here leaves the star view null and adds neither view, which is why
            // SetStarVisibility checks for null.
            if (activity == null || activity.IsFinishing)
            {
                return;
            }

            Glide.With(Context).Load(Resource.Drawable.profilepicdefault).Apply(RequestOptions.CircleCropTransform()).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.Automatic)).Into(userProfileImageView);

            featuredUserImageView = new ImageView(Context);
            featuredUserImageView.SetImageResource(Resource.Mipmap.star_rating);

            AddView(userProfileImageView, imageParams);
            AddView(featuredUserImageView, starParams);
        }

        public void SetModel(DittyVideo model)
        {
            UserItem = model.GetCreatorUserItemCache();

            // Detaching the previous binding stops a reused cell from reloading when an earlier
            // video's user item changes.
            this.profilePic?.Detach();
            this.profilePic  = this.SetBinding(() => this.UserItem.ProfileImageUrl);
            this.profilePic.ValueChanged += (sender, e) =>
            {
                this.SetUserImage(UserItem.ProfileImageUrl);
            };
            // Loads the current URL now, in addition to the loads the handler makes on later
            // changes.
            this.SetUserImage(UserItem.ProfileImageUrl);
            this.SetStarVisibility(UserItem.Suggested);
        }

        private void SetUserImage(string url)
        {
            //Do not use crossfade Transition! resource will be logged out.
            if (userProfileImageView.Drawable != null)
            {
                userProfileImageView.Drawable.Dispose();
            }

            // A null or empty URL shows the bundled default picture directly, with no Glide
            // request.
            if(string.IsNullOrEmpty(url))
            {
                userProfileImageView.SetImageResource(Resource.Drawable.profilepicdefault);
                return;
            }

            Activity activity = Context as Activity;
            if (activity == null || activity.IsFinishing)
            {
                return;
            }

            Glide.With(Context).Load(url).Apply(RequestOptions.CircleCropTransform()).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.Automatic)).Into(userProfileImageView);
        }

        private void SetStarVisibility(bool visible)
        {
            if (featuredUserImageView != null)
                featuredUserImageView.Visibility = visible ? ViewStates.Visible : ViewStates.Invisible;
        }

        /// <summary>
        /// Resets the picture and star only; the binding stays attached until the next SetModel
        /// detaches it.
        /// </summary>
        public void Clean()
        {
            userProfileImageView.SetImageResource(Resource.Drawable.profilepicdefault);
            SetStarVisibility(false);
        }
    }
}
