// Stand-in for the sound runtime's wave description (WaveInfo, ChannelParam, SampleFormat): where
// the PCM of each channel lies and how it loops.
using System;

namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// Sample formats of wave data.
    /// </summary>
    public enum SampleFormat
    {
        /// <summary>
        /// 16-bit signed PCM in host byte order.
        /// </summary>
        PCM16,
    }

    /// <summary>
    /// The data of one wave channel.
    /// </summary>
    public struct ChannelParam
    {
        /// <summary>
        /// Address of the channel's samples (not interleaved), pinned while the channel plays.
        /// </summary>
        public IntPtr dataAddr;
    }

    /// <summary>
    /// A wave that a channel plays.
    /// </summary>
    public class WaveInfo
    {
        public SampleFormat format;

        /// <summary>
        /// True: playback wraps from loopEnd to loopStart; false: it ends at loopEnd.
        /// </summary>
        public bool loopFlag;

        public int numChannels;

        public int sampleRate;

        /// <summary>
        /// Loop start in frames.
        /// </summary>
        public uint loopStart;

        /// <summary>
        /// Loop end (exclusive) in frames; without a loop, the frame count.
        /// </summary>
        public uint loopEnd;

        public uint originalLoopStartFrame;

        public ChannelParam[] channelParam;
    }
}
