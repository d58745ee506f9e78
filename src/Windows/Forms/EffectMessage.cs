/*
 * Maps each sound effect type to its localized display label from the message resources, so the UI
 * shows a readable effect name instead of the raw enum value.
 */
using System.Windows.Forms;
using BraraTia.SoundMaker.Resources;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class EffectMessage
    {
        /// <summary>
        /// Each known type returns its own resource string, and any type the switch does not list
        /// falls through to an empty string.
        /// </summary>
        public static string FromEffectType(ToolSoundEffectType effectType)
        {
            switch (effectType)
            {
                case ToolSoundEffectType.NoEffect:
                    return MessageResource.Label_EffectType_NoEffect;
                case ToolSoundEffectType.ReverbHi:
                    return MessageResource.Label_EffectType_ReverbHi;
                case ToolSoundEffectType.ReverbStd:
                    return MessageResource.Label_EffectType_ReverbStd;
                case ToolSoundEffectType.Chorus:
                    return MessageResource.Label_EffectType_Chorus;
                case ToolSoundEffectType.Delay:
                    return MessageResource.Label_EffectType_Delay;
                // The three multi-channel types use the shorter label variants.
                case ToolSoundEffectType.MultiChannelReverb:
                    return MessageResource.Label_EffectType_MultiChannelReverb_Short;
                case ToolSoundEffectType.MultiChannelChorus:
                    return MessageResource.Label_EffectType_MultiChannelChorus_Short;
                case ToolSoundEffectType.MultiChannelDelay:
                    return MessageResource.Label_EffectType_MultiChannelDelay_Short;
            }

            // An unrecognized value gives an empty label rather than an exception, so callers must
            // handle an empty string.
            return "";
        }
    }
}
