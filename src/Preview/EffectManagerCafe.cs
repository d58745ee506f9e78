using System;
using System.Collections.Generic;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Holds the effect parameter sets of every output device and relays their changes.
    /// </summary>
    public class EffectManagerCafe
    {
        private Dictionary<DeviceType, EffectParameterCollectionCafe> _parameterSets =
            new Dictionary<DeviceType, EffectParameterCollectionCafe>();

        /// <summary>
        /// Creates the parameter sets of each device.
        /// </summary>
        public EffectManagerCafe()
        {
            foreach (DeviceType device in Enum.GetValues(typeof(DeviceType)))
            {
                EffectParameterCollectionCafe sets = new EffectParameterCollectionCafe();
                foreach (EffectParameterSetCafe set in sets)
                {
                    set.EffectParameterChanged += OnEffectParameterChanged;
                }
                _parameterSets.Add(device, sets);
            }
        }

        /// <summary>
        /// Occurs when a parameter of any device changes; the sender is the changed parameter.
        /// </summary>
        public event EventHandler EffectParameterChanged;

        /// <summary>
        /// Gets the parameter sets of a device.
        /// </summary>
        public EffectParameterCollectionCafe ParameterSets(DeviceType device)
        {
            return _parameterSets[device];
        }

        /// <summary>
        /// Gets the device number sent to the player.
        /// </summary>
        public uint DeviceTypeToUint(DeviceType device)
        {
            return (uint)device;
        }

        private void OnEffectParameterChanged(object sender, EventArgs e)
        {
            if (EffectParameterChanged != null)
            {
                EffectParameterChanged(sender, e);
            }
        }
    }
}
