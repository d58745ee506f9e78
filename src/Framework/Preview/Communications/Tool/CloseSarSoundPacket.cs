using System;

namespace BraraTia.SoundMaker.Framework.Preview.Communications.Tool
{
    /// <summary>
    /// Asks the player to close its sound archive, so the archive file can be replaced.
    /// </summary>
    public class CloseSarSoundPacket : ToolSoundPacket
    {
        private const int timeout = 10000;

        private Int32 _result = -1;

        /// <summary>Sends the request and waits for the reply; true when the archive was closed.</summary>
        public static bool Send()
        {
            if (!CommManager.Instance.IsConnected)
            {
                return false;
            }

            CloseSarSoundPacket packet = new CloseSarSoundPacket();
            SendPacket(packet);
            return packet.WaitRead(timeout) && packet._result == 0;
        }

        public override UInt16 PacketType
        {
            get { return 0x0302; }
        }

        public override UInt16 Size
        {
            get { return 0; }
        }

        /// <summary>Reads the result: 0 when the archive is closed.</summary>
        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
            _result = reader.ReadInt32();
        }

        public override CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = CreateHeader();
            header.Write(writer);
            return header;
        }
    }
}
