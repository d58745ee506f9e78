/*
 * Translates between the XML schema's effect location (bus type plus integer index) and the
 * preview's EffectIDCafe and aux bus enum, in both directions. Only buses A, B and C are mapped;
 * any other value throws ApplicationException.
 */
using System;
using System.Linq;
using MELRATRO;
using SoundConfig = BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Configurations.Schemas;

namespace BraraTia.SoundMaker.Preview.Configurations
{
    public static class EffectIDConverterCafe
    {
        /// <summary>
        /// Builds the ID from the converted bus type and the XML index cast to uint; an unmapped
        /// bus throws before the ID is created.
        /// </summary>
        public static EffectIDCafe Convert(SoundConfig.XmlEffect xmlEffect)
        {
            return new EffectIDCafe(
                ConvertEffectBusType(xmlEffect.BusType), (uint)xmlEffect.Index);
        }

        /// <summary>
        /// Maps AuxA, AuxB and AuxC to A, B and C; the overload below undoes this mapping exactly.
        /// </summary>
        public static ProtocolSound.ToolSoundAuxBusType ConvertEffectBusType(
            SoundConfig.XmlEffectBusType busType)
        {
            switch (busType)
            {
                case SoundConfig.XmlEffectBusType.AuxA:
                    return ProtocolSound.ToolSoundAuxBusType.A;

                case SoundConfig.XmlEffectBusType.AuxB:
                    return ProtocolSound.ToolSoundAuxBusType.B;

                case SoundConfig.XmlEffectBusType.AuxC:
                    return ProtocolSound.ToolSoundAuxBusType.C;

                default:
                    throw new ApplicationException("invalid effect bus type.");
            }
        }

        /// <summary>
        /// Inverse mapping; together the two overloads round-trip all three buses.
        /// </summary>
        public static SoundConfig.XmlEffectBusType ConvertEffectBusType(
            ProtocolSound.ToolSoundAuxBusType busType)
        {
            switch (busType)
            {
                case ProtocolSound.ToolSoundAuxBusType.A:
                    return SoundConfig.XmlEffectBusType.AuxA;

                case ProtocolSound.ToolSoundAuxBusType.B:
                    return SoundConfig.XmlEffectBusType.AuxB;

                case ProtocolSound.ToolSoundAuxBusType.C:
                    return SoundConfig.XmlEffectBusType.AuxC;

                default:
                    throw new ApplicationException("invalid effect bus type.");
            }
        }
    }
}
