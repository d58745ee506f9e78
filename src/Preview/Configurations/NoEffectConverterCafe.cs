/*
 * Registers the no-effect pairing of XML class and parameter class with the converter base, while
 * copying no values in either direction.
 */
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    public class NoEffectConverterCafe :
        EffectConverterCafe<SoundConfig.XmlNoEffect, NoEffectParameterCafe>
    {
        protected override void ApplyParameters(SoundConfig.XmlNoEffect xmlEffect, NoEffectParameterCafe effectParameter)
        {
            // 処理なし
        }

        protected override void ExtractParameters(NoEffectParameterCafe effectParameter, SoundConfig.XmlNoEffect xmlEffect)
        {
            // 処理なし
        }
    }
}
