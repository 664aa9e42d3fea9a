using Android.App;
using Ditty.Common;
using SeldaNo;

namespace Ditty.Droid
{
    /// <summary>
    /// The in-app support (Helpshift): installed once with the app's keys, told the device's push
    /// token so that support replies reach the device, and opened on a conversation.
    /// </summary>
    public class HelpshiftService : IHelpshiftService
    {
        private bool installed;

        public void Install(object context)
        {
            if (installed)
            {
                return;
            }

            HelpshiftCore.Initialize(SeldaNoProviderType.SeldaNoProviderTypeSupport);
            HelpshiftCore.Install((Application)Application.Context, Config.Instance.HelpshiftApiKey, Config.Instance.HelpshiftDomain, Config.Instance.HelpshiftAppId);
            installed = true;
        }

        public void RegisterDevicetoken(object context)
        {
            var token = DittySession.Instance.PushToken;
            if (!string.IsNullOrEmpty(token))
            {
                HelpshiftCore.RegisterDeviceToken((Android.Content.Context)context ?? Application.Context, token);
            }
        }

        public void ShowConversation(object activity)
        {
            Install(activity);
            HelpshiftSupport.ShowConversation((Activity)activity);
        }
    }
}
