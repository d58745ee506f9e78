using System.IO;
using System.Linq;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts a sound project, sound set or bank document of another platform into a Cafe
    /// document: the same components, made by the Cafe factory, with the same parameters, kept
    /// beside the input file with the Cafe extension; the files a project or sound set refers to
    /// (sound sets, banks) take their Cafe extension too.
    /// </summary>
    public abstract class LegacyDocumentConverter : IDocumentConverter
    {
        private readonly string outputDocumentTypeName;
        private readonly string outputFileExtension;
        private readonly SoundSetComponentFactory factory;
        private readonly string referencedFileExtension;

        /// <summary>
        /// Creates the converter of <paramref name="inputDocumentTypeName"/> documents; a project
        /// or sound set converter also gives the extension its sound set or bank files take.
        /// </summary>
        protected LegacyDocumentConverter(string inputDocumentTypeName, string outputDocumentTypeName, string outputFileExtension,
            SoundSetComponentFactory factory, string referencedFileExtension = null)
        {
            InputDocumentTypeName = inputDocumentTypeName;
            this.outputDocumentTypeName = outputDocumentTypeName;
            this.outputFileExtension = outputFileExtension;
            this.factory = factory;
            this.referencedFileExtension = referencedFileExtension;
        }

        /// <summary>Gets the type name of the documents converted.</summary>
        public string InputDocumentTypeName { get; private set; }

        /// <summary>
        /// Returns the Cafe document converted from <paramref name="document"/>.
        /// </summary>
        public Document Convert(Document document)
        {
            Document output;
            if (document is SoundProjectDocument)
            {
                SoundProjectDocument input = (SoundProjectDocument)document;
                SoundProjectDocument project = new SoundProjectDocument(outputDocumentTypeName);
                Copy(input.Project, project.Project);
                foreach (string path in input.SoundSetFilePaths)
                {
                    project.SoundSetFilePaths.Add(Path.ChangeExtension(path, referencedFileExtension));
                }
                output = project;
            }
            else if (document is SoundSetDocument)
            {
                SoundSetDocument soundSet = new SoundSetDocument(outputDocumentTypeName);
                Copy(((SoundSetDocument)document).SoundSet, soundSet.SoundSet);
                foreach (SoundSetBank bank in soundSet.SoundSet.GetDescendantsAndSelf().OfType<SoundSetBank>().Where(bank => !string.IsNullOrEmpty(bank.FilePath)))
                {
                    bank.FilePath = Path.ChangeExtension(bank.FilePath, referencedFileExtension);
                }
                output = soundSet;
            }
            else
            {
                BankDocument bank = new BankDocument(outputDocumentTypeName);
                Copy(((BankDocument)document).Bank, bank.Bank);
                output = bank;
            }

            output.Resource = new FileResource(Path.ChangeExtension(document.Resource.Key, outputFileExtension));
            output.Dirty = true;
            return output;
        }

        private void Copy(Component source, Component destination)
        {
            foreach (string key in source.Parameters.Keys.Where(key => !key.Contains("@") && destination.Parameters.ContainsKey(key)))
            {
                destination.Parameters.GetValue(key).Parse(source.Parameters.GetValue(key).ToString());
            }
            foreach (Component child in source.Children)
            {
                Component copy = factory.Create(child.GetType().Name);
                Copy(child, copy);
                destination.Children.Add(copy);
            }
        }
    }
}
