/*
 * Runs the profile editing screen, where the user changes their username, display name and profile
 * photo. View lookups are cached on first use, and the text fields and photo state are bound
 * through MvvmLight to the shared EditProfileViewModel, whose username-check status drives a
 * check/cancel icon and a spinner. Picking a photo goes through a gallery chooser, then
 * OnActivityResult, ImageUtils processing and JPEG compression before the view model posts the
 * bytes. The view model's lifecycle hooks are paired with the activity's: CreateWrapper in
 * OnCreate, EnterWrapper on every resume, and LeaveWrapper in OnDestroy after the bindings are
 * detached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Transformations;
using GalaSoft.MvvmLight.Helpers;
using Ditty.Common;
using Ditty.DAL;
using Android.Support.V7.Widget;
using Ditty.Common.Enums;

namespace Ditty_Droid
{
    [Activity(
        Label = "@string/page_title_edit_profile",
        Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class EditProfileActivity : DittyActivity
    {
        /// <summary>
        /// Every access resolves through App.Locator, so this screen and any other user of
        /// Locator.EditProfile share the same view model instance.
        /// </summary>
        public EditProfileViewModel ViewModelEditProfile => App.Locator.EditProfile;

        const int DATE_DIALOG_ID = 0;

        # region Properties

        LinearLayout _addImageLayout;
        /// <summary>
        /// Each view property looks its view up on first access and caches it. A null result is not
        /// cached, so the lookup is retried on the next access. These properties only resolve after
        /// SetContentView in OnCreate.
        /// </summary>
        public LinearLayout AddImageLayout => _addImageLayout ?? (_addImageLayout = FindViewById<LinearLayout>(Resource.Id.AddImageLayout));

        DittyTextView _txtSymbol;
        public DittyTextView TextSymbol => _txtSymbol ?? (_txtSymbol = FindViewById<DittyTextView>(Resource.Id.textSymbol));

        CircleProfilePicImageButton _profilepicimage;
        public CircleProfilePicImageButton ImageProfilePic => _profilepicimage ?? (_profilepicimage = FindViewById<CircleProfilePicImageButton>(Resource.Id.profilepicimage));

        AppCompatImageButton _editImageButton;
        public AppCompatImageButton EditImageButton => _editImageButton ?? (_editImageButton = FindViewById<AppCompatImageButton>(Resource.Id.buttonEdit));

        DittyEditText _textEntryUserName;
        public DittyEditText TextEntryUserName => _textEntryUserName ?? (_textEntryUserName = FindViewById<DittyEditText>(Resource.Id.textEntryUserName));

        DittyEditText _textEntryDisplayName;
        public DittyEditText TextEntryDisplayName => _textEntryDisplayName ?? (_textEntryDisplayName = FindViewById<DittyEditText>(Resource.Id.textEntryDisplayName));

        AppCompatImageView _imageValidname;
        public AppCompatImageView ImageValidUserName => _imageValidname ?? (_imageValidname = FindViewById<AppCompatImageView>(Resource.Id.imageValidUsername));

        ProgressBar _loadingSpinner;
        public ProgressBar LoadingSpinner => _loadingSpinner ?? (_loadingSpinner = FindViewById<ProgressBar>(Resource.Id.progressLoading));

        /// <summary>
        /// Assigned by the two-way binding from the view model's ProfileImage, and each assignment
        /// reloads the displayed photo.
        /// </summary>
        string _profileImageUrl;
        public string ProfileImageUrl
        {
            get => _profileImageUrl;
            set
            {
                _profileImageUrl = value;
                SetProfileImage();
            }
        }
        /// <summary>
        /// Fed one-way from the view model's username check, and each assignment redraws the status
        /// icon and spinner.
        /// </summary>
        ClaimUserNameStatus _userNameStatus;
        public ClaimUserNameStatus UserNameStatus
        {
            get => _userNameStatus;
            set
            {
                _userNameStatus = value;
                SetUsernameStatus();
            }
        }
        # endregion


        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must run before any of the lazy view properties below are read; otherwise
            // FindViewById finds nothing.
            SetContentView(Resource.Layout.ProfileEdit);
            SetStatusBarColor(Resource.Color.main_default);
            SetSupportActionBar(ActivityToolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            if (ToolbarTitleTextView != null)
            {
                AndroidUtils.SetFont(ToolbarTitleTextView, AndroidUtils.AppFontParamater.Regular);
            }

            ViewModelEditProfile.CreateWrapper();
            RegisterProfileImageClick();
            RegisterEditImageClick();

            TextSymbol.Text = "@";
            // Limits the username field to 15 characters and the display name field to 20.
            TextEntryUserName.MaxCharacters = 15;
            TextEntryDisplayName.MaxCharacters = 20;

            bindings.Add(this.SetBinding(
                () => ViewModelEditProfile.EntryUsernameText,
                () => TextEntryUserName.Text,
                BindingMode.TwoWay));

            // Display name
            bindings.Add(this.SetBinding(
                () => ViewModelEditProfile.EntryDisplayNameText,
                () => TextEntryDisplayName.Text,
                BindingMode.TwoWay));

            bindings.Add(this.SetBinding(
                () => ViewModelEditProfile.ProfileImage,
                () => ProfileImageUrl,
                BindingMode.TwoWay));

            // This binding and the next one are opposites, so exactly one of the edit button and
            // the add-image layout is visible. For example, a null or "" URL hides the edit button
            // and shows the add-image layout.
            bindings.Add(this.SetBinding(
                () => ViewModelEditProfile.ProfileImage,
                () => EditImageButton.Visibility,
                BindingMode.OneWay).ConvertSourceToTarget(url =>
                {
                    if (string.IsNullOrEmpty(url))
                    {
                        return ViewStates.Gone;
                    }
                    else
                    {
                        return ViewStates.Visible;
                    }
                }));

            bindings.Add(this.SetBinding(
                () => ViewModelEditProfile.ProfileImage,
                () => AddImageLayout.Visibility,
                BindingMode.OneWay).ConvertSourceToTarget(url =>
                {
                    if (string.IsNullOrEmpty(url))
                    {
                        return ViewStates.Visible;
                    }
                    else
                    {
                        return ViewStates.Gone;
                    }
                }));

            // The fallback value and the null-target value are both Success, so an unresolved or
            // null source shows the check icon rather than an error.
            bindings.Add(this.SetBinding(
                () => ViewModelEditProfile.UserNameStatus,
                () => UserNameStatus,
                BindingMode.OneWay,
                ClaimUserNameStatus.Success,
                ClaimUserNameStatus.Success));


            // Sets the URI text variation, so the username keyboard suits text without spaces.
            TextEntryUserName.SetRawInputType(Android.Text.InputTypes.TextVariationUri);
            this.Window.SetSoftInputMode(SoftInput.StateHidden);
        }

        protected override void OnResume()
        {
            base.OnResume();
            Locator.AnalyticsService.TrackViewAppeared("Edit Profile View");
            Locator.AnalyticsService.EnterState("Profile", new Dictionary<string, string> { { "Mode", "Edit" } });
            // Called on every resume, not just the first, so the view model is re-entered after
            // each return to this screen.
            ViewModelEditProfile.EnterWrapper();
        }

        protected override void OnStop()
        {
            base.OnStop();
            this.Window.SetSoftInputMode(SoftInput.StateHidden);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Bindings are detached before LeaveWrapper, so later view model changes are no longer
            // pushed into this destroyed activity's views.
            DetatchBindings();
            ViewModelEditProfile.LeaveWrapper();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Check if it is the close button
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Routes the toolbar's up arrow through the same view-model-gated back path as the
                // hardware back key.
                OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            GoBackRequested();
        }

        /// <summary>
        /// Waits for the view model to decide whether leaving is allowed. Only a true result
        /// finishes the activity through the base back handling and plays the slide-out animation;
        /// false keeps the user on the screen.
        /// </summary>
        async void GoBackRequested()
        {
            var result = await this.ViewModelEditProfile.BackButtonPressed();
            if (result)
            {
                base.OnBackPressed();
                this.OverridePendingTransition(Resource.Animation.slide_out_left, Resource.Animation.slide_in_right);
            }
        }

        // Sets the profile image onto the add-profile-image button.
        void SetProfileImage()
        {
            // Reads the view model's ProfileImage, which the binding has just copied into
            // ProfileImageUrl. The image is cached for 7 days, shown without a fade, shows a
            // bundled placeholder while loading, and is cropped to a circle.
            ImageService.Instance.LoadUrl(ViewModelEditProfile.ProfileImage, TimeSpan.FromDays(7))
                .FadeAnimation(false, false, 0)
                .LoadingPlaceholder("default_profile_photo", FFImageLoading.Work.ImageSource.CompiledResource)
                .Transform(new CircleTransformation())
                .Into(ImageProfilePic.ProfilePhoto);
        }

        void SetUsernameStatus()
        {
            // Marshals the update onto the UI thread, so the setter can be called from whatever
            // thread raises the status change.
            RunOnUiThread(() =>
            {
                switch (UserNameStatus)
                {
                    // While the check runs, only the spinner is shown.
                    case ClaimUserNameStatus.Checking:
                        ImageValidUserName.SetImageBitmap(null);
                        ImageValidUserName.Visibility = ViewStates.Gone;
                        LoadingSpinner.Visibility = ViewStates.Visible;
                        break;
                    case ClaimUserNameStatus.Taken:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_cancel_24dp);
                        ImageValidUserName.Visibility = ViewStates.Visible;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                    case ClaimUserNameStatus.Success:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_check_circle_24dp);
                        ImageValidUserName.Visibility = ViewStates.Visible;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                    // Unknown hides both the icon and the spinner. Error and any unlisted value
                    // show the cancel icon.
                    case ClaimUserNameStatus.Unknown:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_cancel_24dp);
                        ImageValidUserName.Visibility = ViewStates.Gone;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                    case ClaimUserNameStatus.Error:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_cancel_24dp);
                        ImageValidUserName.Visibility = ViewStates.Visible;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                    default:
                        ImageValidUserName.SetImageResource(Resource.Drawable.ic_cancel_24dp);
                        ImageValidUserName.Visibility = ViewStates.Visible;
                        LoadingSpinner.Visibility = ViewStates.Gone;
                        break;
                }
            });
        }

        // Sets up the edit-image button.
        void RegisterEditImageClick()
        {
            if (EditImageButton != null)
            {
                EditImageButton.Click += (sender, e) =>
                {
                    SelectImageFromGallery();
                };
            }
        }

        // Sets up the add-profile-image button.
        void RegisterProfileImageClick()
        {
            if (ImageProfilePic != null)
            {
                ImageProfilePic.ProfilePhoto.Click += (sender, e) =>
                {
                    // Unlike the edit button, the photo itself first checks photo permission. If
                    // it is not Authorized, SelectImageFromGallery is handed to the permission
                    // service as the callback, and OnRequestPermissionsResult later reports the
                    // user's answer.
                    if (Locator.PermissionsService.HasPhotoPermission() != Ditty.Common.Enums.UserPermission.Authorized)
                    {
                        // Request photo permission
                        Locator.PermissionsService.RequestPhotoPermission(SelectImageFromGallery, null);
                    }
                    else
                    {
                        SelectImageFromGallery();
                    }
                };
            }
        }

        // Displays the access-gallery dialog.
        void SelectImageFromGallery()
        {
            // Define a new Intent for the Action_Pick action.
            var imageIntent = new Intent(Intent.ActionPick, MediaStore.Images.Media.ExternalContentUri);
            // Limits the picker to image MIME types. The chooser is started with request code 0.
            imageIntent.SetType("image/*");
            StartActivityForResult(
                Intent.CreateChooser(imageIntent, "Select photo"), 0);
        }

        // If a pic was picked, runs ProcessProfileImage.
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Acts on any successful result that carries data, whatever the request code.
            if (resultCode == Result.Ok && data != null)
            {
                Bitmap profile = MediaStore.Images.Media.GetBitmap(ContentResolver, data.Data);

                string realPath = ImageUtils.GetPathToImage(this, data.Data);// The pic's path..
                // If no file path can be resolved for the picked URI, the image is dropped and
                // nothing changes.
                if (!string.IsNullOrEmpty(realPath))
                {
                    profile = ImageUtils.ProcessProfileImage(this, profile, realPath);
                    ChangeProfilePic(profile);
                }
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Only the first grant result is checked. Any other outcome, including an empty array,
            // is reported as denied for that request code.
            if (grantResults != null && grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
            {
                Locator.PermissionsService.PermissionGranted(requestCode, true);
            }
            else
            {
                Locator.PermissionsService.PermissionGranted(requestCode, false);
            }
        }

        // Updates the profile image with the new upload.
        async Task ChangeProfilePic(Bitmap bitmap)
        {
            // Convert the bitmap to a byte[].
            byte[] stream;
            using (var ms = new MemoryStream())
            {
                // Compresses to JPEG at quality 100 into memory, and the resulting bytes are what
                // the view model posts.
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
                stream = ms.ToArray();
            }

            var success = await ViewModelEditProfile.ConvertBitmapToByteArrayAndPostToServer(stream);
            if (success)
            {
                // After a successful upload the photo is reloaded from the account's public
                // profile, not from the view model's ProfileImage, using the same cache and circle
                // settings as SetProfileImage.
                ImageService.Instance.LoadUrl(AccountManager.Instance.PublicProfile.Photo, TimeSpan.FromDays(7))
                    .FadeAnimation(false, false, 0)
                    .LoadingPlaceholder("default_profile_photo", FFImageLoading.Work.ImageSource.CompiledResource)
                    .Transform(new CircleTransformation())
                    .Into(ImageProfilePic.ProfilePhoto);

                // Sets the same visibility state that the ProfileImage bindings produce for a
                // non-empty URL.
                AddImageLayout.Visibility = ViewStates.Gone;
                EditImageButton.Visibility = ViewStates.Visible;
            }
        }

        #region Binding

        /// <summary>
        /// Keeps every binding created in OnCreate referenced for the activity's lifetime, so
        /// DetatchBindings can detach each one.
        /// </summary>
        readonly List<Binding> bindings = new List<Binding>();

        void DetatchBindings()
        {
            foreach (var x in this.bindings)
            {
                x.Detach();
            }

            // Cleared after detaching, so a second call detaches nothing.
            this.bindings.Clear();
        }
        #endregion

    }
}
