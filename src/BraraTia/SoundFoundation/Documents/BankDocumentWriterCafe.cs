using System.IO;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Writes the Cafe bank files (.fbnk).
    /// </summary>
    public class BankDocumentWriterCafe : DocumentWriterCafe
    {
        /// <summary>The type name of the documents written.</summary>
        public override string DocumentTypeName
        {
            get { return BankDocumentFactoryCafe.DocumentTypeName; }
        }

        /// <summary>
        /// Writes the bank.
        /// </summary>
        public override void Write(Document document, FileResource resource)
        {
            XmlBank xmlBank = XmlComponentConverter.ToXml(((BankDocument)document).Bank, new XmlBank(), Path.GetDirectoryName(resource.Key));
            WriteFile(new XmlBankFile() { Body = new XmlBankBody() { Bank = xmlBank } }, resource);
        }
    }
}
