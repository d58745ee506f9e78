/*
 * Copies the five multichannel delay values one to one between the XML schema object and the
 * preview parameter. ApplyParameters fills the parameter from XML and ExtractParameters fills XML
 * from the parameter; both write the same five fields, so a round trip leaves every value
 * unchanged.
 */
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    /// <summary>
    /// Maps multichannel delay settings between XML and the preview parameter, field by field.
    /// </summary>
    public class MultiChannelDelayConverterCafe :
        EffectConverterCafe<SoundConfig.XmlMultiChannelDelay, MultiChannelDelayParameterCafe>
    {
        protected override void ApplyParameters(
            SoundConfig.XmlMultiChannelDelay xmlEffect, MultiChannelDelayParameterCafe effectParameter)
        {
            effectParameter.Delay = xmlEffect.Delay;
            effectParameter.Feedback = xmlEffect.Feedback;
            effectParameter.OutGain = xmlEffect.OutGain;
            effectParameter.ChannelSpread = xmlEffect.ChannelSpread;
            effectParameter.LPF = xmlEffect.LPF;
        }

        protected override void ExtractParameters(
            MultiChannelDelayParameterCafe effectParameter, SoundConfig.XmlMultiChannelDelay xmlEffect)
        {
            // This mirrors ApplyParameters field for field. ChannelSpread and LPF must stay in
            // both methods, or they are dropped in one direction.
            xmlEffect.Delay = effectParameter.Delay;
            xmlEffect.Feedback = effectParameter.Feedback;
            xmlEffect.OutGain = effectParameter.OutGain;
            xmlEffect.ChannelSpread = effectParameter.ChannelSpread;
            xmlEffect.LPF = effectParameter.LPF;
        }
    }
}
