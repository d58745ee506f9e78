/*
 * Copies the five multichannel chorus values one to one between the XML schema object and the
 * preview parameter. ApplyParameters fills the parameter from XML and ExtractParameters fills XML
 * from the parameter; both write the same five fields, so a round trip leaves every value
 * unchanged.
 */
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    /// <summary>
    /// Maps multichannel chorus settings between XML and the preview parameter, field by field.
    /// </summary>
    public class MultiChannelChorusConverterCafe :
        EffectConverterCafe<SoundConfig.XmlMultiChannelChorus, MultiChannelChorusParameterCafe>
    {
        protected override void ApplyParameters(
            SoundConfig.XmlMultiChannelChorus xmlEffect, MultiChannelChorusParameterCafe effectParameter)
        {
            effectParameter.DelayTime = xmlEffect.DelayTime;
            effectParameter.Depth = xmlEffect.Depth;
            effectParameter.Rate = xmlEffect.Rate;
            effectParameter.Feedback = xmlEffect.Feedback;
            effectParameter.OutGain = xmlEffect.OutGain;
        }

        protected override void ExtractParameters(
            MultiChannelChorusParameterCafe effectParameter, SoundConfig.XmlMultiChannelChorus xmlEffect)
        {
            // This lists the same fields as ApplyParameters. A field added in only one direction
            // will not survive a round trip.
            xmlEffect.DelayTime = effectParameter.DelayTime;
            xmlEffect.Depth = effectParameter.Depth;
            xmlEffect.Rate = effectParameter.Rate;
            xmlEffect.Feedback = effectParameter.Feedback;
            xmlEffect.OutGain = effectParameter.OutGain;
        }
    }
}
