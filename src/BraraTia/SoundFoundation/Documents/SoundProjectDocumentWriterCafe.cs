/*
 * Saves a sound project document as an XML project file. Sound set paths are made relative to the
 * output file's folder, the project's parameters are copied through XmlComponentConverter, and the
 * result is wrapped in the file and body elements before WriteFile serializes it.
 */
using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.Core.IO;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Writes the Cafe sound project files (.fspj).
    /// </summary>
    public class SoundProjectDocumentWriterCafe : DocumentWriterCafe
    {
        /// <summary>The type name of the documents written.</summary>
        public override string DocumentTypeName
        {
            get { return SoundProjectDocumentFactoryCafe.DocumentTypeName; }
        }

        /// <summary>
        /// Writes the project's parameters and its sound set files.
        /// </summary>
        public override void Write(Document document, FileResource resource)
        {
            // The cast throws InvalidCastException when given any other document type.
            SoundProjectDocument projectDocument = (SoundProjectDocument)document;
            // The folder of the file being written is the base for every relative path stored in
            // it.
            string folder = Path.GetDirectoryName(resource.Key);
            XmlSoundProject xmlProject = new XmlSoundProject()
            {
                SoundSets = projectDocument.SoundSetFilePaths
                    .Select(path => new XmlSoundSetReference() { FilePath = PathEx.MakeRelative(path, folder) })
                    .ToArray(),
            };
            XmlComponentConverter.ToXml(projectDocument.Project, xmlProject, folder);
            // ToXml also fills Items from the project's children; clearing them afterwards leaves
            // the project file holding only parameters and sound set references.
            xmlProject.Items = new XmlComponent[0];
            WriteFile(new XmlSoundProjectFile() { Body = new XmlSoundProjectBody() { SoundProject = xmlProject } }, resource);
        }
    }
}
