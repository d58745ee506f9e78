/*
 * Sends the values of a collection of sequence variable sets to the viewer as packet 0x0350. Send
 * queues it only while connected, and Write emits the header, an item container and then every
 * set. Both ItemsSize and Write call the sets with the same false argument, so the measured size
 * and the written form match.
 */
using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;
using BraraTia.SoundRuntime;

namespace BraraTia.SoundMaker.Preview.MCS.Tool.Sound
{
    internal class SetSeqVariablesPacket : ToolSoundPacket
    {
        private SeqVariableContainerCollectionCafe _variableSets;

        public SetSeqVariablesPacket(SeqVariableContainerCollectionCafe variableSets)
        {
            _variableSets = variableSets;
        }

        public override UInt16 PacketType
        {
            get { return 0x0350; }
        }

        public override UInt16 Size
        {
            get { return (UInt16)(12 + ItemsSize); }
        }

        /// <summary>
        /// This sums each set's writable size; with two sets of 20 bytes, Size becomes 12 + 40 =
        /// 52.
        /// </summary>
        private UInt16 ItemsSize
        {
            get
            {
                int length = 0;
                foreach (SeqVariableContainerCafe variableSet in _variableSets)
                {
                    length += variableSet.GetWritableSize(false);
                }
                return (UInt16)length;
            }
        }

        public static void Send(SeqVariableContainerCollectionCafe variables)
        {
            if (!CommManager.Instance.IsConnected)
            {
                return;
            }

            ToolPacket.SendPacket(new SetSeqVariablesPacket(variables));
        }

        /// <summary>
        /// Unlike the effect packet, a later variable packet never replaces one that is already
        /// queued.
        /// </summary>
        public override Boolean Compress(ToolPacket nextPacket)
        {
            return false;
        }

        public override void Read(BraraTia.SoundMaker.Framework.Preview.Communications.ProtocolSoundReader reader, BraraTia.SoundMaker.Framework.Preview.Communications.CommPacketHeader header)
        {
        }

        public override BraraTia.SoundMaker.Framework.Preview.Communications.CommPacketHeader Write(BraraTia.SoundMaker.Framework.Preview.Communications.ProtocolSoundWriter writer)
        {
            BraraTia.SoundMaker.Framework.Preview.Communications.CommPacketHeader header = this.CreateHeader();
            header.Write(writer);

            // itemSize is taken from the first set, so Write needs at least one set, and the
            // container declares every set to have that size.
            var itemContainer = new MELRATRO.ProtocolSound.ToolSoundItemContainer()
            {
                offsetForData = 12,
                itemCount = (UInt32)_variableSets.Count,
                itemSize = (UInt32)_variableSets[0].GetWritableSize(false)
            };
            itemContainer.Write(writer);
            foreach (SeqVariableContainerCafe variableSet in _variableSets)
            {
                variableSet.Write(writer, false);
            }

            return header;
        }
    }
}
