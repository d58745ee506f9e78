using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts MELRATRO sound project documents into Cafe documents.
    /// </summary>
    public class SoundProjectRvlToSoundProjectDocumentConverter : LegacyDocumentConverter
    {
        /// <summary>
        /// Creates the converter.
        /// </summary>
        public SoundProjectRvlToSoundProjectDocumentConverter(SoundIntermediateOutputTraits traits)
            : base(SoundProjectRvlDocumentFactory.DocumentTypeName, traits.SoundProjectDocumentTypeName, traits.SoundProjectFileExtension, new SoundSetComponentFactory(), traits.SoundSetFileExtension)
        {
        }
    }
}
