/*
 * Contract for a permission onboarding view that holds a permission type, can be shown or hidden,
 * and carries the title and message of a settings prompt.
 */
namespace Ditty.Common
{
	public interface IPermissionsOnBoardingView
	{
		void SetPermissionType(Enums.DittyPermissionType permissionType);

		Enums.DittyPermissionType GetPermissionType();

		void Show();

		void Hide();

		void SetEnsurePermissionTitle(string title);

		string GetEnsurePermissionTitle();

		void SetEnsurePermissionMessage(string message);

		string GetEnsurePermissionMessage();
	}
}
