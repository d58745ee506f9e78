using System;
using System.IO;

namespace BraraTia.SoundFoundation.Codecs
{
    /// <summary>
    /// The encoded samples of one channel.
    /// </summary>
    public class CodecOutput
    {
        /// <summary>
        /// Gets the encoded bytes.
        /// </summary>
        public byte[] Data { get; internal set; }
    }

    /// <summary>
    /// Creates wave encoders by encoding name.
    /// </summary>
    public class BraraTiaWaveEncoderFactory
    {
        private static readonly BraraTiaWaveEncoderFactory _instance = new BraraTiaWaveEncoderFactory();

        /// <summary>
        /// Gets the factory.
        /// </summary>
        public static BraraTiaWaveEncoderFactory Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Creates the encoder of an encoding; only "PCM" (16-bit) exists.
        /// </summary>
        public BraraTiaWaveEncoder Create(string encoding)
        {
            if (encoding != "PCM") { throw new NotSupportedException(encoding); }
            return new BraraTiaWaveEncoder();
        }
    }

    /// <summary>
    /// Splits interleaved samples into one 16-bit little-endian PCM block per channel.
    /// </summary>
    public class BraraTiaWaveEncoder
    {
        /// <summary>
        /// Encodes every sample of the stream; returns one output per channel.
        /// </summary>
        public CodecOutput[] Run(WaveStream stream)
        {
            WaveFormat format = stream.Format;
            int bytesPerSample = (format.BitsPerSample + 7) / 8;
            int channelCount = format.ChannelCount;
            MemoryStream buffer = new MemoryStream();
            stream.Stream.CopyTo(buffer);
            byte[] source = buffer.ToArray();
            int frameCount = source.Length / (bytesPerSample * channelCount);

            CodecOutput[] outputs = new CodecOutput[channelCount];
            for (int channel = 0; channel < channelCount; channel++)
            {
                byte[] data = new byte[frameCount * 2];
                for (int frame = 0; frame < frameCount; frame++)
                {
                    short sample = ReadSample(source, (frame * channelCount + channel) * bytesPerSample, bytesPerSample, format);
                    data[frame * 2] = (byte)sample;
                    data[frame * 2 + 1] = (byte)(sample >> 8);
                }
                outputs[channel] = new CodecOutput { Data = data };
            }
            return outputs;
        }

        private static short ReadSample(byte[] source, int offset, int byteCount, WaveFormat format)
        {
            byte high = source[format.IsLittleEndian ? offset + byteCount - 1 : offset];
            byte low = byteCount > 1 ? source[format.IsLittleEndian ? offset + byteCount - 2 : offset + 1] : (byte)0;
            if (!format.IsSigned)
            {
                high ^= 0x80;
            }
            return (short)(high << 8 | low);
        }
    }
}
