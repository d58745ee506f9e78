using System;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// The 4-byte head of every packet: its type and the size of the body that follows.
    /// </summary>
    public class CommPacketHeader
    {
        /// <summary>Creates a header for a body of the given size.</summary>
        public CommPacketHeader(UInt16 packetType, UInt16 size)
        {
            PacketType = packetType;
            Size = size;
        }

        /// <summary>Reads a header from the stream.</summary>
        public CommPacketHeader(ProtocolSoundReader reader)
        {
            PacketType = reader.ReadUInt16();
            Size = reader.ReadUInt16();
        }

        /// <summary>The packet type, which picks the class that reads the body.</summary>
        public UInt16 PacketType { get; private set; }

        /// <summary>The body size in bytes, without the header.</summary>
        public UInt16 Size { get; private set; }

        /// <summary>Writes the header.</summary>
        public void Write(ProtocolSoundWriter writer)
        {
            writer.Write(PacketType);
            writer.Write(Size);
        }
    }
}
