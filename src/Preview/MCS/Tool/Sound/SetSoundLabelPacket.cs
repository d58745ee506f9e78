/*
 * Builds the tool packet that gives a preview player its sound label. The constructor encodes the
 * label to UTF-8 once, Size is derived from that byte count, and Write emits the header, the index
 * and the bytes. Send skips the packet while disconnected.
 */
using System;
using System.Text;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;

namespace BraraTia.SoundMaker.Preview.MCS.Tool.Sound
{
    /// <summary>
    /// Tells the player the sound label of a preview player: the player index, then the label in
    /// UTF-8.
    /// </summary>
    internal class SetSoundLabelPacket : ToolSoundPacket
    {
        private readonly uint _playerIndex;
        private readonly byte[] _label;

        public SetSoundLabelPacket(uint playerIndex, string label)
        {
            _playerIndex = playerIndex;
            // A null label makes Encoding.UTF8.GetBytes throw ArgumentNullException here.
            _label = Encoding.UTF8.GetBytes(label);
        }

        public override UInt16 PacketType
        {
            get { return 0x0353; }
        }

        public override UInt16 Size
        {
            // The size is four index bytes plus the label bytes; "Bgm" gives 4 + 3 = 7. The UInt16
            // cast keeps this exact only for labels of up to 65531 bytes.
            get { return (UInt16)(4 + _label.Length); }
        }

        public static void Send(uint playerIndex, string label)
        {
            if (!CommManager.Instance.IsConnected)
            {
                return;
            }

            ToolPacket.SendPacket(new SetSoundLabelPacket(playerIndex, label));
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
        }

        public override CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = CreateHeader();
            header.Write(writer);
            writer.Write(_playerIndex);
            writer.Write(_label);
            return header;
        }
    }
}
