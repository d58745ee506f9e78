/*
 * Reads 16- and 32-bit integers most-significant byte first by overriding BinaryReader's methods,
 * while every other read keeps the base behaviour. Instances come only from Create, because the
 * constructor is private.
 */
using System;
using System.IO;

namespace BraraTia.SoundFoundation.Core.IO
{
    /// <summary>
    /// Reads numbers stored big-endian.
    /// </summary>
    public class BigEndianBinaryReader : BinaryReader
    {
        private BigEndianBinaryReader(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Creates a reader of the stream.
        /// </summary>
        public static BigEndianBinaryReader Create(Stream stream)
        {
            return new BigEndianBinaryReader(stream);
        }

        public override ushort ReadUInt16()
        {
            return (ushort)ReadNumber(2);
        }

        public override uint ReadUInt32()
        {
            return (uint)ReadNumber(4);
        }

        public override int ReadInt32()
        {
            return (int)ReadNumber(4);
        }

        private ulong ReadNumber(int size)
        {
            byte[] bytes = ReadBytes(size);
            // ReadBytes returns fewer bytes at the end of the stream instead of throwing, so a
            // short read is turned into EndOfStreamException here.
            if (bytes.Length < size)
            {
                throw new EndOfStreamException();
            }

            ulong value = 0;
            foreach (byte item in bytes)
            {
                // Each byte shifts the total left by eight bits, so the bytes 0x12 0x34 give
                // 0x1234.
                value = value << 8 | item;
            }
            return value;
        }
    }
}
