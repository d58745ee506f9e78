using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace LORVELIN.ProtocolSound
{
    /// <summary>
    /// The output modes of the main output and of the DRC, 8 bytes on the wire.
    /// </summary>
    public class ToolSoundOutputModeParameters
    {
        public ToolSoundOutputMode mainOutputMode;
        public ToolSoundOutputMode drcOutputMode;

        /// <summary>Writes both modes as 32-bit values.</summary>
        public void Write(ProtocolSoundWriter writer)
        {
            writer.Write((UInt32)mainOutputMode);
            writer.Write((UInt32)drcOutputMode);
        }
    }
}
