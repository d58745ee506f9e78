using System;

namespace BraraTia.SoundMaker.Framework.Preview.Communications.Tool
{
    /// <summary>
    /// Asks the player to answer; the reply comes once every packet sent before it is handled.
    /// </summary>
    public class EchoSoundPacket : ToolSoundPacket
    {
        /// <summary>Queues an echo; null when not connected.</summary>
        public static EchoSoundPacket Send()
        {
            if (!CommManager.Instance.IsConnected)
            {
                return null;
            }

            EchoSoundPacket packet = new EchoSoundPacket();
            SendPacket(packet);
            return packet;
        }

        public override UInt16 PacketType
        {
            get { return 0x0301; }
        }

        public override UInt16 Size
        {
            get { return 0; }
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
        }

        public override CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = CreateHeader();
            header.Write(writer);
            return header;
        }
    }
}
