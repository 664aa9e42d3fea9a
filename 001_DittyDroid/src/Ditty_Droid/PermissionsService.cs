/*
 * Reports and requests Android runtime permissions for storage, camera, contacts and phone state,
 * mapping each result to a UserPermission. On OS versions below 23, every check reports Authorized
 * and the allow callback runs at once. Otherwise, a request stores its allow and deny callbacks in
 * arrays indexed by a request code and asks the current activity for the permission. The stored
 * callbacks only run when PermissionGranted is later called with that same code and the user's
 * answer.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using JimBobBennett.MvvmLight.AppCompat;
using System;
using Ditty.Common;
using Ditty.Common.Enums;
using Object = Java.Lang.Object;
using String = Java.Lang.String;

namespace Ditty_Droid
{
    public class PermissionsService : IPermissionsService
    {
        public PermissionsService()
        { }

        public UserPermission HasPhotoPermission()
        {
            var read = HasPermission(Manifest.Permission.ReadExternalStorage);
            var write = HasPermission(Manifest.Permission.WriteExternalStorage);
            // Both storage permissions must be granted. If either is missing the result is
            // NotDetermined, so read granted with write refused still gives NotDetermined.
            return (read != UserPermission.Authorized || write != UserPermission.Authorized) ? UserPermission.NotDetermined : UserPermission.Authorized;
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
        /// These values are both the Android request codes and the indices into the callback
        /// arrays, so each must stay below numPermissions.
        /// </summary>
        public const int cameraID = 0;
        public const int readAndWriteStorageID = 1;
        public const int contactsPermissionID = 2;
        public const int devicePermissionID = 3;
        public const int numPermissions = 4;

        /// <summary>
        /// There is one slot per request code. A new request for the same permission overwrites any
        /// callbacks still waiting there.
        /// </summary>
        private Action[] allowEvent = new Action[numPermissions];
        private Action[] denyEvent = new Action[numPermissions];

        public void RequestPhotoPermission(Action allow = null, Action deny = null)
        {
            if (AndroidUtils.GetOSVersion() < 23)
            {
                allow?.Invoke();
                return;
            }
             
            if (HasPhotoPermission() != UserPermission.Authorized)
            {
                // The callbacks are stored before the request is made so that PermissionGranted
                // finds them when the result comes back with this code.
                allowEvent[readAndWriteStorageID] = allow;
                denyEvent[readAndWriteStorageID] = deny;

                var permissions = new[]
                {
                    Manifest.Permission.ReadExternalStorage,
                    Manifest.Permission.WriteExternalStorage
                };
                // Both storage permissions go in one request under a single code, so one result
                // reaches slot 1.
                ActivityCompat.RequestPermissions(AppCompatActivityBase.CurrentActivity, permissions, readAndWriteStorageID);
            }
            else
            {
                allow?.Invoke();
            }
        }

        public void RequestCameraPermission(Action allow = null, Action deny = null)
        {
            // There is no OS version check here, but below 23 HasCameraPermission reports
            // Authorized, so allow still runs straight away.
            if (HasCameraPermission() != UserPermission.Authorized)
            {
                allowEvent[cameraID] = allow;
                denyEvent[cameraID] = deny;

                var permissions = new[]
                {
                    Manifest.Permission.Camera,
                };
                ActivityCompat.RequestPermissions(AppCompatActivityBase.CurrentActivity, permissions, cameraID);
            }
            else
            {
                allow?.Invoke();
            }
        }

        public void RequestDevicePermission(Action allow = null, Action deny = null)
        {
            if (HasDevicePermission() != UserPermission.Authorized)
            {
                allowEvent[devicePermissionID] = allow;
                denyEvent[devicePermissionID] = deny;

                var permissions = new[]
                {
                    Manifest.Permission.ReadPhoneState,
                };
                ActivityCompat.RequestPermissions(AppCompatActivityBase.CurrentActivity, permissions, devicePermissionID);
            }
            else
            {
                allow?.Invoke();
            }
        }

        public void RequestContactsPermission(Action allow = null, Action deny = null)
        {
            if (AndroidUtils.GetOSVersion() < 23)
            {
                allow?.Invoke();
                return;
            }

            if (HasContactsPermission() != UserPermission.Authorized)
            {
                allowEvent[contactsPermissionID] = allow;
                denyEvent[contactsPermissionID] = deny;

                var permissions = new[]
                {
                    Manifest.Permission.ReadContacts,
                };
                ActivityCompat.RequestPermissions(AppCompatActivityBase.CurrentActivity, permissions, contactsPermissionID);
            }
            else
            {
                allow?.Invoke();
            }
        }

        public void EnsurePhotoPermission(string title, string prompt)
        {
        }

        public void EnsureCameraPermission(string title, string prompt)
        {
        }

        /// <summary>
        /// This is the single check used by every Has method. Below 23 it grants without asking.
        /// </summary>
        private UserPermission HasPermission(string perm)
        {
            if (AndroidUtils.GetOSVersion() < 23)
            {
                return UserPermission.Authorized;
            }
            var permissionCheck = ContextCompat.CheckSelfPermission(Android.App.Application.Context, perm);
            // Anything other than Granted maps to NotDetermined, so a refusal is not reported
            // separately.
            return permissionCheck == Permission.Granted
                ? UserPermission.Authorized
                : UserPermission.NotDetermined;
        }

        /// <summary>
        /// The permission argument is a request code used as an array index, so a value outside 0
        /// to 3 throws.
        /// </summary>
        public void PermissionGranted(int permission, bool granted)
        {
            if (granted)
            {
                if (allowEvent[permission] != null)
                {
                    allowEvent[permission]();
                    // Only the storage allow slot is cleared after it runs. The other allow slots
                    // and all deny slots keep their callbacks until a later request replaces them.
                    if (permission == readAndWriteStorageID)
                        allowEvent[permission] = null;
                }
                return;
            }

            //else
            if (denyEvent[permission] != null)
            {
                denyEvent[permission]();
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
