using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Creates the previous platform's bank documents.
    /// </summary>
    public class BankDocumentFactoryCtr : LegacyDocumentFactory
    {
        /// <summary>
        /// Creates the factory.
        /// </summary>
        public BankDocumentFactoryCtr()
            : base(PlatformCafe.BankCtrLegacyDocument, typeName => new BankDocument(typeName))
        {
        }
    }
}
