/*
 * Copies multichannel reverb settings between the XML schema object and the preview parameter in
 * both directions. The seven numeric fields are assigned directly. The early and late modes belong
 * to different enum types on each side, so they pass through Convert, which matches them by member
 * name rather than by numeric value.
 */
using System;
using MELRATRO.ProtocolSound;
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    /// <summary>
    /// Maps multichannel reverb settings between XML and the preview parameter; the early and late
    /// modes carry the same names on both sides.
    /// </summary>
    public class MultiChannelReverbConverterCafe :
        EffectConverterCafe<SoundConfig.XmlMultiChannelReverb, MultiChannelReverbParameterCafe>
    {
        protected override void ApplyParameters(
            SoundConfig.XmlMultiChannelReverb xmlEffect, MultiChannelReverbParameterCafe effectParameter)
        {
            // Because Convert goes by name, the two enums may number or order their members
            // differently. Only the member names must exist on both sides.
            effectParameter.EarlyMode = Convert<ToolSoundEarlyMode>(xmlEffect.EarlyMode);
            effectParameter.LateMode = Convert<ToolSoundLateMode>(xmlEffect.LateMode);
            effectParameter.PreDelayTime = xmlEffect.PreDelayTime;
            effectParameter.DecayTime = xmlEffect.DecayTime;
            effectParameter.HfDecayRatio = xmlEffect.HfDecayRatio;
            effectParameter.Coloration = xmlEffect.Coloration;
            effectParameter.EarlyGain = xmlEffect.EarlyGain;
            effectParameter.LateGain = xmlEffect.LateGain;
            effectParameter.ReverbGain = xmlEffect.ReverbGain;
        }

        protected override void ExtractParameters(
            MultiChannelReverbParameterCafe effectParameter, SoundConfig.XmlMultiChannelReverb xmlEffect)
        {
            // This is the same name-based mapping in the other direction, into the XML enum types.
            xmlEffect.EarlyMode = Convert<SoundConfig.XmlMultiChannelReverbEarlyMode>(effectParameter.EarlyMode);
            xmlEffect.LateMode = Convert<SoundConfig.XmlMultiChannelReverbLateMode>(effectParameter.LateMode);
            xmlEffect.PreDelayTime = effectParameter.PreDelayTime;
            xmlEffect.DecayTime = effectParameter.DecayTime;
            xmlEffect.HfDecayRatio = effectParameter.HfDecayRatio;
            xmlEffect.Coloration = effectParameter.Coloration;
            xmlEffect.EarlyGain = effectParameter.EarlyGain;
            xmlEffect.LateGain = effectParameter.LateGain;
            xmlEffect.ReverbGain = effectParameter.ReverbGain;
        }

        /// <summary>
        /// Maps a mode by its name; an unknown name throws.
        /// </summary>
        private static T Convert<T>(Enum mode)
        {
            // ToString gives the member's name, and Enum.Parse looks it up case-sensitively in T;
            // a name that T lacks raises ArgumentException. A value with no name prints as its
            // number, and Enum.Parse accepts that number as a value of T.
            return (T)Enum.Parse(typeof(T), mode.ToString());
        }
    }
}
