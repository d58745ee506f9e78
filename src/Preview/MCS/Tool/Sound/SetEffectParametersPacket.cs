/*
 * Carries the current effect settings of one output device from the tool to the viewer as packet
 * 0x0348. Send queues it only while connected, and Compress lets a newer packet for the same
 * device replace a queued one. Write serializes the device value, an item container and one record
 * per parameter set. Write also clears the Received flag of the viewer-side packet with the same
 * type, which that packet sets again once it reads the viewer's reply.
 */
using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.MCS.Tool.Sound
{
    internal class SetEffectParametersPacket : ToolSoundPacket
    {
        private EffectParameterCollectionCafe _parameterSets;
        private UInt32 _deviceTypeValue;

        public SetEffectParametersPacket(EffectParameterCollectionCafe parameterSets, UInt32 deviceTypeValue)
        {
            _parameterSets = parameterSets;
            _deviceTypeValue = deviceTypeValue;
        }

        public override UInt16 PacketType
        {
            get { return 0x0348; }
        }

        public override UInt16 Size
        {
            // Size grows with the number of sets; for three sets it is 16 + 3 × RecordSize.
            get { return (UInt16)(16 + EffectParametersSize); }
        }

        private UInt16 EffectParametersSize
        {
            get { return (UInt16)(EffectParameterValue.RecordSize * _parameterSets.Count); }
        }

        public static void Send(EffectParameterCollectionCafe parameterSets, UInt32 deviceTypeValue)
        {
            // When there is no connection the packet is dropped, not kept for later.
            if (!CommManager.Instance.IsConnected)
            {
                return;
            }

            ToolPacket.SendPacket(new SetEffectParametersPacket(parameterSets, deviceTypeValue));
        }

        public override Boolean Compress(ToolPacket nextPacket)
        {
            // A pending packet may be replaced by a newer one of the same device, which carries all
            // its aux buses, so only the latest effect state of each device has to reach the viewer.
            return nextPacket is SetEffectParametersPacket next && next._deviceTypeValue == _deviceTypeValue;
        }

        public override void Read(BraraTia.SoundMaker.Framework.Preview.Communications.ProtocolSoundReader reader, BraraTia.SoundMaker.Framework.Preview.Communications.CommPacketHeader header)
        {
        }

        public override BraraTia.SoundMaker.Framework.Preview.Communications.CommPacketHeader Write(BraraTia.SoundMaker.Framework.Preview.Communications.ProtocolSoundWriter writer)
        {
            BraraTia.SoundMaker.Framework.Preview.Communications.CommPacketHeader header = this.CreateHeader();
            header.Write(writer);

            writer.Write(_deviceTypeValue);

            var itemContainer = new ToolSoundItemContainer()
            {
                offsetForData = 12,
                itemCount = (UInt32)_parameterSets.Count,
                itemSize = EffectParameterValue.RecordSize
            };
            itemContainer.Write(writer);

            foreach (EffectParameterSetCafe parameterSet in _parameterSets)
            {
                // Only each set's Selected value is sent, which gives the one record per set that
                // itemCount and itemSize declare above.
                parameterSet.Selected.Write(writer);
            }

            // The flag is cleared only after the bytes are written, so Received stays false until
            // the viewer's 0x0348 reply has been read.
            Viewer.SetEffectParametersPacket.Received = false;

            return header;
        }
    }
}
