/*
 * Permission service that always reports push permission as Authorized, ignores requests and their
 * callbacks, and throws if PermissionGranted is called.
 */
using System;
using Ditty.Common;
using Ditty.Common.Enums;

namespace Ditty_Droid
{
	public class PushPermissionsService : IPushPermissionsService
	{
		public PushPermissionsService ()
		{


		}

		public void RequestPushNotificationPermission (Action allow = null, Action deny = null) {}

		public UserPermission HasPushPermission ()
		{
			return UserPermission.Authorized;
		}

		public void PermissionGranted (int permissionIndex, bool granted)
		{
			throw new Exception ("Don't call Permission Granted here");
		}
	}
}
