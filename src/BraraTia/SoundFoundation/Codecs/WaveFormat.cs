namespace BraraTia.SoundFoundation.Codecs
{
    /// <summary>
    /// Describes the samples of a wave stream and its loop.
    /// </summary>
    public class WaveFormat
    {
        /// <summary>
        /// Gets or sets the bits of one sample.
        /// </summary>
        public int BitsPerSample { get; set; }

        /// <summary>
        /// Gets or sets the number of interleaved channels.
        /// </summary>
        public int ChannelCount { get; set; }

        /// <summary>
        /// Gets or sets the sample encoding ("PCM").
        /// </summary>
        public string Encoding { get; set; }

        /// <summary>
        /// Gets or sets whether the wave loops.
        /// </summary>
        public bool HasLoop { get; set; }

        /// <summary>
        /// Gets or sets whether multi-byte samples are little-endian.
        /// </summary>
        public bool IsLittleEndian { get; set; }

        /// <summary>
        /// Gets or sets whether samples are signed.
        /// </summary>
        public bool IsSigned { get; set; }

        /// <summary>
        /// Gets or sets the loop start as given in the source.
        /// </summary>
        public long OriginalLoopStartFrame { get; set; }

        /// <summary>
        /// Gets or sets the loop end as given in the source.
        /// </summary>
        public long OriginalLoopEndFrame { get; set; }

        /// <summary>
        /// Gets or sets the loop start.
        /// </summary>
        public long LoopStartFrame { get; set; }

        /// <summary>
        /// Gets or sets the loop end.
        /// </summary>
        public long LoopEndFrame { get; set; }

        /// <summary>
        /// Gets or sets the sampling rate in Hz.
        /// </summary>
        public int SamplingRate { get; set; }
    }
}
