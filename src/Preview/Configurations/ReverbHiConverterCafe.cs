/*
 * Copies the ReverbHi settings between the XML schema object and the preview parameter object.
 * Every field passes through unchanged except FusedMode, whose XML and protocol enums are distinct
 * types; a pair of private overloads converts it by matching the six modes by name. A mode outside
 * those six throws ApplicationException in either direction.
 */
using System;
using MELRATRO;
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    public class ReverbHiConverterCafe :
        EffectConverterCafe<SoundConfig.XmlReverbHi, ReverbHiParameterCafe>
    {
        /// <summary>
        /// Eleven fields are copied; PreDelayTimeMax is assigned before PreDelayTime, and
        /// ExtractParameters keeps the same order.
        /// </summary>
        protected override void ApplyParameters(
            SoundConfig.XmlReverbHi xmlEffect, ReverbHiParameterCafe effectParameter)
        {
            effectParameter.EarlyMode = xmlEffect.EarlyMode;
            effectParameter.PreDelayTimeMax = xmlEffect.PreDelayTimeMax;
            effectParameter.PreDelayTime = xmlEffect.PreDelayTime;
            // Overload resolution on the argument type picks the ConvertFusedMode that turns the
            // XML enum into the protocol enum.
            effectParameter.FusedMode = this.ConvertFusedMode(xmlEffect.FusedMode);
            effectParameter.FusedTime = xmlEffect.FusedTime;
            effectParameter.Coloration = xmlEffect.Coloration;
            effectParameter.Damping = xmlEffect.Damping;
            effectParameter.Crosstalk = xmlEffect.Crosstalk;
            effectParameter.EarlyGain = xmlEffect.EarlyGain;
            effectParameter.FusedGain = xmlEffect.FusedGain;
            effectParameter.OutGain = xmlEffect.OutGain;
        }

        /// <summary>
        /// Mirror of ApplyParameters; every field other than FusedMode is assigned directly in both
        /// directions, so each pair of properties must have matching types.
        /// </summary>
        protected override void ExtractParameters(
            ReverbHiParameterCafe effectParameter, SoundConfig.XmlReverbHi xmlEffect)
        {
            xmlEffect.EarlyMode = effectParameter.EarlyMode;
            xmlEffect.PreDelayTimeMax = effectParameter.PreDelayTimeMax;
            xmlEffect.PreDelayTime = effectParameter.PreDelayTime;
            // Here the argument is the protocol enum, so the overload that returns the XML enum
            // runs.
            xmlEffect.FusedMode = this.ConvertFusedMode(effectParameter.FusedMode);
            xmlEffect.FusedTime = effectParameter.FusedTime;
            xmlEffect.Coloration = effectParameter.Coloration;
            xmlEffect.Damping = effectParameter.Damping;
            xmlEffect.Crosstalk = effectParameter.Crosstalk;
            xmlEffect.EarlyGain = effectParameter.EarlyGain;
            xmlEffect.FusedGain = effectParameter.FusedGain;
            xmlEffect.OutGain = effectParameter.OutGain;
        }

        /// <summary>
        /// Maps each of the six XML fused modes to the protocol mode of the same name, for example
        /// Hall to Hall.
        /// </summary>
        private ProtocolSound.ToolSoundFusedMode ConvertFusedMode(SoundConfig.XmlReverbHiFusedMode fusedMode)
        {
            switch (fusedMode)
            {
                case SoundConfig.XmlReverbHiFusedMode.OldAxfx:
                    return ProtocolSound.ToolSoundFusedMode.OldAxfx;

                case SoundConfig.XmlReverbHiFusedMode.MetalTank:
                    return ProtocolSound.ToolSoundFusedMode.MetalTank;

                case SoundConfig.XmlReverbHiFusedMode.SmallRoom:
                    return ProtocolSound.ToolSoundFusedMode.SmallRoom;

                case SoundConfig.XmlReverbHiFusedMode.LargeRoom:
                    return ProtocolSound.ToolSoundFusedMode.LargeRoom;

                case SoundConfig.XmlReverbHiFusedMode.Hall:
                    return ProtocolSound.ToolSoundFusedMode.Hall;

                case SoundConfig.XmlReverbHiFusedMode.Cavernous:
                    return ProtocolSound.ToolSoundFusedMode.Cavernous;

                // Any value outside the six named modes ends here and aborts the whole copy; in
                // ApplyParameters, EarlyMode, PreDelayTimeMax and PreDelayTime have already been
                // assigned by then.
                default:
                    throw new ApplicationException("invalid effect bus type.");
            }
        }

        /// <summary>
        /// Inverse of the overload above, used by ExtractParameters; a round trip through both
        /// returns the original mode for all six.
        /// </summary>
        private SoundConfig.XmlReverbHiFusedMode ConvertFusedMode(ProtocolSound.ToolSoundFusedMode fusedMode)
        {
            switch (fusedMode)
            {
                case ProtocolSound.ToolSoundFusedMode.OldAxfx:
                    return SoundConfig.XmlReverbHiFusedMode.OldAxfx;

                case ProtocolSound.ToolSoundFusedMode.MetalTank:
                    return SoundConfig.XmlReverbHiFusedMode.MetalTank;

                case ProtocolSound.ToolSoundFusedMode.SmallRoom:
                    return SoundConfig.XmlReverbHiFusedMode.SmallRoom;

                case ProtocolSound.ToolSoundFusedMode.LargeRoom:
                    return SoundConfig.XmlReverbHiFusedMode.LargeRoom;

                case ProtocolSound.ToolSoundFusedMode.Hall:
                    return SoundConfig.XmlReverbHiFusedMode.Hall;

                case ProtocolSound.ToolSoundFusedMode.Cavernous:
                    return SoundConfig.XmlReverbHiFusedMode.Cavernous;

                // Same failure as above; in ExtractParameters the first three XML fields have
                // already been written when this throws.
                default:
                    throw new ApplicationException("invalid effect bus type.");
            }
        }
    }
}
