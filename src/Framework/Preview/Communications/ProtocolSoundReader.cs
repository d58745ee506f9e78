/*
 * Reads packet fields from a stream in the byte order the connected target uses, which may differ
 * from the host's. Every multi-byte numeric read goes through one helper that takes exactly that
 * many bytes and reverses them when the two orders differ; single-byte reads keep the base
 * behaviour.
 */
using System;
using System.IO;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// Reads packet data in the byte order of the connected target.
    /// </summary>
    public class ProtocolSoundReader : BinaryReader
    {
        /// <summary>
        /// True when the target sends its values least significant byte first.
        /// </summary>
        private readonly bool _isLittleEndian;

        /// <summary>Reads from the stream, little-endian or big-endian as the end point says.</summary>
        public ProtocolSoundReader(Stream stream, bool isLittleEndian) : base(stream)
        {
            _isLittleEndian = isLittleEndian;
        }

        public override short ReadInt16() { return BitConverter.ToInt16(ReadOrdered(2), 0); }

        public override ushort ReadUInt16() { return BitConverter.ToUInt16(ReadOrdered(2), 0); }

        public override int ReadInt32() { return BitConverter.ToInt32(ReadOrdered(4), 0); }

        public override uint ReadUInt32() { return BitConverter.ToUInt32(ReadOrdered(4), 0); }

        public override long ReadInt64() { return BitConverter.ToInt64(ReadOrdered(8), 0); }

        public override ulong ReadUInt64() { return BitConverter.ToUInt64(ReadOrdered(8), 0); }

        public override float ReadSingle() { return BitConverter.ToSingle(ReadOrdered(4), 0); }

        public override double ReadDouble() { return BitConverter.ToDouble(ReadOrdered(8), 0); }

        /// <summary>
        /// Example: a big-endian target sends 00 00 01 02 for an int. On a little-endian host the
        /// bytes are reversed to 02 01 00 00, and ToInt32 then gives 258.
        /// </summary>
        private byte[] ReadOrdered(int count)
        {
            byte[] bytes = ReadBytes(count);
            // ReadBytes returns fewer bytes at the end of the stream instead of throwing; this
            // turns a short read into EndOfStreamException rather than an index error in
            // BitConverter.
            if (bytes.Length != count)
            {
                throw new EndOfStreamException();
            }
            // No reversal when the host and target orders already agree, because BitConverter
            // always uses the host's order.
            if (BitConverter.IsLittleEndian != _isLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }
    }
}
