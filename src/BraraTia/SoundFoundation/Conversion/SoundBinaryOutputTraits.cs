namespace BraraTia.SoundFoundation.Conversion
{
    /// <summary>
    /// The file extensions of a platform's binary files.
    /// </summary>
    public class SoundBinaryOutputTraits
    {
        /// <summary>Gets or sets the extension of bank binaries.</summary>
        public string BankBinaryFileExtension { get; set; }

        /// <summary>Gets or sets the extension of sequence sound binaries.</summary>
        public string SequenceSoundBinaryFileExtension { get; set; }

        /// <summary>Gets or sets the extension of the sound archive.</summary>
        public string SoundArchiveBinaryFileExtension { get; set; }

        /// <summary>Gets or sets the extension of stream sound binaries.</summary>
        public string StreamSoundBinaryFileExtension { get; set; }

        /// <summary>Gets or sets the extension of stream prefetch binaries.</summary>
        public string StreamSoundPrefetchBinaryFileExtension { get; set; }

        /// <summary>Gets or sets the extension of wave archive binaries.</summary>
        public string WaveArchiveBinaryFileExtension { get; set; }

        /// <summary>Gets or sets the extension of wave binaries.</summary>
        public string WaveBinaryFileExtension { get; set; }

        /// <summary>Gets or sets the extension of wave sound binaries.</summary>
        public string WaveSoundBinaryFileExtension { get; set; }

        /// <summary>Gets or sets the extension of group binaries.</summary>
        public string GroupBinaryFileExtension { get; set; }
    }
}
