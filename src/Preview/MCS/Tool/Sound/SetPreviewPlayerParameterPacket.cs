using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;

namespace BraraTia.SoundMaker.Preview.MCS.Tool.Sound
{
    /// <summary>
    /// Sends the parameters of a preview player: its index, volume, pitch, pan and start offset.
    /// The viewer acknowledges it with its own 0x0352 packet.
    /// </summary>
    internal class SetPreviewPlayerParameterPacket : ToolSoundPacket
    {
        private readonly uint _playerIndex;
        private readonly PreviewPlayerParameterCafe _parameter;

        public SetPreviewPlayerParameterPacket(uint playerIndex, PreviewPlayerParameterCafe parameter)
        {
            _playerIndex = playerIndex;
            _parameter = parameter;
        }

        public override UInt16 PacketType
        {
            get { return 0x0352; }
        }

        public override UInt16 Size
        {
            get { return 20; }
        }

        public static void Send(uint playerIndex, PreviewPlayerParameterCafe parameter)
        {
            if (!CommManager.Instance.IsConnected)
            {
                return;
            }

            ToolPacket.SendPacket(new SetPreviewPlayerParameterPacket(playerIndex, parameter));
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
        }

        public override CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = CreateHeader();
            header.Write(writer);
            writer.Write(_playerIndex);
            writer.Write(_parameter.Volume);
            writer.Write(_parameter.Pitch);
            writer.Write(_parameter.Pan);
            writer.Write(_parameter.StartOffsetTime);
            return header;
        }
    }
}
