/*
 * Parses WAV (RIFF) and AIFF/AIFC headers into a WaveFile with channel count, sample rate, bit
 * depth, frame count and loop points, and remembers where the sample bytes lie. Open must run
 * before OpenDataStream, which reopens the same path and copies that byte range into memory. WAV
 * numbers are read little-endian by BinaryReader, and AIFF numbers big-endian by ReadBigEndian.
 * Both parsers walk chunks by id and size, then jump to the padded end of each chunk whatever was
 * read inside it.
 */
using System;
using System.IO;
using System.Text;

namespace BraraTia.SoundFoundation.FileFormats.Wave
{
    /// <summary>
    /// Reads the format and the sample data of a WAV or AIFF file.
    /// </summary>
    public class WaveFileReader : IDisposable
    {
        private string _filePath;
        /// <summary>
        /// Offset and length of the sample bytes in the file opened last, set while parsing a data
        /// or SSND chunk; a file without such a chunk leaves the earlier values in place.
        /// </summary>
        private long _dataOffset;
        private long _dataLength;

        private WaveFileReader()
        {
        }

        /// <summary>
        /// Creates a reader for a file.
        /// </summary>
        public static WaveFileReader CreateInstance(string filePath)
        {
            return new WaveFileReader();
        }

        /// <summary>
        /// Reads the file's format and loop; throws when it is neither WAV nor AIFF.
        /// </summary>
        public WaveFile Open(string filePath)
        {
            _filePath = filePath;
            using (BinaryReader reader = new BinaryReader(File.OpenRead(filePath)))
            {
                string id = ReadId(reader);
                // Skips the outer chunk size; the chunk loops stop at the stream's real length
                // instead.
                reader.ReadUInt32();
                string type = ReadId(reader);
                // The outer id and form type choose the parser; anything else leaves the using
                // block and throws.
                if (id == "RIFF" && type == "WAVE")
                {
                    return ReadWav(reader);
                }
                if (id == "FORM" && (type == "AIFF" || type == "AIFC"))
                {
                    return ReadAiff(reader);
                }
            }
            throw new InvalidDataException("not a wave file: " + filePath);
        }

        /// <summary>
        /// Opens the interleaved sample bytes of the file opened last.
        /// </summary>
        public Stream OpenDataStream()
        {
            FileStream stream = File.OpenRead(_filePath);
            stream.Position = _dataOffset;
            byte[] data = new byte[_dataLength];
            // A single Read is made, and the MemoryStream is cut to the count it actually
            // returned.
            int read = stream.Read(data, 0, data.Length);
            stream.Dispose();
            return new MemoryStream(data, 0, read);
        }

        public void Dispose()
        {
        }

        private WaveFile ReadWav(BinaryReader reader)
        {
            WaveFileWav file = new WaveFileWav();
            int blockAlign = 1;
            // A chunk header needs 8 bytes for its id and size, so a shorter trailing fragment
            // ends the walk.
            while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
            {
                string chunk = ReadId(reader);
                long size = reader.ReadUInt32();
                // Chunk bodies are padded to an even length, so a 5-byte chunk whose body starts
                // at position 20 makes the next chunk start at 20 + 5 + 1 = 26.
                long next = reader.BaseStream.Position + size + (size & 1);
                switch (chunk)
                {
                    case "fmt ":
                        // The format fields come in this order: format tag (skipped), channels,
                        // sample rate, byte rate (skipped), block align, then bits per sample.
                        reader.ReadUInt16();
                        file.ChannelCount = reader.ReadUInt16();
                        file.SampleRate = (int)reader.ReadUInt32();
                        reader.ReadUInt32();
                        blockAlign = reader.ReadUInt16();
                        file.SampleBit = reader.ReadUInt16();
                        break;
                    case "data":
                        _dataOffset = reader.BaseStream.Position;
                        // The length is clamped to the bytes actually present, so a truncated file
                        // gives a shorter data length.
                        _dataLength = Math.Min(size, reader.BaseStream.Length - _dataOffset);
                        break;
                    case "smpl":
                        // Skips the seven 4-byte sample chunk fields that come before the loop
                        // count.
                        reader.BaseStream.Position += 28;
                        if (reader.ReadUInt32() > 0)
                        {
                            // Skips the sampler data size and the first loop's id and type to
                            // reach that loop's start and end.
                            reader.BaseStream.Position += 4 + 8;
                            file.IsLoop = true;
                            file.LoopStartFrame = reader.ReadUInt32();
                            // The stored end is the loop's last frame; adding one makes it
                            // exclusive, so a loop over frames 100 to 199 gives 100 and 200.
                            file.LoopEndFrame = reader.ReadUInt32() + 1L;
                        }
                        break;
                }
                reader.BaseStream.Position = next;
            }
            // Block align is bytes per frame, so 176400 data bytes at block align 4 (16-bit
            // stereo) give 44100 frames; without an fmt chunk it stays 1, and Max keeps a zero
            // from dividing.
            file.FrameCount = _dataLength / Math.Max(1, blockAlign);
            return file;
        }

        private WaveFile ReadAiff(BinaryReader reader)
        {
            WaveFileAiff file = new WaveFileAiff();
            int startMarker = 0, endMarker = 0;
            // Indexed by marker id. Ids are read as two unsigned bytes, so 65536 entries cover
            // every id, and an unset marker reads as 0.
            long[] markers = new long[0x10000];
            while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
            {
                string chunk = ReadId(reader);
                long size = ReadBigEndian(reader, 4);
                long next = reader.BaseStream.Position + size + (size & 1);
                switch (chunk)
                {
                    case "COMM":
                        // COMM holds, in order, channels (2 bytes), frames (4), bits per sample
                        // (2) and the rate as an 80-bit extended float.
                        file.ChannelCount = (int)ReadBigEndian(reader, 2);
                        file.FrameCount = ReadBigEndian(reader, 4);
                        file.SampleBit = (int)ReadBigEndian(reader, 2);
                        file.SampleRate = (int)ReadExtended(reader);
                        break;
                    case "SSND":
                        long offset = ReadBigEndian(reader, 4);
                        reader.ReadUInt32();
                        // The SSND body starts with an offset and a block size; samples begin
                        // offset bytes after these 8 bytes, so the data length is the chunk size
                        // minus those 8 bytes and the offset.
                        _dataOffset = reader.BaseStream.Position + offset;
                        _dataLength = Math.Min(size - 8 - offset, reader.BaseStream.Length - _dataOffset);
                        break;
                    case "MARK":
                        long count = ReadBigEndian(reader, 2);
                        for (long i = 0; i < count; i++)
                        {
                            int markerId = (int)ReadBigEndian(reader, 2);
                            markers[markerId] = ReadBigEndian(reader, 4);
                            int nameLength = reader.ReadByte();
                            // A name is a length byte plus text, padded to an even total. A
                            // 3-character name skips 3 + 0 bytes after the length byte, and a
                            // 4-character name skips 4 + 1.
                            reader.BaseStream.Position += nameLength + ((nameLength + 1) & 1);
                        }
                        break;
                    case "INST":
                        // Skips base note, detune, low and high note, low and high velocity (one
                        // byte each) and the 2-byte gain to reach the sustain loop's play mode and
                        // its begin and end marker ids.
                        reader.BaseStream.Position += 8;
                        file.IsLoop = ReadBigEndian(reader, 2) != 0;
                        startMarker = (int)ReadBigEndian(reader, 2);
                        endMarker = (int)ReadBigEndian(reader, 2);
                        break;
                }
                reader.BaseStream.Position = next;
            }
            // Markers are looked up only after the walk, because the MARK chunk may come after
            // INST.
            if (file.IsLoop)
            {
                file.LoopStartFrame = markers[startMarker];
                file.LoopEndFrame = markers[endMarker];
            }
            return file;
        }

        private static string ReadId(BinaryReader reader)
        {
            return Encoding.ASCII.GetString(reader.ReadBytes(4));
        }

        private static long ReadBigEndian(BinaryReader reader, int byteCount)
        {
            long value = 0;
            for (int i = 0; i < byteCount; i++)
            {
                value = (value << 8) | reader.ReadByte();
            }
            return value;
        }

        private static double ReadExtended(BinaryReader reader)
        {
            // The sign bit is masked off, and the value is mantissa × 2^(exponent − 16383 − 63).
            // For example, 44100 is exponent 16398 with 0xAC44 shifted left 48 bits, which gives
            // 0xAC44 × 2^0 = 44100.
            int exponent = (int)ReadBigEndian(reader, 2) & 0x7fff;
            ulong mantissa = (ulong)ReadBigEndian(reader, 4) << 32 | (ulong)ReadBigEndian(reader, 4);
            return mantissa * Math.Pow(2, exponent - 16383 - 63);
        }
    }
}
