using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the previous platform's sound set documents.
    /// </summary>
    public class SoundSetDocumentFactoryCtr : LegacyDocumentFactory
    {
        /// <summary>
        /// Creates the factory.
        /// </summary>
        public SoundSetDocumentFactoryCtr()
            : base(PlatformCafe.SoundSetCtrLegacyDocument, typeName => new SoundSetDocument(typeName))
        {
        }
    }
}
