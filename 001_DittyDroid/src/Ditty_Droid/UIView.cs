namespace Ditty_Droid
{
    /// <summary>
    /// Sizes of views built in code.
    /// </summary>
    public static class UIView
    {
        /// <summary>
        /// The size in device pixels of a length given in dp.
        /// </summary>
        public static int AndroidUnit(int dp)
        {
            return AndroidUtils.ConvertDpToPixels(dp);
        }
    }
}
