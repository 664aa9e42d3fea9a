/*
 * Stores and reads bool, int and string values by key in the app's default Android shared
 * preferences, so saved values survive app restarts.
 */
using Android.App;
using Android.Content;
using Android.Preferences;
using Ditty.Common;

namespace Ditty.Droid
{
    public class LocalPrefsService : ILocalPrefsService
    {
        public void SaveBool(string key, bool valueToStore)
        {
            // Apply updates the in-memory preferences at once and writes to disk in the
            // background; Dispose then releases the managed wrapper around the editor.
            var e = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();
            e.PutBoolean(key, valueToStore);
            e.Apply();
            e.Dispose();
        }

        public void SaveInt(string key, int valueToStore)
        {
            var e = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();
            e.PutInt(key, valueToStore);
            e.Apply();
            e.Dispose();
        }

        public void SaveString(string key, string valueToStore)
        {
            var e = PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit();
            e.PutString(key, valueToStore);
            e.Apply();
            e.Dispose();
        }

        public bool GetBool(string key)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            // A missing key returns false, so callers cannot tell it apart from a stored false.
            return prefs.GetBoolean(key, false);
        }

        public int GetInt(string key)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            // A missing key returns -1, the same as a stored -1.
            return prefs.GetInt(key, -1);
        }

        public string GetString(string key)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            // A missing key returns an empty string rather than null.
            return prefs.GetString(key, string.Empty);
        }
    }
}
