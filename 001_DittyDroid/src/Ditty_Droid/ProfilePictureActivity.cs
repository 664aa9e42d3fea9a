/*
 * Lets the user pick a profile photo from the gallery, show it in a round image and send it as
 * JPEG bytes to the edit-profile view model for posting. A tap on the photo first checks photo
 * permission. If access isn't authorized, SelectImageFromGallery is handed to the permissions
 * service as a callback, and the result comes back through OnRequestPermissionsResult. The picked
 * image comes back in OnActivityResult, where it is corrected, displayed, compressed and uploaded,
 * and the layout switches to its edited state. The ProfilePic view model's wrapper is created in
 * OnCreate and left in OnStop, and both the back button and Let's Go run the same
 * LetsGoButtonCommand.
 */
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.App;
using Android.Graphics.Drawables;
using Android.Database;

using GalaSoft.MvvmLight.Helpers;
using Ditty.Common;


namespace Ditty_Droid
{
    [Activity(
        Label = "@string/page_title_profile_photo",
        Theme = "@style/AppTheme",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProfilePictureActivity : DittyActivity
    {
        #region Constructors


        #endregion

        #region Properties

        /// <summary>
        /// The photo bytes go to the edit-profile view model, while navigation, the wrapper and the
        /// back-navigation flag belong to the profile-pic view model.
        /// </summary>
        public EditProfileViewModel ViewModelEditProfile => App.Locator.EditProfile;
        public TakeYourProfilePicViewModel ViewModelProfilePicture => App.Locator.ProfilePic;

        Android.Support.V7.Widget.AppCompatImageButton _backButton;
        public Android.Support.V7.Widget.AppCompatImageButton BackButton => _backButton ?? (_backButton = FindViewById<Android.Support.V7.Widget.AppCompatImageButton>(Resource.Id.button_back));

        CircleImageButton _profilePicImage;
        public CircleImageButton ImageProfilePic => _profilePicImage ?? (_profilePicImage = FindViewById<CircleImageButton>(Resource.Id.image_profile_pic));

        LinearLayout _addImageLayout;
        public LinearLayout AddImageLayout => _addImageLayout ?? (_addImageLayout = FindViewById<LinearLayout>(Resource.Id.addImageLayout));

        Button _letsGoButton;
        public Button LetsGoButton => _letsGoButton ?? (_letsGoButton = FindViewById<Button>(Resource.Id.button_lets_go));
        #endregion

        #region Methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The Register calls below rely on the lazily found views, so this layout has to be
            // set first.
            SetContentView(Resource.Layout.activity_profile_pic);

            RegisterBackButtonClick();
            RegisterProfileImageClick();
            RegisterEditImageClick();
            RegisterLetsGoButtonClick();

            ViewModelProfilePicture.CreateWrapper();
        }

        public override void OnBackPressed()
        {
            // When the view model does not mark this as a back navigation, the login/sign-up view
            // is hidden before the activity closes.
            if (!ViewModelProfilePicture.IsNavigateBack)
            {
                Locator.LoginSignUpViewService.Hide();
            }
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_none);
        }

        private void RegisterBackButtonClick()
        {
            if (BackButton != null)
            {
                // The back arrow does not call OnBackPressed; it executes LetsGoButtonCommand, so
                // leaving by the arrow goes the same way as pressing Let's Go.
                BackButton.Click += (sender, e) => { ViewModelProfilePicture.LetsGoButtonCommand.Execute(null); };
            }
        }

        private void RegisterLetsGoButtonClick()
        {
            if (LetsGoButton != null)
            {
                // The empty handler adds no behaviour; the actual action comes from the command
                // bound on the next line.
                LetsGoButton.Click += (sender, e) => { };
                LetsGoButton.SetCommand("Click", ViewModelProfilePicture.LetsGoButtonCommand);
                // Whenever the Let's Go button exists, the back arrow is made invisible but keeps
                // its place in the layout.
                BackButton.Visibility = ViewStates.Invisible;
            }
        }

        private void RegisterProfileImageClick()
        {
            if (ImageProfilePic != null)
            {
                ImageProfilePic.ProfilePhoto.Click += (sender, e) =>
                                                      {
                                                          // Any state other than Authorized, such as denied or
                                                          // not yet asked, goes through the permission
                                                          // request, and only an authorized state opens the
                                                          // gallery at once.
                                                          if (Locator.PermissionsService.HasPhotoPermission() !=
                                                              Ditty.Common.Enums.UserPermission.Authorized)
                                                          {  
                                                              Locator.PermissionsService.RequestPhotoPermission(
                                                                  SelectImageFromGallery);
                                                              Locator.PermissionsService.RequestPhotoPermission(
                                                                  SelectImageFromGallery);
                                                          }
                                                          else
                                                          {
                                                              SelectImageFromGallery();
                                                          }
                                                      };
            }
        }

        private void RegisterEditImageClick()
        {
            // ImageProfilePic is read here without the null check used in
            // RegisterProfileImageClick.
            if (ImageProfilePic.EditImageButton != null)
            {
                ImageProfilePic.EditImageButton.Click += (sender, e) => { SelectImageFromGallery(); };
            }
        }

        public override void OnRequestPermissionsResult(Int32 requestCode, String[] permissions,
                                                        Android.Content.PM.Permission[] grantResults)
        {
            // An empty grantResults array returns without telling the permissions service
            // anything. Otherwise only the first entry decides the outcome, and the requestCode is
            // passed on so the service can match the result to its pending request.
            if (grantResults.Length <= 0)
            {
                return;
            }
            if (grantResults[0] == Android.Content.PM.Permission.Granted)
            {
                Locator.PermissionsService.PermissionGranted(requestCode, true);
            }
            else
            {
                Locator.PermissionsService.PermissionGranted(requestCode, false);
            }
        }

        void SelectImageFromGallery()
        {
            // Create an intent that allows you to pick an image (make sure
            // to specify an image MIME type)
            Intent pickIntent = new Intent(Intent.ActionPick, MediaStore.Images.Media.ExternalContentUri);
            pickIntent.SetType("image/*");

            // Present it to the user as a chooser
            StartActivityForResult(Intent.CreateChooser(pickIntent, "Select photo"), 0);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled pick or a result with no data leaves the screen unchanged.
            if (resultCode == Result.Ok && data != null)
            {
                System.GC.Collect();
                // Set the image to the selected Bitmap
                Bitmap bitmap = MediaStore.Images.Media.GetBitmap(ContentResolver, data.Data);
                // The file path is needed to read orientation. If it can't be resolved, the bitmap
                // is neither shown nor uploaded.
                string pathToImage = ImageUtils.GetPathToImage(this, data.Data);

                // Process profile image - finds the orientation and applies corrections
                if (pathToImage != null)
                {
                    // Replaces the decoded bitmap with the corrected one, so the same image is
                    // both displayed and uploaded.
                    bitmap = ImageUtils.ProcessProfileImage(this, bitmap, pathToImage);

                    ImageProfilePic.ProfilePhoto.SetImageBitmap(bitmap);
                    byte[] bitmapData;

                    using (MemoryStream stream = new MemoryStream())
                    {
                        // Quality 100 is the highest JPEG setting in the 0 to 100 range. The
                        // stream's bytes are copied out before the using block disposes it.
                        bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                        bitmapData = stream.ToArray();
                    }

                    ViewModelEditProfile.ConvertBitmapToByteArrayAndPostToServer(bitmapData);
                    // After a successful pick, the add-image prompt is removed, the edit button
                    // appears and Let's Go is styled pink with white text.
                    AddImageLayout.Visibility = ViewStates.Gone;
                    ImageProfilePic.EditImageButton.Visibility = ViewStates.Visible;

                    LetsGoButton.SetBackgroundResource(Resource.Drawable.pink_button);
                    LetsGoButton.SetTextColor(Color.White);
                }
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Pairs with CreateWrapper in OnCreate.
            ViewModelProfilePicture.LeaveWrapper();
        }

        #endregion
    }
}
