namespace Ditty_Droid
{
    /// <summary>
    /// Shared string constants. A changed attachment name no longer matches attachments saved under
    /// the old one.
    /// </summary>
    public static class DittyConstants
    {
        /// <summary>
        /// Name of the album art attachment of a song document.
        /// </summary>
        public const string AttachmentName_Thumbnail = "thumbnail";

        /// <summary>
        /// The regular weight of the app font (Montserrat), as AndroidUtils.SetFont takes it.
        /// </summary>
        public const string FontMontserratRegular = AndroidUtils.AppFontParamater.Regular;
    }
}
