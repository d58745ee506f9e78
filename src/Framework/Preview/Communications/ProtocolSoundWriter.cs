/*
 * Writes packet fields to a stream in the byte order of the connected target. This is the
 * counterpart of the reader: each multi-byte numeric Write turns the value into host-order bytes,
 * reverses them when the target's order differs, and writes them raw. Byte, bool and array writes
 * keep the base behaviour.
 */
using System;
using System.IO;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// Writes packet data in the byte order of the connected target.
    /// </summary>
    public class ProtocolSoundWriter : BinaryWriter
    {
        /// <summary>
        /// True when the target expects values least significant byte first.
        /// </summary>
        private readonly bool _isLittleEndian;

        /// <summary>Writes to the stream, little-endian or big-endian as the end point says.</summary>
        public ProtocolSoundWriter(Stream stream, bool isLittleEndian) : base(stream)
        {
            _isLittleEndian = isLittleEndian;
        }

        public override void Write(short value) { WriteOrdered(BitConverter.GetBytes(value)); }

        public override void Write(ushort value) { WriteOrdered(BitConverter.GetBytes(value)); }

        public override void Write(int value) { WriteOrdered(BitConverter.GetBytes(value)); }

        public override void Write(uint value) { WriteOrdered(BitConverter.GetBytes(value)); }

        public override void Write(long value) { WriteOrdered(BitConverter.GetBytes(value)); }

        public override void Write(ulong value) { WriteOrdered(BitConverter.GetBytes(value)); }

        public override void Write(float value) { WriteOrdered(BitConverter.GetBytes(value)); }

        public override void Write(double value) { WriteOrdered(BitConverter.GetBytes(value)); }

        /// <summary>
        /// Example: Write((ushort)0x1234) for a big-endian target on a little-endian host. GetBytes
        /// gives 34 12, the reversal gives 12 34, and that is what goes on the stream.
        /// </summary>
        private void WriteOrdered(byte[] bytes)
        {
            // Reversing in place is harmless, because GetBytes returns a new array for each call.
            if (BitConverter.IsLittleEndian != _isLittleEndian)
            {
                Array.Reverse(bytes);
            }
            // Calls the base byte-array overload, so the bytes are written unchanged and do not
            // loop back into these overrides.
            base.Write(bytes);
        }
    }
}
