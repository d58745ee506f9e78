/*
 * Converts a wave file entry from the wave file manager into a WaveInfo for the sound runtime,
 * filling in 16-bit PCM format, the file's channel count and sample rate, loop points and
 * per-channel data addresses. Looping is kept only when the entry loops and its start and end
 * frames differ; otherwise the range runs from frame 0 to the file's frame count.
 */
using System;

using BraraTia.SoundFoundation.FileFormats.Wave;
using BraraTia.SoundRuntime;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// WaveFileManagerで管理されているWave情報を変換するクラスです
    /// </summary>
    public static class WaveFileInfoEx
    {
        private const int MaxChannelCount = 2;

        /// <summary>
        /// WaveFileManagerで管理されているWave情報からSoundPlayer用のWaveFile情報を作成します
        /// </summary>
        /// <param name="channelIndexStart">チャンネルの開始チャンネルインデックス</param>
        /// <param name="channelCount">チャンネル数</param>
        /// <returns></returns>
        public static WaveInfo ToWaveInfo(this BraraTia.SoundMaker.FileFormats.WaveFileManagerCafe.WaveFileInfo value, int channelIndexStart, int channelCount)
        {
            // Only counts above two are rejected; zero or a negative count passes and fills no
            // addresses.
            if (channelCount > MaxChannelCount)
            {
                throw new ArgumentException("channelCount");
            }

            WaveFile waveFile = value.WaveFile;

            // Example: IsLoop true with start and end both 1000 gives no loop, so loopStart is 0
            // and loopEnd is the file's FrameCount.
            bool loop = value.IsLoop && !(value.LoopStartFrame == value.LoopEndFrame);

            WaveInfo waveInfo = new WaveInfo();
            waveInfo.format = SampleFormat.PCM16;
            waveInfo.loopFlag = loop;
            // The channel count comes from the file, not from the channelCount argument.
            waveInfo.numChannels = waveFile.ChannelCount;
            waveInfo.sampleRate = waveFile.SampleRate;
            waveInfo.loopStart = (uint)(loop ? value.LoopStartFrame : 0);
            waveInfo.loopEnd = (uint)(loop ? value.LoopEndFrame : waveFile.FrameCount);
            waveInfo.originalLoopStartFrame = (uint)(loop ? value.OriginalLoopStartFrame : 0);

            // The array always has two slots; slots past channelCount keep their default values.
            waveInfo.channelParam = new ChannelParam[MaxChannelCount];

            for (int i = 0; i < channelCount; i++)
            {
                // Slot i takes file channel channelIndexStart + i; for example, start 2 with count
                // 2 fills slots 0 and 1 from channels 2 and 3.
                waveInfo.channelParam[i].dataAddr = value.GetWaveDataAddr(channelIndexStart + i);
            }

            return waveInfo;
        }
    }
}
