/*
 * Builds the tool packet that asks the player to load a sound archive by path, and sends it only
 * while connected. The path is encoded to UTF-8 once, in the constructor, so Size and Write report
 * and send the same bytes.
 */
using System;
using System.Text;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;

namespace BraraTia.SoundMaker.Preview.MCS.Tool.Sound
{
    /// <summary>
    /// Tells the player to load the sound archive at a path relative to its content root; the
    /// body is the path in UTF-8.
    /// </summary>
    internal class LoadSoundArchivePacket : ToolSoundPacket
    {
        private readonly byte[] _path;

        public LoadSoundArchivePacket(string path)
        {
            _path = Encoding.UTF8.GetBytes(path);
        }

        public override UInt16 PacketType
        {
            get { return 0x0305; }
        }

        public override UInt16 Size
        {
            // Counts bytes, not characters: "a/é.bfsar" has 9 characters but is 10 bytes.
            get { return (UInt16)_path.Length; }
        }

        public static void Send(string path)
        {
            // With no connection, the request is dropped without error.
            if (!CommManager.Instance.IsConnected)
            {
                return;
            }

            ToolPacket.SendPacket(new LoadSoundArchivePacket(path));
        }

        public override void Read(ProtocolSoundReader reader, CommPacketHeader header)
        {
        }

        public override CommPacketHeader Write(ProtocolSoundWriter writer)
        {
            CommPacketHeader header = CreateHeader();
            // The header is written first and the path bytes follow it.
            header.Write(writer);
            writer.Write(_path);
            return header;
        }
    }
}
