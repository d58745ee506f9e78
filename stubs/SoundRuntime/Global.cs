// Stand-in for the sound runtime's AX/AI output layer (Global): the output device is not opened,
// and AXSynthesize mixes the started channels into the caller's buffer.
using System;

namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// AX output: mixer frame size and synthesis, and the audio output device.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Output channels of a synthesized buffer (interleaved left, right).
        /// </summary>
        public const int CHANNEL_COUNT = 2;

        /// <summary>
        /// Length of one frame in milliseconds.
        /// </summary>
        public const int MSEC_PER_FRAME = 3;

        /// <summary>
        /// Starts the mixer.
        /// </summary>
        public static void AXInit()
        {
        }

        /// <summary>
        /// Ends the mixer.
        /// </summary>
        public static void AXQuit()
        {
        }

        /// <summary>
        /// Opens an audio output device of <see cref="RuntimeDeviceList.WaveOutDeviceNames"/>; the
        /// stand-in plays nothing aloud.
        /// </summary>
        public static void AIInit(uint deviceId)
        {
        }

        /// <summary>
        /// Closes the audio output device.
        /// </summary>
        public static void AIReset()
        {
        }

        /// <summary>
        /// Mixes one frame of every sounding channel into <paramref name="buffer"/> (interleaved
        /// stereo, overwritten) at <paramref name="sampleRate"/>.
        /// </summary>
        public static void AXSynthesize(short[] buffer, int sampleRate)
        {
            int frames = buffer.Length / CHANNEL_COUNT;
            float[] mix = new float[frames * CHANNEL_COUNT];
            lock (SoundSystemCafe.SyncRoot)
            {
                foreach (ChannelCafe channel in SoundSystemCafe.Voices.ToArray())
                {
                    channel.Mix(mix, sampleRate);
                }
            }

            for (int i = 0; i < mix.Length; i++)
            {
                buffer[i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(mix[i])));
            }
        }
    }
}
