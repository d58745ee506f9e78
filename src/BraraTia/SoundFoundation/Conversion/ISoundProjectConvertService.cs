using System;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundFoundation.Conversion
{
    /// <summary>
    /// Converts the sound project into the binaries that the sound player reads.
    /// </summary>
    public interface ISoundProjectConvertService
    {
        /// <summary>Raised when a conversion ends.</summary>
        event EventHandler<SoundProjectConvertEventArgs> EndConvert;

        /// <summary>Gets or sets the name and version written into the binaries.</summary>
        string Generator { get; set; }

        /// <summary>Gets the folder of the last conversion's binaries.</summary>
        string OutputDirectoryPath { get; }

        /// <summary>Gets the sound archive file of the last conversion.</summary>
        string BinarySoundArchiveFilePath { get; }

        /// <summary>Gets whether a conversion is running.</summary>
        bool IsConverting { get; }

        /// <summary>
        /// Converts the project of <paramref name="projectDocument"/>.
        /// </summary>
        void Convert(SoundProjectDocument projectDocument);

        /// <summary>
        /// Converts only <paramref name="components"/> of the project.
        /// </summary>
        void ConvertParts(SoundProjectDocument projectDocument, Component[] components);
    }
}
