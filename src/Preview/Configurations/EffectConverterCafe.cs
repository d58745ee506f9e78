using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    /// <summary>
    /// Maps one effect type between its saved XML form and its live preview parameter.
    /// </summary>
    public abstract class EffectConverterCafe
    {
        /// <summary>
        /// Copies the XML values onto the parameter.
        /// </summary>
        public abstract void Apply(SoundConfig.XmlEffect xmlEffect, EffectParameterCafe effectParameter);

        /// <summary>
        /// Copies the parameter, with its slot, into the XML.
        /// </summary>
        public abstract void Extract(EffectParameterCafe effectParameter, SoundConfig.XmlEffect xmlEffect);
    }

    /// <summary>
    /// A converter typed by its XML and parameter classes.
    /// </summary>
    public abstract class EffectConverterCafe<TXmlEffect, TEffectParameter> : EffectConverterCafe
        where TXmlEffect : SoundConfig.XmlEffect
        where TEffectParameter : EffectParameterCafe
    {
        public override void Apply(SoundConfig.XmlEffect xmlEffect, EffectParameterCafe effectParameter)
        {
            ApplyParameters((TXmlEffect)xmlEffect, (TEffectParameter)effectParameter);
        }

        public override void Extract(EffectParameterCafe effectParameter, SoundConfig.XmlEffect xmlEffect)
        {
            xmlEffect.BusType = EffectIDConverterCafe.ConvertEffectBusType(effectParameter.EffectID.BusType);
            xmlEffect.Index = (int)effectParameter.EffectID.EffectIndex;
            ExtractParameters((TEffectParameter)effectParameter, (TXmlEffect)xmlEffect);
        }

        protected abstract void ApplyParameters(TXmlEffect xmlEffect, TEffectParameter effectParameter);

        protected abstract void ExtractParameters(TEffectParameter effectParameter, TXmlEffect xmlEffect);
    }
}
