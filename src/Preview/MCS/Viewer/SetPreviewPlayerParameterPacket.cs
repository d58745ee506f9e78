/*
 * Handles the viewer's 0x0352 reply by consuming a single Int32 and setting the static Received
 * flag. Target and Received are static, so all instances and callers share one preview player
 * reference and one flag.
 */
using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Viewer;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.MCS.Viewer
{
    public class SetPreviewPlayerParameterPacket : ViewerPacket
    {
        public static PreviewPlayerCafe Target
        {
            get { return _previewPlayer; }
            set { _previewPlayer = value; }
        }

        public static Boolean Received
        {
            get { return _received; }
            set { _received = value; }
        }

        public override UInt16 PacketType
        {
            get { return 0x0352; }
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
            reader.ReadInt32();

            _received = true;
        }

        private static PreviewPlayerCafe _previewPlayer = null;
        /// <summary>
        /// The flag starts true, so Received reads true until some code sets it to false.
        /// </summary>
        private static Boolean _received = true;
    }
}
