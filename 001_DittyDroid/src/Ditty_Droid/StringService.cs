/*
 * Resolves Android string resources by resource name at run time, using the application context
 * taken lazily from the current activity. Unknown names yield a fixed placeholder text instead of
 * throwing.
 */
using Android.Content;
using Ditty.Common.ServiceInterfaces;

using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
    public class StringService : IStringService
    {
        private Context context;

        public StringService()
        {
        }

        public string GetString(string id)
        {
            EnsureContext();

            var stringId = context.Resources.GetIdentifier(id, "string", context.PackageName);

            // GetIdentifier returns 0 when no string resource has that name.
            if (stringId > 0)
            {
                var result = context.Resources.GetString(stringId);
                return result;
            }

            return "StRiNg DoEsNt ExIsT";
        }

        void EnsureContext()
        {
            if (context != null)
            {
                return;
            }

            context = AppCompatActivityBase.CurrentActivity.ApplicationContext;
        }

        
    }
}
