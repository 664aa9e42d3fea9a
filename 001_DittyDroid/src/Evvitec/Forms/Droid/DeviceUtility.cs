/*
 * Android implementation of the device-information interface, answering connectivity, OS, screen
 * and hardware questions from Android system services and Build properties. The three connectivity
 * queries each fetch the ConnectivityManager from the application context and read its active
 * network info. Any exception there is logged as a stack trace through the shared crash log
 * service and turns into the failure value, false or "Unknown". The other methods read Build
 * fields or display metrics directly and keep no state between calls.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Util;
using Ditty.Common;
using Ditty.Droid;
using Ditty_Droid;

namespace Evvitec.Forms.Droid
{
    public class DeviceUtility : IDeviceUtility
    {
        private bool statusBarBackgroundColorEnabled;
        private bool statusBarTextColorEnabled;

        public bool IsNetworkAvailable()
        {
            try
            {
                var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);

                if (connectivityManager != null)
                {
                    var info = connectivityManager.ActiveNetworkInfo;

                    // Needs both an active network and a connected state; with no active network
                    // the info is null and the method falls through to false.
                    if (info != null && info.IsConnected)
                        return true;
                }
            }
            catch (Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Log(ex.StackTrace);
            }

            return false;
        }

        public bool IsOnWiFi()
        {
            try
            {
                var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);

                if (connectivityManager != null)
                {
                    var info = connectivityManager.ActiveNetworkInfo;

                    // True only when the active network is Wi-Fi and connected, so a connected
                    // mobile network still yields false.
                    if (info != null && info.Type == ConnectivityType.Wifi && info.IsConnected)
                        return true;
                }
            }
            catch (Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Log(ex.StackTrace);
            }

            return false;
        }

        public string GetConnectionType()
        {
            try
            {
                var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);

                if (connectivityManager != null)
                {
                    var info = connectivityManager.ActiveNetworkInfo;
                    // Returns the active network's type name without checking IsConnected, so a
                    // network that is still connecting is reported too.
                    if (info != null)
					    return info.TypeName;
                }
            }
            catch (Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Log(ex.StackTrace);
            }

            return "Unknown";
        }

        public int GetMajorOSVersion()
        {
            return AndroidUtils.GetOSVersion();
        }

        public string GetOSVersion()
        {
            // Same integer as GetMajorOSVersion, only turned into text.
            return AndroidUtils.GetOSVersion().ToString();
        }

        public double GetScreenScale()
        {
            // Density is the display's scale relative to the 160 dpi baseline, so a 320 dpi screen
            // gives 2.0.
            var currentDensity = Application.Context.Resources.DisplayMetrics.Density;

            return currentDensity;
        }

        public bool IsSimulator()
        {
            var fingerPrint = Build.Fingerprint;

            // Emulator detection rests only on the build fingerprint containing "vbox" or
            // "generic".
            return fingerPrint.Contains("vbox") || fingerPrint.Contains("generic");
        }

        public bool IsPhone()
        {
            // Always reports true, whatever the device form.
            return true;
        }

        public bool IsMainThread()
        {
            // Treats any thread with a synchronization context installed as the main thread; a
            // thread without one reports false.
            return SynchronizationContext.Current != null;
        }

        public string GetDeviceName()
        {
            var manufacturer = Build.Manufacturer;
            var model = Build.Model;
            // Avoids repeating the maker when the model already begins with it: maker "Acme" with
            // model "Acme X1" gives "ACME X1", and with model "x1" gives "ACME x1", since only the
            // maker is upper-cased there.
            if (model.StartsWith(manufacturer))
            {
                return model.ToUpper();
            }
            return manufacturer.ToUpper() + " " + model;
        }

        public string GetDeviceUUID()
        {
            // Android's per-device secure ID string, read through the application's content
            // resolver.
            return Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
        }
    }
}
