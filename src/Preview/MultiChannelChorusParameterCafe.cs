using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Parameters of the multi channel chorus effect: those of the chorus, sent as its own type.
    /// </summary>
    public class MultiChannelChorusParameterCafe : ChorusParameterCafe
    {
        /// <summary>
        /// Creates the parameters of a slot with their default values.
        /// </summary>
        public MultiChannelChorusParameterCafe(EffectIDCafe id) : base(id)
        {
        }

        public override ToolSoundEffectType EffectType
        {
            get { return ToolSoundEffectType.MultiChannelChorus; }
        }
    }
}
