using System;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Parameters of the no effect effect (none: the slot is silent).
    /// </summary>
    public class NoEffectParameterCafe : EffectParameterCafe
    {
        /// <summary>
        /// Creates the parameters of a slot with their default values.
        /// </summary>
        public NoEffectParameterCafe(EffectIDCafe id) : base(id)
        {
        }

        public override uint Size
        {
            get { return EffectParameterValue.RecordSize; }
        }

        public override ToolSoundEffectType EffectType
        {
            get { return ToolSoundEffectType.NoEffect; }
        }

        public override void Write(ProtocolSoundWriter writer)
        {
            ToStruct().Write(writer);
            EffectParameterValue.WritePadding(writer, 0);
        }
    }
}
