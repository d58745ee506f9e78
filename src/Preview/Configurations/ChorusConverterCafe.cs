/*
 * Copies the five chorus settings between the XML schema object and the preview parameter object,
 * one method for each direction, as overrides of the generic converter base.
 */
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    public class ChorusConverterCafe :
        EffectConverterCafe<SoundConfig.XmlChorus, ChorusParameterCafe>
    {
        /// <summary>
        /// Copies the XML values onto the parameter object by plain assignment, with no range
        /// checks, so values pass through exactly as read.
        /// </summary>
        protected override void ApplyParameters(
            SoundConfig.XmlChorus xmlEffect, ChorusParameterCafe effectParameter)
        {
            effectParameter.DelayTime = xmlEffect.DelayTime;
            effectParameter.Depth = xmlEffect.Depth;
            effectParameter.Rate = xmlEffect.Rate;
            effectParameter.Feedback = xmlEffect.Feedback;
            effectParameter.OutGain = xmlEffect.OutGain;
        }

        /// <summary>
        /// Writes the parameter values back into the XML object, field for field the reverse of
        /// ApplyParameters.
        /// </summary>
        protected override void ExtractParameters(
            ChorusParameterCafe effectParameter, SoundConfig.XmlChorus xmlEffect)
        {
            xmlEffect.DelayTime = effectParameter.DelayTime;
            xmlEffect.Depth = effectParameter.Depth;
            xmlEffect.Rate = effectParameter.Rate;
            xmlEffect.Feedback = effectParameter.Feedback;
            xmlEffect.OutGain = effectParameter.OutGain;
        }
    }
}
