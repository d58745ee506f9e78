// Stand-in for the sound runtime's binary sequence reader (SeqFileReaderCafe). It reads the plain
// binary sequence that the stand-in converter writes, all numbers big-endian:
//   0x00 "FSEQ"   0x04 u16 0xFEFF   0x06 u16 header size   0x08 u32 version
//   0x0C u32 file size   0x10 u32 data offset (from the file start)   0x14 u32 label count
//   0x18 labels, each: u32 offset (from the data start), u32 name length, name (ASCII)
// Commands in the data (offsets from the data start; "var" is a MIDI-style variable length):
//   0x00-0x7F note: key, u8 velocity, var length in ticks   0x80 wait: var ticks
//   0x81 program: var program number   0x82 bank: u8 bank number
//   0x88 open track: u8 track number, u24 offset   0xFE allocate tracks: u16 mask
//   0xFF end of track (so is anything else)
// Time runs at 96 ticks a second (timebase 48 at tempo 120).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// Reads the labels and the track allocation of a binary sequence in memory.
    /// </summary>
    public class SeqFileReaderCafe : IDisposable
    {
        private const byte AllocateTrackCommand = 0xFE;

        private readonly IntPtr seqData;

        /// <summary>
        /// Reads the sequence at <paramref name="seqData"/>, which stays valid while it is used.
        /// </summary>
        public SeqFileReaderCafe(IntPtr seqData)
        {
            if (seqData == IntPtr.Zero || ReadUInt32(seqData, 0) != 0x46534551)
            {
                throw new InvalidDataException("not a binary sequence.");
            }

            this.seqData = seqData;
        }

        /// <summary>
        /// Sets <paramref name="offset"/> to the data offset of <paramref name="label"/>; false
        /// when the sequence has no such label.
        /// </summary>
        public bool ReadOffsetByLabel(string label, ref uint offset)
        {
            int position = 0x18;
            uint count = ReadUInt32(seqData, 0x14);
            for (uint i = 0; i < count; i++)
            {
                uint labelOffset = ReadUInt32(seqData, position);
                int length = (int)ReadUInt32(seqData, position + 4);
                byte[] name = new byte[length];
                Marshal.Copy(seqData + position + 8, name, 0, length);
                position += 8 + length;
                if (Encoding.ASCII.GetString(name) == label)
                {
                    offset = labelOffset;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Address of the whole sequence file.
        /// </summary>
        public IntPtr GetFileAddress()
        {
            return seqData;
        }

        /// <summary>
        /// The track mask of the allocate command at <paramref name="offset"/>; 0x0001 (the first
        /// track only) when there is none.
        /// </summary>
        public uint GetAllocateTrackFlags(uint offset)
        {
            int position = DataStart(seqData) + (int)offset;
            if (ReadByte(seqData, position) != AllocateTrackCommand)
            {
                return 0x0001;
            }

            return (uint)(ReadByte(seqData, position + 1) << 8 | ReadByte(seqData, position + 2));
        }

        public void Dispose()
        {
        }

        internal static int DataStart(IntPtr seqData)
        {
            return (int)ReadUInt32(seqData, 0x10);
        }

        /// <summary>
        /// The byte at <paramref name="position"/>, or -1 past the end of the file.
        /// </summary>
        internal static int ReadByte(IntPtr seqData, int position)
        {
            if (position < 0 || position >= ReadUInt32(seqData, 0x0C))
            {
                return -1;
            }

            return Marshal.ReadByte(seqData, position);
        }

        private static uint ReadUInt32(IntPtr seqData, int position)
        {
            uint value = 0;
            for (int i = 0; i < 4; i++)
            {
                value = value << 8 | Marshal.ReadByte(seqData, position + i);
            }

            return value;
        }
    }
}
