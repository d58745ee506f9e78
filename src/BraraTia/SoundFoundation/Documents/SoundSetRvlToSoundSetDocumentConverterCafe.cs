using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts MELRATRO sound set documents into Cafe documents.
    /// </summary>
    public class SoundSetRvlToSoundSetDocumentConverterCafe : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public SoundSetRvlToSoundSetDocumentConverterCafe(SoundIntermediateOutputTraits traits, SoundSetComponentFactory factory)
            : base(SoundSetRvlDocumentFactory.DocumentTypeName, traits.SoundSetDocumentTypeName, traits.SoundSetFileExtension, factory, traits.BankFileExtension)
        {
        }
    }
}
