/*
 * String constants shared by callers so that each name is spelled in one place; BundleDb holds a
 * file name, while the rest hold key strings, mostly in camelCase.
 */
namespace Ditty.DL
{
    public class CouchbaseConstants
    {
        public const string BundleDb = "ditty.zip";
        public const string StartupCount = "startupCount";
        public const string DittyCount = "dittyCount";
        public const string SharedDittyCountForRatingPrompt = "sharedDittyCountForRatingPrompt";
        public const string BundlePurchaseStartupCount = "bundlePurchaseStartupCount";
        public const string SongPurchaseStartupCount = "songPurchaseStartupCount";
        public const string PermissionsOnboarding = "permissionsOnboarding";
        public const string AppInstalled = "appInstalled";
        public const string FacebookUnique = "facebookUnique";
        public const string RecentActionPerformedSearchUsersList = "recentActionPerformedSearchUsersList";
        public const string RecentActionPerformedSearchHashtagsList = "recentActionPerformedSearchHashtagsList";
        public const string CurrentViewedSearchUser = "currentViewedSearchUser";
        public const string RateUsRefused = "rateUsRefused";
        public const string SessionCount = "sessionCount";
        /// <summary>
        /// Unlike the other values, this one starts with an uppercase letter, and the exact string
        /// is what callers receive, so changing its case changes the key.
        /// </summary>
        public const string RenderCount = "RenderCount";
    }
}
