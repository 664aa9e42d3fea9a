using Xamarin.Facebook.Messenger;

namespace Ditty.Common
{
    /// <summary>
    /// What the app holds for the time it runs: the song and words of the ditty being made, how it was
    /// shared, and how the app was opened.
    /// </summary>
    public class DittySession
    {
        private static readonly DittySession mInstance = new DittySession();

        public static DittySession Instance => mInstance;

        private DittySession()
        {
        }

        /// <summary>
        /// The song the ditty is sung to.
        /// </summary>
        public Song CurrentSong { get; set; }

        /// <summary>
        /// The words typed for the ditty.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The category the song was chosen from.
        /// </summary>
        public string CategoryChosen { get; set; }

        /// <summary>
        /// Which set of Giphy parameters the GIFs of the ditty were searched with.
        /// </summary>
        public int GiphyParamSetNumber { get; set; }

        /// <summary>
        /// Dittys previewed since the last one shared.
        /// </summary>
        public int DittysPreviewCount { get; set; }

        public bool DittyShared { get; set; }

        public bool DittySentToFB { get; set; }

        /// <summary>
        /// The Messenger thread the app was opened from to reply with a ditty, or null.
        /// </summary>
        public MessengerThreadParams FacebookReplyContext { get; set; }

        public bool OpenedFromFb { get; set; }

        /// <summary>
        /// Whether the in-app support (Helpshift) is on screen.
        /// </summary>
        public bool IsInSupportMode { get; set; }

        /// <summary>
        /// The device's push notification token.
        /// </summary>
        public string PushToken { get; set; }
    }
}
