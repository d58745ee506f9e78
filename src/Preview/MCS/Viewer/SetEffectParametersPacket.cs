/*
 * Handles the viewer's 0x0348 reply to the tool's effect-parameter packet. Read consumes a single
 * Int32 body and sets the static Received flag, which the tool-side packet's Write clears.
 */
using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Viewer;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.MCS.Viewer
{
    public class SetEffectParametersPacket : ViewerPacket
    {
        public static Boolean Received
        {
            get { return _received; }
            set { _received = value; }
        }

        public override UInt16 PacketType
        {
            get { return 0x0348; }
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
            // The Int32 value is discarded; only its arrival counts.
            reader.ReadInt32();

            _received = true;
        }

        private static Boolean _received = true;
    }
}
