using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts Nitro sound project documents into Cafe documents.
    /// </summary>
    public class SoundProjectNtrToSoundProjectDocumentConverter : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public SoundProjectNtrToSoundProjectDocumentConverter(SoundIntermediateOutputTraits traits)
            : base(SoundProjectNtrDocumentFactory.DocumentTypeName, traits.SoundProjectDocumentTypeName, traits.SoundProjectFileExtension, new SoundSetComponentFactory(), traits.SoundSetFileExtension)
        {
        }
    }
}
