using System.IO;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the Cafe sound set files (.fsst), making their components with a factory.
    /// </summary>
    public class SoundSetDocumentReaderCafe : IDocumentReader
    {
        private readonly SoundSetComponentFactory _factory;

        /// <summary>
        /// Creates the reader with the factory of the components.
        /// </summary>
        public SoundSetDocumentReaderCafe(SoundSetComponentFactory factory)
        {
            _factory = factory;
        }

        /// <summary>The type name of the documents read.</summary>
        public string DocumentTypeName
        {
            get { return SoundSetDocumentFactoryCafe.DocumentTypeName; }
        }

        /// <summary>
        /// Whether the file is a sound set file.
        /// </summary>
        public bool IsSupported(FileResource resource)
        {
            return XmlComponentConverter.IsRootElement(resource, "SoundSetFile");
        }

        /// <summary>
        /// Reads the sound set.
        /// </summary>
        public void Read(FileResource resource, Document document)
        {
            XmlSoundSet xmlSoundSet = XmlComponentConverter.Deserialize<XmlSoundSetFile>(resource).Body.SoundSet;
            XmlComponentConverter.ToModel(xmlSoundSet, ((SoundSetDocument)document).SoundSet, _factory, Path.GetDirectoryName(resource.Key));
        }
    }
}
