namespace BraraTia.SoundFoundation.FileFormats.Wave
{
    /// <summary>
    /// The format and loop of a wave file.
    /// </summary>
    public abstract class WaveFile
    {
        /// <summary>
        /// Gets the number of channels.
        /// </summary>
        public int ChannelCount { get; internal set; }

        /// <summary>
        /// Gets the sampling rate in Hz.
        /// </summary>
        public int SampleRate { get; internal set; }

        /// <summary>
        /// Gets the bits of one sample.
        /// </summary>
        public int SampleBit { get; internal set; }

        /// <summary>
        /// Gets the number of frames (samples of each channel).
        /// </summary>
        public long FrameCount { get; internal set; }

        /// <summary>
        /// Gets whether the file has a loop.
        /// </summary>
        public bool IsLoop { get; internal set; }

        /// <summary>
        /// Gets the first frame of the loop.
        /// </summary>
        public long LoopStartFrame { get; internal set; }

        /// <summary>
        /// Gets the frame after the loop's last frame.
        /// </summary>
        public long LoopEndFrame { get; internal set; }
    }

    /// <summary>
    /// A RIFF WAVE file: little-endian samples, 8-bit ones unsigned.
    /// </summary>
    public class WaveFileWav : WaveFile
    {
    }

    /// <summary>
    /// An AIFF file: big-endian signed samples.
    /// </summary>
    public class WaveFileAiff : WaveFile
    {
    }
}
