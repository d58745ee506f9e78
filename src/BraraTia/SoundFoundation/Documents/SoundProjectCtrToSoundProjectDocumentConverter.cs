using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts the previous platform's sound project documents into Cafe documents.
    /// </summary>
    public class SoundProjectCtrToSoundProjectDocumentConverter : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public SoundProjectCtrToSoundProjectDocumentConverter(SoundIntermediateOutputTraits traits)
            : base(PlatformCafe.SoundProjectCtrLegacyDocument, traits.SoundProjectDocumentTypeName, traits.SoundProjectFileExtension, new SoundSetComponentFactory(), traits.SoundSetFileExtension)
        {
        }
    }
}
