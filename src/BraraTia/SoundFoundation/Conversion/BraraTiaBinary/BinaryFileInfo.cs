namespace BraraTia.SoundFoundation.Conversion.BraraTiaBinary
{
    /// <summary>
    /// The signature and version written in the header of each kind of binary file.
    /// </summary>
    public class BinaryFileInfo
    {
        /// <summary>Gets or sets the signature of bank binaries.</summary>
        public string BankSignature { get; set; }

        /// <summary>Gets or sets the version of bank binaries.</summary>
        public BinaryVersion BankVersion { get; set; }

        /// <summary>Gets or sets the signature of group binaries.</summary>
        public string GroupSignature { get; set; }

        /// <summary>Gets or sets the version of group binaries.</summary>
        public BinaryVersion GroupVersion { get; set; }

        /// <summary>Gets or sets the signature of sequence sound binaries.</summary>
        public string SequenceSoundSignature { get; set; }

        /// <summary>Gets or sets the version of sequence sound binaries.</summary>
        public BinaryVersion SequenceSoundVersion { get; set; }

        /// <summary>Gets or sets the signature of sound archive binaries.</summary>
        public string SoundArchiveSignature { get; set; }

        /// <summary>Gets or sets the version of sound archive binaries.</summary>
        public BinaryVersion SoundArchiveVersion { get; set; }

        /// <summary>Gets or sets the signature of stream sound binaries.</summary>
        public string StreamSoundSignature { get; set; }

        /// <summary>Gets or sets the version of stream sound binaries.</summary>
        public BinaryVersion StreamSoundVersion { get; set; }

        /// <summary>Gets or sets the signature of stream sound prefetch binaries.</summary>
        public string StreamSoundPrefetchSignature { get; set; }

        /// <summary>Gets or sets the version of stream sound prefetch binaries.</summary>
        public BinaryVersion StreamSoundPrefetchVersion { get; set; }

        /// <summary>Gets or sets the signature of wave archive binaries.</summary>
        public string WaveArchiveSignature { get; set; }

        /// <summary>Gets or sets the version of wave archive binaries.</summary>
        public BinaryVersion WaveArchiveVersion { get; set; }

        /// <summary>Gets or sets the signature of wave binaries.</summary>
        public string WaveSignature { get; set; }

        /// <summary>Gets or sets the version of wave binaries.</summary>
        public BinaryVersion WaveVersion { get; set; }

        /// <summary>Gets or sets the signature of wave sound binaries.</summary>
        public string WaveSoundSignature { get; set; }

        /// <summary>Gets or sets the version of wave sound binaries.</summary>
        public BinaryVersion WaveSoundVersion { get; set; }
    }
}
