/*
 * Describes an effect parameter block that reports its size, effect ID and effect type, and writes
 * itself to a ProtocolSoundWriter.
 */
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    internal interface IEffectParameterCafe
    {
        uint Size { get; }

        EffectIDCafe EffectID { get; }

        ToolSoundEffectType EffectType { get; }

        void Write(ProtocolSoundWriter writer);
    }
}
