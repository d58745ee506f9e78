using System;
using System.IO;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;

namespace BraraTia.SoundFoundation.Conversion
{
    /// <summary>
    /// Converts the sound project into the "output" folder beside the project file and tells
    /// when it ends, on the thread of its invoker.
    /// </summary>
    public class SoundProjectConvertService : ISoundProjectConvertService
    {
        private const string OutputDirectoryName = "output";

        private readonly SoundProjectConversionTraits traits;
        private readonly FormsBasedInvoker invoker;

        /// <summary>
        /// Creates the service with the platform's traits, telling of the end through
        /// <paramref name="invoker"/>.
        /// </summary>
        public SoundProjectConvertService(SoundProjectConversionTraits traits, FormsBasedInvoker invoker, BankServiceDictionary bankServices)
        {
            this.traits = traits;
            this.invoker = invoker;
        }

        /// <summary>Raised when a conversion ends.</summary>
        public event EventHandler<SoundProjectConvertEventArgs> EndConvert;

        /// <summary>Gets or sets the name and version written into the binaries.</summary>
        public string Generator { get; set; }

        /// <summary>Gets the folder of the last conversion's binaries.</summary>
        public string OutputDirectoryPath { get; private set; }

        /// <summary>Gets the sound archive file of the last conversion.</summary>
        public string BinarySoundArchiveFilePath { get; private set; }

        /// <summary>Gets whether a conversion is running.</summary>
        public bool IsConverting { get; private set; }

        /// <summary>
        /// Converts the project of <paramref name="projectDocument"/>.
        /// </summary>
        public void Convert(SoundProjectDocument projectDocument)
        {
            Convert(projectDocument, null);
        }

        /// <summary>
        /// Converts only <paramref name="components"/> of the project.
        /// </summary>
        public void ConvertParts(SoundProjectDocument projectDocument, Component[] components)
        {
            Convert(projectDocument, components);
        }

        private void Convert(SoundProjectDocument projectDocument, Component[] components)
        {
            if (IsConverting || projectDocument == null)
            {
                return;
            }

            string projectFilePath = projectDocument.Resource.Key;
            OutputDirectoryPath = Path.Combine(Path.GetDirectoryName(projectFilePath), OutputDirectoryName);
            BinarySoundArchiveFilePath = Path.Combine(OutputDirectoryPath,
                Path.GetFileNameWithoutExtension(projectFilePath) + "." + traits.BinaryOutputTraits.SoundArchiveBinaryFileExtension);

            bool succeeded;
            IsConverting = true;
            try
            {
                SoundProjectBinaryConverter.Convert(traits, Generator, projectDocument.Project, components,
                    OutputDirectoryPath, BinarySoundArchiveFilePath);
                succeeded = true;
            }
            catch (IOException)
            {
                succeeded = false;
            }
            catch (UnauthorizedAccessException)
            {
                succeeded = false;
            }
            finally
            {
                IsConverting = false;
            }

            SoundProjectConvertEventArgs args = new SoundProjectConvertEventArgs(components != null, succeeded);
            invoker.BeginInvoke(() => OnEndConvert(args));
        }

        private void OnEndConvert(SoundProjectConvertEventArgs e)
        {
            if (EndConvert != null)
            {
                EndConvert(this, e);
            }
        }
    }
}
