using System;
using Ditty.Common;
using Ditty.DAL;
using Ditty.ServiceAccessLayer;
using Gcm.Client;

namespace Ditty_Droid
{
    /// <summary>
    /// Gets the device a push token (GCM calls GcmService.OnRegistered with it, which keeps it in
    /// DittySession) and tells the server which token reaches the signed-in user.
    /// </summary>
    public class PushRegistrationService : IPushRegistrationService
    {
        public void RegisterGCM()
        {
            var context = Android.App.Application.Context;
            try
            {
                GcmClient.CheckDevice(context);
                GcmClient.CheckManifest(context);
                GcmClient.Register(context, GcmBroadcastReceiver.SENDER_IDS);
            }
            catch (Exception ex)
            {
                Console.WriteLine("GCM registration failed: " + ex.Message);
            }
        }

        public void RegisterDevice()
        {
            SendToken("gcm");
        }

        public void RegisterFCM()
        {
            SendToken("fcm");
        }

        private async void SendToken(string platform)
        {
            var token = DittySession.Instance.PushToken;
            if (string.IsNullOrEmpty(token) || !SessionManager.Instance.IsLoggedIn)
            {
                return;
            }

            try
            {
                await ServiceClient.Instance.RegisterDevice(token, platform);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Push token registration failed: " + ex.Message);
            }
        }
    }
}
