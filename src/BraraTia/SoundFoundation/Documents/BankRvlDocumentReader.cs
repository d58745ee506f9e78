using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the MELRATRO bank files.
    /// </summary>
    public class BankRvlDocumentReader : LegacyDocumentReader
    {
        /// <summary>
        /// Creates the reader.
        /// </summary>
        public BankRvlDocumentReader()
            : base(BankRvlDocumentFactory.DocumentTypeName, "BankFile", new SoundSetComponentFactory())
        {
        }
    }
}
