namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Asks for a sound set file of another platform.
    /// </summary>
    public static class AnotherPlatformSoundSetFileQuester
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
