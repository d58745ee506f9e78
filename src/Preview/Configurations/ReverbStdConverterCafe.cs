/*
 * Performs the same two-way copy as the ReverbHi converter, for the ReverbStd XML and parameter
 * types. Ten fields pass through directly, and FusedMode goes through private overloads that pair
 * the XML's ReverbStd fused-mode enum with the protocol's shared fused-mode enum by name. Unlike
 * ReverbHi, there is no Crosstalk field. Unknown modes throw ApplicationException.
 */
using System;
using MELRATRO;
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    public class ReverbStdConverterCafe :
        EffectConverterCafe<SoundConfig.XmlReverbStd, ReverbStdParameterCafe>
    {
        /// <summary>
        /// Assigns in a fixed order, so if the FusedMode conversion throws, EarlyMode,
        /// PreDelayTimeMax and PreDelayTime have already been written to the parameter object.
        /// </summary>
        protected override void ApplyParameters(
            SoundConfig.XmlReverbStd xmlEffect, ReverbStdParameterCafe effectParameter)
        {
            effectParameter.EarlyMode = xmlEffect.EarlyMode;
            effectParameter.PreDelayTimeMax = xmlEffect.PreDelayTimeMax;
            effectParameter.PreDelayTime = xmlEffect.PreDelayTime;
            // The overload is chosen by argument type: XML enum in, protocol enum out.
            effectParameter.FusedMode = this.ConvertFusedMode(xmlEffect.FusedMode);
            effectParameter.FusedTime = xmlEffect.FusedTime;
            effectParameter.Coloration = xmlEffect.Coloration;
            effectParameter.Damping = xmlEffect.Damping;
            effectParameter.EarlyGain = xmlEffect.EarlyGain;
            effectParameter.FusedGain = xmlEffect.FusedGain;
            effectParameter.OutGain = xmlEffect.OutGain;
        }

        /// <summary>
        /// Reverse copy into an existing XML object, overwriting the nine plain fields and
        /// FusedMode.
        /// </summary>
        protected override void ExtractParameters(
            ReverbStdParameterCafe effectParameter, SoundConfig.XmlReverbStd xmlEffect)
        {
            xmlEffect.EarlyMode = effectParameter.EarlyMode;
            xmlEffect.PreDelayTimeMax = effectParameter.PreDelayTimeMax;
            xmlEffect.PreDelayTime = effectParameter.PreDelayTime;
            // Protocol enum in, XML enum out.
            xmlEffect.FusedMode = this.ConvertFusedMode(effectParameter.FusedMode);
            xmlEffect.FusedTime = effectParameter.FusedTime;
            xmlEffect.Coloration = effectParameter.Coloration;
            xmlEffect.Damping = effectParameter.Damping;
            xmlEffect.EarlyGain = effectParameter.EarlyGain;
            xmlEffect.FusedGain = effectParameter.FusedGain;
            xmlEffect.OutGain = effectParameter.OutGain;
        }

        /// <summary>
        /// Six cases, one per named mode, for example LargeRoom to LargeRoom; the protocol enum is
        /// the same type the ReverbHi converter uses.
        /// </summary>
        private ProtocolSound.ToolSoundFusedMode ConvertFusedMode(SoundConfig.XmlReverbStdFusedMode fusedMode)
        {
            switch (fusedMode)
            {
                case SoundConfig.XmlReverbStdFusedMode.OldAxfx:
                    return ProtocolSound.ToolSoundFusedMode.OldAxfx;

                case SoundConfig.XmlReverbStdFusedMode.MetalTank:
                    return ProtocolSound.ToolSoundFusedMode.MetalTank;

                case SoundConfig.XmlReverbStdFusedMode.SmallRoom:
                    return ProtocolSound.ToolSoundFusedMode.SmallRoom;

                case SoundConfig.XmlReverbStdFusedMode.LargeRoom:
                    return ProtocolSound.ToolSoundFusedMode.LargeRoom;

                case SoundConfig.XmlReverbStdFusedMode.Hall:
                    return ProtocolSound.ToolSoundFusedMode.Hall;

                case SoundConfig.XmlReverbStdFusedMode.Cavernous:
                    return ProtocolSound.ToolSoundFusedMode.Cavernous;

                // Any value outside the six names aborts the copy with ApplicationException.
                default:
                    throw new ApplicationException("invalid effect bus type.");
            }
        }

        /// <summary>
        /// Inverse of the overload above; applying both returns the starting value for each of the
        /// six modes.
        /// </summary>
        private SoundConfig.XmlReverbStdFusedMode ConvertFusedMode(ProtocolSound.ToolSoundFusedMode fusedMode)
        {
            switch (fusedMode)
            {
                case ProtocolSound.ToolSoundFusedMode.OldAxfx:
                    return SoundConfig.XmlReverbStdFusedMode.OldAxfx;

                case ProtocolSound.ToolSoundFusedMode.MetalTank:
                    return SoundConfig.XmlReverbStdFusedMode.MetalTank;

                case ProtocolSound.ToolSoundFusedMode.SmallRoom:
                    return SoundConfig.XmlReverbStdFusedMode.SmallRoom;

                case ProtocolSound.ToolSoundFusedMode.LargeRoom:
                    return SoundConfig.XmlReverbStdFusedMode.LargeRoom;

                case ProtocolSound.ToolSoundFusedMode.Hall:
                    return SoundConfig.XmlReverbStdFusedMode.Hall;

                case ProtocolSound.ToolSoundFusedMode.Cavernous:
                    return SoundConfig.XmlReverbStdFusedMode.Cavernous;

                // Values outside the six modes have no XML counterpart here, so they throw.
                default:
                    throw new ApplicationException("invalid effect bus type.");
            }
        }
    }
}
