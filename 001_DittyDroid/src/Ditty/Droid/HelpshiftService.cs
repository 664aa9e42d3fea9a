using Android.App;
using Android.Content;
using Ditty.Common;

namespace Ditty.Droid
{
	public class HelpshiftService : IHelpshiftService
	{
		private bool installed;

		/// <summary>
		/// Installs the support SDK once (a push message may install it before the app has started).
		/// </summary>
		public void Install(object context)
		{
			if (installed)
			{
				return;
			}

			SeldaNo.HelpshiftCore.Install(Application.Context as Application, null, null, null);
			installed = true;
		}

		/// <summary>
		/// Hands the device's push token to the support SDK so its replies arrive as push messages.
		/// </summary>
		public void RegisterDevicetoken(object context)
		{
			var token = DittySession.Instance.PushToken;
			if (string.IsNullOrEmpty(token))
			{
				return;
			}

			SeldaNo.HelpshiftCore.RegisterDeviceToken((context as Context) ?? Application.Context, token);
		}

		public void ShowConversation(object activity)
		{
			Install(activity);
			Helpshift.Support.ShowConversation((Activity)activity);
		}
	}
}
