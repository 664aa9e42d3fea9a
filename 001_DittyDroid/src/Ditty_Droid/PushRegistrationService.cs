/*
 * Registers the device for push messages and reports its token to the Ditty server. RegisterFCM
 * runs the two steps in order. RegisterDevice posts only the token already saved in DittySession
 * and returns at once while that token is null or empty. Errors from the GCM calls and from the
 * post go to the crash log instead of the caller.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Ditty;
using Ditty.Common;
using Ditty.SAL.Social;
using Gcm.Client;
using Newtonsoft.Json.Linq;

namespace Ditty_Droid
{
    public class PushRegistrationService : IPushRegistrationService
    {
        /// <summary>
        /// Registers the device with GCM; GcmService.OnRegistered receives the token.
        /// </summary>
        public void RegisterGCM()
        {
            try
            {
                GcmClient.CheckDevice(Application.Context);
                GcmClient.CheckManifest(Application.Context);
                GcmClient.Register(Application.Context, GcmBroadcastReceiver.SENDER_IDS);
            }
            catch (Exception ex)
            {
                Locator.CrashLogService.Report(ex);
            }
        }

        public void RegisterFCM()
        {
            RegisterGCM();
            // Reads whatever token the session holds at this moment.
            RegisterDevice();
        }

        /// <summary>
        /// Sends the device's push token to the server for the signed in user.
        /// </summary>
        public async void RegisterDevice()
        {
            var token = DittySession.Instance.PushToken;
            if (string.IsNullOrEmpty(token))
            {
                return;
            }

            try
            {
                // Posts the token with platform android to the devices endpoint; the response body
                // is not used.
                await SocialService.Instance.Post<JObject>("devices", new Dictionary<string, string> { { "token", token }, { "platform", "android" } });
            }
            catch (Exception ex)
            {
                Locator.CrashLogService.Report(ex);
            }
        }
    }
}
