/*
 * Receives sequence variable values from the viewer as packet 0x0351 and reads them into the
 * collection held in the static Target, then sets the static Received. Both statics are shared by
 * all instances, so Target must be set before the reply is read for the values to land anywhere.
 */
using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Viewer;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.MCS.Viewer
{
    internal class GetSeqVariablesPacket : ViewerPacket
    {
        public static SeqVariableContainerCollectionCafe Target
        {
            get { return _variableSets; }
            set { _variableSets = value; }
        }

        public static Boolean Received
        {
            get { return _received; }
            set { _received = value; }
        }

        public override UInt16 PacketType
        {
            get { return 0x0351; }
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
            // With no target, the whole body of header.Size bytes is consumed so that the next
            // packet starts in the right place.
            if (_variableSets == null)
            {
                reader.ReadBytes(header.Size);
                _received = true;
                return;
            }

            ToolSoundItemContainer itemContainer = new ToolSoundItemContainer();
            itemContainer.Read(reader);

            // The loop count comes from Target, not from the container's itemCount, so Target must
            // hold as many sets as the viewer sent.
            for (Int32 i = 0; i < _variableSets.Count; i++)
            {
                _variableSets[i].Read(reader);
            }

            _received = true;
        }

        private static SeqVariableContainerCollectionCafe _variableSets = null;
        private static Boolean _received = true;
    }
}
