/*
 * Copies the five delay settings between the XML schema object and the preview parameter object,
 * one override for each direction of the generic converter base, all by direct assignment.
 */
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    public class DelayConverterCafe :
        EffectConverterCafe<SoundConfig.XmlDelay, DelayParameterCafe>
    {
        protected override void ApplyParameters(
            SoundConfig.XmlDelay xmlEffect, DelayParameterCafe effectParameter)
        {
            // MaxDelayTime is assigned before DelayTime, the same order ExtractParameters uses; no
            // value is clamped here.
            effectParameter.MaxDelayTime = xmlEffect.MaxDelayTime;
            effectParameter.DelayTime = xmlEffect.DelayTime;
            effectParameter.Feedback = xmlEffect.Feedback;
            effectParameter.OutGain = xmlEffect.OutGain;
            effectParameter.LPF = xmlEffect.LPF;
        }

        protected override void ExtractParameters(
            DelayParameterCafe effectParameter, SoundConfig.XmlDelay xmlEffect)
        {
            // Field-for-field reverse of ApplyParameters, overwriting all five of the XML object's
            // values.
            xmlEffect.MaxDelayTime = effectParameter.MaxDelayTime;
            xmlEffect.DelayTime = effectParameter.DelayTime;
            xmlEffect.Feedback = effectParameter.Feedback;
            xmlEffect.OutGain = effectParameter.OutGain;
            xmlEffect.LPF = effectParameter.LPF;
        }
    }
}
