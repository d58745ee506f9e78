/*
 * Previews wave and stream sounds through the Cafe runtime and checks voices, state, the refusal
 * of an emptied wave, and the rendered output file. WriteWave makes the input: a 16-bit PCM WAV
 * with a 44-byte header and a known sample ramp, so rendered samples can be predicted. RunFrames
 * advances the runtime by hand, one frame process and one synthesis of a 192-sample buffer at
 * 32000 Hz per step. Each test instance gets its own temp folder, and voices are stopped before
 * and after every test so counts do not carry over.
 */
using System;
using System.IO;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundRuntime;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview
{
    public class PreviewSoundTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public PreviewSoundTests()
        {
            Directory.CreateDirectory(_folder);
            SoundSystemCafe.StopAllVoices();
        }

        public void Dispose()
        {
            SoundSystemCafe.StopAllVoices();
            Directory.Delete(_folder, true);
        }

        /// <summary>Writes a 16-bit WAV whose sample i of channel c is (i + 1) * 10 * (c == 0 ? 1 : -1).</summary>
        internal static string WriteWave(string folder, string name, int rate, int channels, int frames)
        {
            string path = Path.Combine(folder, name);
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // The RIFF size is 36 plus the data size, for the header bytes after it; 1000 mono
                // frames give a data size of 2000 and a RIFF size of 2036.
                writer.Write("RIFF".ToCharArray()); writer.Write(36 + frames * channels * 2); writer.Write("WAVE".ToCharArray());
                writer.Write("fmt ".ToCharArray()); writer.Write(16); writer.Write((short)1); writer.Write((short)channels);
                // Byte rate is rate × channels × 2 and block align is channels × 2; at 48000 Hz
                // stereo that is 192000 and 4.
                writer.Write(rate); writer.Write(rate * channels * 2); writer.Write((short)(channels * 2)); writer.Write((short)16);
                writer.Write("data".ToCharArray()); writer.Write(frames * channels * 2);
                // Samples are interleaved frame by frame, so stereo frame 0 is 10 then -10; past
                // frame 3276 the cast to short wraps around.
                for (int i = 0; i < frames; i++)
                {
                    for (int c = 0; c < channels; c++)
                    {
                        writer.Write((short)((i + 1) * 10 * (c == 0 ? 1 : -1)));
                    }
                }
            }
            return path;
        }

        private WaveSound NewWaveSound(string filePath)
        {
            return new WaveSound { Name = "wave", FilePath = filePath, Volume = 127 };
        }

        private static void RunFrames(int count)
        {
            short[] buffer = new short[192];
            for (int i = 0; i < count; i++)
            {
                SoundSystemCafe.SoundFrameProcess();
                Global.AXSynthesize(buffer, 32000);
            }
        }

        [Fact]
        public void StreamSoundPlaysItsTracksAndStops()
        {
            StreamSound sound = new StreamSound { Name = "stream", Volume = 127 };
            string path = WriteWave(_folder, "s.wav", 32000, 2, 32000);
            sound.Children.Add(new StreamSoundTrack { FilePath = path, ChannelCount = 2, Volume = 127 });
            // The second track is marked PreviewMute; with two stereo tracks, two active voices
            // are expected.
            sound.Children.Add(new StreamSoundTrack { FilePath = path, ChannelCount = 2, Volume = 127, PreviewMute = true });
            PreviewSoundCafe preview = new PreviewStreamSoundCafe(sound, OutputWaveFileRenderType.k32KHz);

            // The play-mute parameter is present only while Prepare runs.
            PreviewStreamSound.AddPlayMuteParameter(sound);
            preview.Prepare();
            PreviewStreamSound.RemovePlayMuteParameter(sound);
            preview.Play();
            RunFrames(2);
            Assert.Equal(PreviewPlayerState.Playing, preview.State);
            Assert.Equal(2, SoundSystemCafe.GetActiveVoiceCount());
            preview.Stop();
            // The 400 frames let the stopped stream release before its state is checked.
            RunFrames(400);
            Assert.Equal(PreviewPlayerState.Stopped, preview.State);
        }

        [Fact]
        public void AWaveFileMadeEmptyIsRefusedAtEachPrepare()
        {
            string path = WriteWave(_folder, "w.wav", 32000, 1, 1000);
            PreviewSoundCafe preview = new PreviewWaveSoundCafe(NewWaveSound(path), OutputWaveFileRenderType.k32KHz);
            preview.Prepare();
            // The wave is rewritten with no frames and its write time moved a minute ahead, so the
            // next Prepare sees a changed file.
            WriteWave(_folder, "w.wav", 32000, 1, 0);
            File.SetLastWriteTime(path, DateTime.Now.AddMinutes(1));

            Assert.ThrowsAny<Exception>(() => preview.Prepare());
            // A second Prepare must throw as well; the refusal repeats instead of passing on a
            // retry.
            Assert.ThrowsAny<Exception>(() => preview.Prepare());
        }

        [Theory]
        [InlineData(OutputWaveFileRenderType.k48KHz, 48000, 2)]
        [InlineData(OutputWaveFileRenderType.k32KHz, 32000, 1)]
        public void OutputWaveFileWritesTheSoundsSamples(OutputWaveFileRenderType renderType, int rate, int channels)
        {
            string output = Path.Combine(_folder, "out.wav");
            PreviewSoundCafe preview = new PreviewWaveSoundCafe(NewWaveSound(WriteWave(_folder, "in.wav", rate, channels, 1000)), renderType);

            preview.OutputWaveFile(output, 5, channels == 1);

            using (BinaryReader reader = new BinaryReader(File.OpenRead(output)))
            {
                // In the 44-byte header, offset 22 holds the channel count, 24 the sample rate and
                // 40 the data size.
                reader.BaseStream.Position = 22;
                Assert.Equal(channels, reader.ReadInt16());
                Assert.Equal(rate, reader.ReadInt32());
                reader.BaseStream.Position = 40;
                int dataSize = reader.ReadInt32();
                Assert.Equal(reader.BaseStream.Length - 44, dataSize);
                // The frame count must lie between 808 and 1288 for the 1000 input frames.
                Assert.InRange(dataSize / (2 * channels), 1000 - 192, 1000 + 2 * 144);
                // Stereo passes both channels through; mono (two dropped frames of 96) sums the centred channel twice.
                int first = channels == 2 ? 0 : 192;
                for (int i = 0; i < 100; i++)
                {
                    // Tracing mono: first is 192, so output 0 must be (0 + 192 + 1) × 10 × 2 =
                    // 3860; stereo output 0 is 10 on the left and -10 on the right.
                    Assert.Equal((i + first + 1) * 10 * (channels == 2 ? 1 : 2), reader.ReadInt16());
                    if (channels == 2) { Assert.Equal(-(i + 1) * 10, reader.ReadInt16()); }
                }
            }
        }
    }
}
