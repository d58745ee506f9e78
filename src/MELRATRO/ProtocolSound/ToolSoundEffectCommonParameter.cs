using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;

namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The 12 bytes that start every effect record: the bus, the slot in it and the effect type.
    /// </summary>
    public struct ToolSoundEffectCommonParameter
    {
        public ToolSoundAuxBusType busType;
        public UInt32 effectIndex;
        public ToolSoundEffectType effectType;

        /// <summary>Writes the three fields as 32-bit values.</summary>
        public void Write(ProtocolSoundWriter writer)
        {
            writer.Write((UInt32)busType);
            writer.Write(effectIndex);
            writer.Write((UInt32)effectType);
        }
    }
}
