using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Reads the Cafe sound project files (.fspj).
    /// </summary>
    public class SoundProjectDocumentReaderCafe : IDocumentReader
    {
        /// <summary>The type name of the documents read.</summary>
        public string DocumentTypeName
        {
            get { return SoundProjectDocumentFactoryCafe.DocumentTypeName; }
        }

        /// <summary>
        /// Whether the file is a sound project file.
        /// </summary>
        public bool IsSupported(FileResource resource)
        {
            return XmlComponentConverter.IsRootElement(resource, "SoundProjectFile");
        }

        /// <summary>
        /// Reads the project's parameters and its sound set files.
        /// </summary>
        public void Read(FileResource resource, Document document)
        {
            SoundProjectDocument projectDocument = (SoundProjectDocument)document;
            XmlSoundProject xmlProject = XmlComponentConverter.Deserialize<XmlSoundProjectFile>(resource).Body.SoundProject;
            string folder = Path.GetDirectoryName(resource.Key);

            XmlComponentConverter.ToModel(xmlProject, projectDocument.Project, new SoundSetComponentFactory(), folder);
            foreach (XmlSoundSetReference soundSet in xmlProject.SoundSets)
            {
                projectDocument.SoundSetFilePaths.Add(Path.GetFullPath(Path.Combine(folder, soundSet.FilePath)));
            }
        }
    }
}
