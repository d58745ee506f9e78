namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// The document type names of the previous platform's documents that the application imports.
    /// </summary>
    public static class PlatformCafe
    {
        /// <summary>Gets or sets the type name of the previous platform's sound projects.</summary>
        public static string SoundProjectCtrLegacyDocument { get; set; }

        /// <summary>Gets or sets the type name of the previous platform's sound sets.</summary>
        public static string SoundSetCtrLegacyDocument { get; set; }

        /// <summary>Gets or sets the type name of the previous platform's banks.</summary>
        public static string BankCtrLegacyDocument { get; set; }
    }
}
