/*
 * Receives playback states for preview players from the viewer as packet 0x0343. The static Target
 * collection and the Received flag are shared by all instances. Read takes an item container, then
 * one information record per item, and copies each record's state into the Target entry with the
 * same index.
 */
using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Viewer;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.MCS.Viewer
{
    public class GetSoundInformationPacket : ViewerPacket
    {
        public static PreviewPlayerInformationCollectionCafe Target
        {
            get { return _informations; }
            set { _informations = value; }
        }

        public static bool Received
        {
            get { return _received; }
            set { _received = value; }
        }

        public override UInt16 PacketType
        {
            get { return 0x0343; }
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
            // Received becomes true before parsing, so it is set even when the body is skipped or
            // a later read fails.
            _received = true;

            ToolSoundItemContainer itemContainer = new ToolSoundItemContainer();
            itemContainer.Read(reader);
            if (_informations == null)
            {
                // With no target the entries that follow the container are skipped.
                reader.ReadBytes((Int32)(itemContainer.itemCount * itemContainer.itemSize));
                return;
            }

            for (UInt32 i = 0; i < itemContainer.itemCount; i++)
            {
                ToolSoundPreviewSoundInfomation info = new ToolSoundPreviewSoundInfomation();
                info.Read(reader);

                // Records for indices missing from Target are still read, which keeps the stream
                // aligned. With itemCount 4 and entries only at 0 and 2, records 1 and 3 are read
                // and dropped.
                if (_informations.Contains(i))
                {
                    _informations[i].State = info.state;
                }
            }
        }

        private static PreviewPlayerInformationCollectionCafe _informations = null;
        private static Boolean _received = true;
    }
}
