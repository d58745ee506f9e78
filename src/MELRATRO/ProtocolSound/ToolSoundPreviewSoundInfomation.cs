using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Preview;

namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The playback state of one preview player on the sound player, 4 bytes on the wire.
    /// </summary>
    public class ToolSoundPreviewSoundInfomation
    {
        public PreviewPlayerState state;

        /// <summary>Reads the state as a 32-bit value.</summary>
        public void Read(ProtocolSoundReader reader)
        {
            state = (PreviewPlayerState)reader.ReadUInt32();
        }
    }
}
