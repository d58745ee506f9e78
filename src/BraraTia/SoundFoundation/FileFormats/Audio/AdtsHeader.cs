using System.IO;

namespace BraraTia.SoundFoundation.FileFormats.Audio
{
    /// <summary>
    /// The ADTS header at the start of an AAC stream.
    /// </summary>
    public class AdtsHeader
    {
        private const int Size = 7;

        private readonly byte[] _bytes;

        private AdtsHeader(byte[] bytes)
        {
            _bytes = bytes;
        }

        /// <summary>
        /// Reads the header at the stream's position; null when the stream is shorter than a
        /// header.
        /// </summary>
        public static AdtsHeader Parse(Stream stream)
        {
            byte[] bytes = new byte[Size];
            int count = 0;
            int read;
            while (count < Size && (read = stream.Read(bytes, count, Size - count)) > 0)
            {
                count += read;
            }
            return count < Size ? null : new AdtsHeader(bytes);
        }

        /// <summary>
        /// Whether the bytes are an ADTS header: the sync word 0xFFF, layer 0, a known sampling
        /// frequency index and a frame at least as long as the header.
        /// </summary>
        public bool IsValid()
        {
            int syncWord = _bytes[0] << 4 | _bytes[1] >> 4;
            int layer = (_bytes[1] >> 1) & 0x3;
            int samplingFrequencyIndex = (_bytes[2] >> 2) & 0xF;
            int frameLength = (_bytes[3] & 0x3) << 11 | _bytes[4] << 3 | _bytes[5] >> 5;
            return syncWord == 0xFFF && layer == 0 && samplingFrequencyIndex < 13 && frameLength >= Size;
        }
    }
}
