using System.IO;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the sound project, sound set or bank files of another platform into documents of
    /// the base model.
    /// </summary>
    public abstract class LegacyDocumentReader : IDocumentReader
    {
        private readonly string rootName;
        private readonly SoundSetComponentFactory factory;

        /// <summary>
        /// Creates the reader of the documents of <paramref name="documentTypeName"/>, kept under
        /// the root named after the Cafe root <paramref name="rootName"/>.
        /// </summary>
        protected LegacyDocumentReader(string documentTypeName, string rootName, SoundSetComponentFactory factory)
        {
            DocumentTypeName = documentTypeName;
            this.rootName = rootName;
            this.factory = factory;
        }

        /// <summary>Gets the type name of the documents read.</summary>
        public string DocumentTypeName { get; private set; }

        /// <summary>
        /// Whether the file is of this reader's type.
        /// </summary>
        public bool IsSupported(FileResource resource)
        {
            return LegacyXmlFile.IsSupported(resource, rootName, DocumentTypeName);
        }

        /// <summary>
        /// Reads the file into the document.
        /// </summary>
        public void Read(FileResource resource, Document document)
        {
            string folder = Path.GetDirectoryName(resource.Key);
            if (document is SoundProjectDocument)
            {
                SoundProjectDocument projectDocument = (SoundProjectDocument)document;
                XmlSoundProject xmlProject = LegacyXmlFile.Deserialize<XmlSoundProjectFile>(resource, rootName).Body.SoundProject;
                XmlComponentConverter.ToModel(xmlProject, projectDocument.Project, factory, folder);
                foreach (XmlSoundSetReference soundSet in xmlProject.SoundSets)
                {
                    projectDocument.SoundSetFilePaths.Add(Path.GetFullPath(Path.Combine(folder, soundSet.FilePath)));
                }
            }
            else if (document is SoundSetDocument)
            {
                XmlSoundSet xmlSoundSet = LegacyXmlFile.Deserialize<XmlSoundSetFile>(resource, rootName).Body.SoundSet;
                XmlComponentConverter.ToModel(xmlSoundSet, ((SoundSetDocument)document).SoundSet, factory, folder);
            }
            else
            {
                XmlBank xmlBank = LegacyXmlFile.Deserialize<XmlBankFile>(resource, rootName).Body.Bank;
                XmlComponentConverter.ToModel(xmlBank, ((BankDocument)document).Bank, factory, folder);
            }
        }
    }
}
