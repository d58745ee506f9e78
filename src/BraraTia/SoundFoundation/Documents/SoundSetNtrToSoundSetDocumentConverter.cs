using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts Nitro sound set documents into Cafe documents.
    /// </summary>
    public class SoundSetNtrToSoundSetDocumentConverter : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public SoundSetNtrToSoundSetDocumentConverter(SoundIntermediateOutputTraits traits, SoundSetComponentFactory factory)
            : base(SoundSetNtrDocumentFactory.DocumentTypeName, traits.SoundSetDocumentTypeName, traits.SoundSetFileExtension, factory, traits.BankFileExtension)
        {
        }
    }
}
