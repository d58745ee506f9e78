using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.MCS.Tool.Sound
{
    /// <summary>
    /// Asks the viewer for the values of one sequence variable set, written as an item container
    /// and the set; the viewer answers with Viewer.GetSeqVariablesPacket.
    /// </summary>
    internal class GetSeqVariablesPacket : ToolSoundPacket
    {
        private SeqVariableContainerCafe _target;

        public GetSeqVariablesPacket(SeqVariableContainerCafe target)
        {
            _target = target;
        }

        public override UInt16 PacketType
        {
            get { return 0x0351; }
        }

        public override UInt16 Size
        {
            get { return (UInt16)(12 + _target.GetWritableSize(false)); }
        }

        public static void Send(SeqVariableContainerCafe target)
        {
            if (!CommManager.Instance.IsConnected)
            {
                return;
            }

            ToolPacket.SendPacket(new GetSeqVariablesPacket(target));
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
        }

        public override CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = CreateHeader();
            header.Write(writer);

            var itemContainer = new ToolSoundItemContainer()
            {
                offsetForData = 12,
                itemCount = 1,
                itemSize = (UInt32)_target.GetWritableSize(false)
            };
            itemContainer.Write(writer);
            _target.Write(writer, false);

            // The reply on the viewer channel sets it back.
            Viewer.GetSeqVariablesPacket.Received = false;

            return header;
        }
    }
}
