/*
 * Tells the viewer which output mode to use for the main output and which for the DRC output, as
 * fixed-size packet 0x0304. Send builds and queues it only while connected. Write emits the header
 * followed by one parameter record holding both modes.
 */
using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview.MCS.Tool.Sound
{
    public class SetOutputModePacket : ToolSoundPacket
    {
        private ToolSoundOutputMode mainOutputMode;
        private ToolSoundOutputMode drcOutputMode;

        public SetOutputModePacket(ToolSoundOutputMode mainOutputMode, ToolSoundOutputMode drcOutputMode)
        {
            this.mainOutputMode = mainOutputMode;
            this.drcOutputMode = drcOutputMode;
        }

        public override UInt16 PacketType
        {
            get
            {
                return 0x0304;
            }
        }

        public override UInt16 Size
        {
            get
            {
                // The size is fixed because the body is always the same two-mode record, whatever
                // modes are chosen.
                return 8;
            }
        }

        public static void Send(ToolSoundOutputMode mainOutputMode, ToolSoundOutputMode drcOutputMode)
        {
            if (!CommManager.Instance.IsConnected)
            {
                return;
            }

            ToolPacket.SendPacket(new SetOutputModePacket(mainOutputMode, drcOutputMode));
        }

        /// <summary>
        /// Read is empty, so this packet's data moves only through Write.
        /// </summary>
        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
        }

        public override CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = this.CreateHeader();
            header.Write(writer);

            var parameters = new LORVELIN.ProtocolSound.ToolSoundOutputModeParameters()
            {
                mainOutputMode = this.mainOutputMode,
                drcOutputMode = this.drcOutputMode
            };
            parameters.Write(writer);

            return header;
        }
    }
}
