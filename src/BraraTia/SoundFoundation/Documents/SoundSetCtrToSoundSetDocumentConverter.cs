using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts the previous platform's sound set documents into Cafe documents.
    /// </summary>
    public class SoundSetCtrToSoundSetDocumentConverter : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public SoundSetCtrToSoundSetDocumentConverter(SoundIntermediateOutputTraits traits, SoundSetComponentFactory factory)
            : base(PlatformCafe.SoundSetCtrLegacyDocument, traits.SoundSetDocumentTypeName, traits.SoundSetFileExtension, factory, traits.BankFileExtension)
        {
        }
    }
}
