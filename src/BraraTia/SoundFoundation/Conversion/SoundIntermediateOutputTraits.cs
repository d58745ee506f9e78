namespace BraraTia.SoundFoundation.Conversion
{
    /// <summary>
    /// The document type names and file extensions of a platform's intermediate files.
    /// </summary>
    public class SoundIntermediateOutputTraits
    {
        /// <summary>Gets or sets the document type name of sound projects.</summary>
        public string SoundProjectDocumentTypeName { get; set; }

        /// <summary>Gets or sets the document type name of sound sets.</summary>
        public string SoundSetDocumentTypeName { get; set; }

        /// <summary>Gets or sets the document type name of banks.</summary>
        public string BankDocumentTypeName { get; set; }

        /// <summary>Gets or sets the extension of sound project files.</summary>
        public string SoundProjectFileExtension { get; set; }

        /// <summary>Gets or sets the extension of sound set files.</summary>
        public string SoundSetFileExtension { get; set; }

        /// <summary>Gets or sets the extension of bank files.</summary>
        public string BankFileExtension { get; set; }

        /// <summary>Gets or sets the extension of bank include files.</summary>
        public string BankIncludeFileExtension { get; set; }

        /// <summary>Gets or sets the extension of text sequence files.</summary>
        public string TextSequenceSoundFileExtension { get; set; }

        /// <summary>Gets or sets the extension of the sound ID header.</summary>
        public string SoundIDCppHeaderFileExtension { get; set; }
    }
}
