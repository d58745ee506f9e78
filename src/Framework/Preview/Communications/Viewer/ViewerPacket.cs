using System;

namespace BraraTia.SoundMaker.Framework.Preview.Communications.Viewer
{
    /// <summary>
    /// A packet the sound player sends to the tool on the viewer channel.
    /// </summary>
    public abstract class ViewerPacket
    {
        /// <summary>Makes the packet for the header through the registered factory; null for an
        /// unknown type.</summary>
        public static ViewerPacket Create(CommPacketHeader header)
        {
            return SoundPacketFactory.Instance.CreatePacket(header);
        }

        /// <summary>The packet type.</summary>
        public abstract UInt16 PacketType { get; }

        /// <summary>True when the tool must answer the packet with Write.</summary>
        public virtual bool Reply
        {
            get { return false; }
        }

        /// <summary>Reads the body.</summary>
        public abstract void Read(ProtocolSoundReader reader, CommPacketHeader header);

        /// <summary>Writes the answer: by default a header of the same type with no body.</summary>
        public virtual CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = new CommPacketHeader(PacketType, 0);
            header.Write(writer);
            return header;
        }
    }
}
