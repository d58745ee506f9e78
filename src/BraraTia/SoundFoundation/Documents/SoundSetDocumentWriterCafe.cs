using System.IO;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Writes the Cafe sound set files (.fsst).
    /// </summary>
    public class SoundSetDocumentWriterCafe : DocumentWriterCafe
    {
        /// <summary>The type name of the documents written.</summary>
        public override string DocumentTypeName
        {
            get { return SoundSetDocumentFactoryCafe.DocumentTypeName; }
        }

        /// <summary>
        /// Writes the sound set.
        /// </summary>
        public override void Write(Document document, FileResource resource)
        {
            XmlSoundSet xmlSoundSet = XmlComponentConverter.ToXml(((SoundSetDocument)document).SoundSet, new XmlSoundSet(), Path.GetDirectoryName(resource.Key));
            WriteFile(new XmlSoundSetFile() { Body = new XmlSoundSetBody() { SoundSet = xmlSoundSet } }, resource);
        }
    }
}
