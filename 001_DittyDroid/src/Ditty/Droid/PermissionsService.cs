/*
 * Checks and requests Android runtime permissions for storage, camera, contacts and phone state,
 * reporting each as Authorized or NotDetermined. Each Request method either runs its allow
 * callback at once when the permission is already held, or stores the allow and deny callbacks in
 * slots indexed by the constant IDs and asks the current activity for the permission with that ID
 * as the request code. PermissionGranted later finds the slot by that same code and runs the
 * stored callback, so the IDs, request codes and array indices must stay the same numbers. Below
 * API 23 every check reports Authorized.
 */
using System;

using Android;
using Android.App;
using Android.Content;
using Android.Provider;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;

using Ditty.Common;
using Ditty.Common.Enums;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty.Droid
{
    public class PermissionsService : IPermissionsService
    {
        /// <summary>
        /// Each ID is both the request code passed to RequestPermissions and the index into the
        /// callback arrays, so each must stay within 0 to numPermissions - 1.
        /// </summary>
        public const int cameraID = 0;
        public const int readAndWriteStorageID = 1;
        public const int contactsPermissionID = 2;
        public const int devicePermissionID = 3;
        /// <summary>
        /// Sizes the callback arrays; adding a new ID means raising this too.
        /// </summary>
        public const int numPermissions = 4;


        public PermissionsService()
        {

        }

        public UserPermission HasPhotoPermission()
        {
            var readPermissions = HasPermission(Manifest.Permission.ReadExternalStorage);
            var writePermissions = HasPermission(Manifest.Permission.WriteExternalStorage);

            // Both storage permissions are needed, so if only one of the two was granted the pair
            // still counts as NotDetermined.
            if (readPermissions != UserPermission.Authorized || writePermissions != UserPermission.Authorized)
            {
                return UserPermission.NotDetermined;
            }

            return UserPermission.Authorized;
        }

        public UserPermission HasCameraPermission()
        {
            return HasPermission(Manifest.Permission.Camera);
        }

        public UserPermission HasContactsPermission()
        {
            return HasPermission(Manifest.Permission.ReadContacts);
        }

        public UserPermission HasDevicePermission()
        {
            return HasPermission(Manifest.Permission.ReadPhoneState);
        }

        /// <summary>
        /// Pending callbacks per request code; a second request for the same permission overwrites
        /// the earlier pair before the first result arrives.
        /// </summary>
        Action[] allowEvent = new Action[numPermissions];
        Action[] denyEvent = new Action[numPermissions];

        public void RequestPhotoPermission(Action allow = null, Action deny = null)
        {
            // Before API 23 permissions are granted at install time, so allow runs at once and
            // nothing is stored.
            if (AndroidUtils.GetOSVersion() < 23) //< Android M
            {
                if (allow != null)
                    allow();

                return;
            }

            if (HasPhotoPermission() != UserPermission.Authorized)
            {
                allowEvent[readAndWriteStorageID] = allow;
                denyEvent[readAndWriteStorageID] = deny;

                var perms = new string[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage };
                // The answer comes back asynchronously, so allow or deny only runs once
                // PermissionGranted is called with readAndWriteStorageID.
                ActivityCompat.RequestPermissions(AppCompatActivityBase.CurrentActivity, perms, readAndWriteStorageID);
            }
            else
            {
                // permissions are granted
                if (allow != null)
                    allow();
            }
        }

        public void RequestCameraPermission(Action allow = null, Action deny = null)
        {
            // There is no version check here, but below API 23 HasPermission reports Authorized,
            // so allow still runs directly.
            if (HasCameraPermission() != UserPermission.Authorized)
            {
                allowEvent[cameraID] = allow;
                denyEvent[cameraID] = deny;

                var perms = new string[] { Manifest.Permission.Camera };
                ActivityCompat.RequestPermissions(AppCompatActivityBase.CurrentActivity, perms, cameraID);
            }
            else if (allow != null)
            {
                allow();
            }
        }

        public void RequestDevicePermission(Action allow = null, Action deny = null)
        {
            if (HasDevicePermission() != UserPermission.Authorized)
            {
                allowEvent[devicePermissionID] = allow;
                denyEvent[devicePermissionID] = deny;

                var perms = new string[] { Manifest.Permission.ReadPhoneState };
                ActivityCompat.RequestPermissions(AppCompatActivityBase.CurrentActivity, perms, devicePermissionID);
            }
            else if (allow != null)
            {
                allow();
            }
        }

        public void RequestContactsPermission(Action allow = null, Action deny = null)
        {
            if (AndroidUtils.GetOSVersion() < 23) //< Android M
            {
                if (allow != null)
                    allow();

                return;
            }

            if (HasContactsPermission() != UserPermission.Authorized)
            {
                allowEvent[contactsPermissionID] = allow;
                denyEvent[contactsPermissionID] = deny;

                var perms = new string[] { Manifest.Permission.ReadContacts };
                ActivityCompat.RequestPermissions(AppCompatActivityBase.CurrentActivity, perms, contactsPermissionID);
            }
            else
            {
                // permissions are granted
                if (allow != null)
                    allow();
            }
        }

        public void EnsurePhotoPermission(string title, string prompt)
        {
        }

        public void EnsureCameraPermission(string title, string prompt)
        {
        }

        private UserPermission HasPermission(string perm)
        {
            if (AndroidUtils.GetOSVersion() < 23) //< Android M
            {
                return UserPermission.Authorized;
            }

            // The check uses the application context, so no activity is needed; a refused
            // permission and one never asked for both yield NotDetermined.
            if (ContextCompat.CheckSelfPermission(Android.App.Application.Context, perm) == Android.Content.PM.Permission.Granted)
            {
                return UserPermission.Authorized;
            }

            return UserPermission.NotDetermined;
        }

        /// <summary>
        /// permission is the request code used directly as an array index, so a code outside 0 to 3
        /// throws IndexOutOfRangeException. For example, a storage grant (code 1) runs
        /// allowEvent[1] and then clears it, while a camera grant (code 0) runs allowEvent[0] and
        /// leaves it stored for later results.
        /// </summary>
        public void PermissionGranted(int permission, bool granted)
        {
            if (granted)
            {
                if (allowEvent[permission] != null)
                {
                    // task allowed permission
                    allowEvent[permission]();

                    // read/write permission is granted and stored forever
                    if (permission == 1)
                    {
                        allowEvent[permission] = null;
                    }
                }
            }
            else
            {
                // task denied permission, if exists run it
                if (denyEvent[permission] != null)
                {
                    // Deny callbacks run, but they are never cleared from their slot.
                    denyEvent[permission]();
                }
            }
        }

        public void OpenSettings()
        {
        }

        public void PromptToOpenSettings(string title, string prompt)
        {
        }

        public void EnsureContactsPermission(string title, string prompt)
        {
        }
    }
}
