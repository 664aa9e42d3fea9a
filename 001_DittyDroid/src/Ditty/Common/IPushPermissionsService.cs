/*
 * Checks push notification permission and requests it, with optional allow and deny callbacks.
 */
using System;
using Ditty.Common.Enums;

namespace Ditty.Common
{
	public interface IPushPermissionsService
	{
		UserPermission HasPushPermission();

		void RequestPushNotificationPermission(Action allow = null, Action deny = null);
	}
}
