using System.Collections.ObjectModel;
using MELRATRO.ProtocolSound;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// The effect slots of one device: aux buses A, B and C with three slots each, keyed by ID.
    /// </summary>
    public class EffectParameterCollectionCafe : KeyedCollection<EffectIDCafe, EffectParameterSetCafe>
    {
        /// <summary>
        /// Number of effect slots on each aux bus.
        /// </summary>
        public const uint EffectCountPerBus = 3;

        /// <summary>
        /// Creates the nine slots, each with no effect.
        /// </summary>
        public EffectParameterCollectionCafe()
        {
            foreach (ToolSoundAuxBusType busType in new[] { ToolSoundAuxBusType.A, ToolSoundAuxBusType.B, ToolSoundAuxBusType.C })
            {
                for (uint index = 0; index < EffectCountPerBus; index++)
                {
                    Add(new EffectParameterSetCafe(new EffectIDCafe(busType, index)));
                }
            }
        }

        protected override EffectIDCafe GetKeyForItem(EffectParameterSetCafe item)
        {
            return item.EffectID;
        }
    }
}
