/*
 * Checks and requests photo and contacts permissions with optional allow and deny callbacks, takes
 * a grant result by permission number, and prompts to open settings.
 */
using System;
using Ditty.Common.Enums;

namespace Ditty.Common
{
	public interface IPermissionsService
	{
		UserPermission HasPhotoPermission();

		UserPermission HasContactsPermission();

		void RequestPhotoPermission(Action allow = null, Action deny = null);

		void RequestContactsPermission(Action allow = null, Action deny = null);

		void PermissionGranted(int permission, bool granted);

		void PromptToOpenSettings(string title, string prompt);
	}
}
