using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the previous platform's sound project documents.
    /// </summary>
    public class SoundProjectDocumentFactoryCtr : LegacyDocumentFactory
    {
        /// <summary>
        /// Creates the factory.
        /// </summary>
        public SoundProjectDocumentFactoryCtr()
            : base(PlatformCafe.SoundProjectCtrLegacyDocument, typeName => new SoundProjectDocument(typeName))
        {
        }
    }
}
