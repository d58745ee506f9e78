namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Asks for a sound project file of another platform.
    /// </summary>
    public static class AnotherPlatformProjectFileQuester
    {
        /// <summary>Raised to get the filter of the dialog.</summary>
        public static event RequestFilterHandler RequestFilter;

        /// <summary>
        /// Returns the file the user picks, or null.
        /// </summary>
        public static string QueryLoadFilePath()
        {
            return AnotherPlatformFileQuester.QueryLoadFilePath(RequestFilter);
        }
    }
}
