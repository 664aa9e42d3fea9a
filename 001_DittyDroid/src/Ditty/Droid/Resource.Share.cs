namespace Ditty.Droid
{
    public partial class Resource
    {
        // The messages of ShareVideo: the same resources as the app's (Ditty_Droid.Resource).
        public partial class String
        {
            public const int message_ditty_copied = global::Ditty_Droid.Resource.String.message_ditty_copied;
            public const int message_ditty_saved_to_gallery = global::Ditty_Droid.Resource.String.message_ditty_saved_to_gallery;
        }
    }
}
