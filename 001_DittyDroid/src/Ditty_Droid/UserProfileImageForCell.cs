/*
 * Shows a list cell's profile picture as a circle, with a star badge over its top-left corner.
 * Setting VideoModel looks up the poster's user item and assigns it to UserItem. That clears
 * earlier bindings and binds the item's ProfileImageUrl and Suggested, and the video's Featured,
 * one-way into this view's properties. Each of those setters redraws its own part: the URL reloads
 * the image through FFImageLoading, and either flag recomputes the star's visibility. Clean
 * detaches the bindings and restores the default photo and a hidden star, ready for reuse.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Views;

using GalaSoft.MvvmLight.Helpers;

using Ditty.Common;
using Ditty.ServiceAccessLayer;

namespace Ditty_Droid
{
    public class UserProfileImageForCell : FrameLayout
    {
        private DittyVideo _videoModel;
        private DittyUserItem _userItem;

        private string _profileImageUrl;
        /// <summary>
        /// The star shows when either this or _featured is true, and Clean resets both to false.
        /// </summary>
        private bool _suggested;
        private bool _featured; 

        private ImageViewAsync userProfileImageView;
        private ImageViewAsync featuredUserImageView;

        private readonly List<Binding> bindings = new List<Binding>();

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

        public DittyVideo VideoModel
        {
            get { return _videoModel; }
            set { _videoModel = value; BindVideoModel(); }
        }

        public DittyUserItem UserItem
        {
            get { return _userItem; }
            set { _userItem = value; BindUserItem(); }
        }

        public string ProfileImageUrl
        {
            get { return _profileImageUrl; }
            set
            {
                _profileImageUrl = value;
                SetUserImage(value);
            }
        }

        public bool Suggested
        {
            get { return _suggested; }
            set { _suggested = value; SetStarVisibility(); }
        }

        public bool Featured
        {
            get { return _featured; }
            set { _featured = value; SetStarVisibility(); }
        }


        private void Initialize()
        {
            // The photo fills the frame inside margins of 12, 10, 8 and 10 dp (left, top, right,
            // bottom), converted to pixels.
            FrameLayout.LayoutParams userProfileImageParams = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
            userProfileImageParams.SetMargins(
                (int)AndroidUtils.ConvertDpToPixels(12f), 
                (int)AndroidUtils.ConvertDpToPixels(10f), 
                (int)AndroidUtils.ConvertDpToPixels(8f), 
                (int)AndroidUtils.ConvertDpToPixels(10f)
            );
            // The star keeps its own size and sits 9 dp from the left and 6 dp from the top, so it
            // overlaps the photo's top-left corner.
            FrameLayout.LayoutParams featuredUserImageParams = new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            featuredUserImageParams.SetMargins((int)AndroidUtils.ConvertDpToPixels(9f), (int)AndroidUtils.ConvertDpToPixels(6f), (int)AndroidUtils.ConvertDpToPixels(0f), (int)AndroidUtils.ConvertDpToPixels(0f));
                
            userProfileImageView = new ImageViewAsync(Context);
            // The default photo, cropped to a circle, shows until a URL is bound.
            ImageService.Instance.LoadCompiledResource("default_profile_photo")
                .LoadingPlaceholder("default_profile_photo", FFImageLoading.Work.ImageSource.CompiledResource)
                .Transform(new CircleTransformation())
                .Into(userProfileImageView);
            featuredUserImageView = new ImageViewAsync(Context);
            // The star stays visible from here until Featured or Suggested is set or Clean runs.
            featuredUserImageView.SetImageResource(Resource.Drawable.yellow_star);

            AddView(userProfileImageView, userProfileImageParams);
            // It is added after the photo so that FrameLayout draws the star on top.
            AddView(featuredUserImageView, featuredUserImageParams);
        }

        private void BindVideoModel()
        {
            // Assigning UserItem runs BindUserItem, so the bindings exist before SetCellData is
            // called on the item.
            UserItem = DittyDataDictionary.GetUserItem(VideoModel.Account);
            UserItem.SetCellData();
        }

        private void BindUserItem()
        {
            Clean();
            bindings.Add(this.SetBinding(() => UserItem.ProfileImageUrl, () => ProfileImageUrl, BindingMode.OneWay));
            bindings.Add(this.SetBinding(() => UserItem.Suggested, () => Suggested, BindingMode.OneWay));
            // This binding reads VideoModel, not UserItem. When it is reached through
            // BindVideoModel, the video has already been assigned.
            bindings.Add(this.SetBinding(() => VideoModel.Featured, () => Featured, BindingMode.OneWay));
        }

        private void SetUserImage(string url)
        {
            // A null or empty URL shows the default photo. Otherwise the URL loads, with the
            // default photo as a placeholder during the download. Both paths turn the fade off and
            // apply the circle crop.
            if (string.IsNullOrEmpty(url))
            {
                ImageService.Instance.LoadCompiledResource("default_profile_photo")
                    .FadeAnimation(false, false, 0)
                    .Transform(new CircleTransformation())
                    .Into(userProfileImageView);
            }
            else
            {
                ImageService.Instance.LoadUrl(url)
                    .FadeAnimation(false, false, 0)
                    .LoadingPlaceholder("default_profile_photo", FFImageLoading.Work.ImageSource.CompiledResource)
                    .Transform(new CircleTransformation())
                    .Into(userProfileImageView);
            }
        }

        private void SetStarVisibility()
        {
            if (Featured || Suggested)
            {
                featuredUserImageView.Visibility = ViewStates.Visible;
            }
            else
            {
                // Invisible hides the star but keeps its place in the layout.
                featuredUserImageView.Visibility = ViewStates.Invisible;
            }
        }

        public void Clean()
        {
            foreach (Binding b in bindings)
            {
                b.Detach();
            }
            bindings.Clear();
            // The photo is reset so a reused cell does not keep showing the previous user's
            // picture.
            ImageService.Instance.LoadCompiledResource("default_profile_photo")
                .Transform(new CircleTransformation())
                .Into(userProfileImageView);
            // Each assignment runs SetStarVisibility, so the star ends up hidden.
            Featured = false;
            Suggested = false;
            SetStarVisibility();
        }
    }
}
