using System.IO;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the Cafe bank files (.fbnk).
    /// </summary>
    public class BankDocumentReaderCafe : IDocumentReader
    {
        /// <summary>The type name of the documents read.</summary>
        public string DocumentTypeName
        {
            get { return BankDocumentFactoryCafe.DocumentTypeName; }
        }

        /// <summary>
        /// Whether the file is a bank file.
        /// </summary>
        public bool IsSupported(FileResource resource)
        {
            return XmlComponentConverter.IsRootElement(resource, "BankFile");
        }

        /// <summary>
        /// Reads the bank.
        /// </summary>
        public void Read(FileResource resource, Document document)
        {
            XmlBank xmlBank = XmlComponentConverter.Deserialize<XmlBankFile>(resource).Body.Bank;
            XmlComponentConverter.ToModel(xmlBank, ((BankDocument)document).Bank, new SoundSetComponentFactory(), Path.GetDirectoryName(resource.Key));
        }
    }
}
