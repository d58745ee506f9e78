using System;
using System.Collections.Generic;
using System.Linq;
using BraraTia.SoundRuntime;

namespace BraraTia.SoundFoundation.Core.Wave
{
    /// <summary>
    /// The system's audio output devices, as the sound runtime lists them.
    /// </summary>
    public static class WaveDeviceManager
    {
        /// <summary>
        /// The audio output devices; a device's ID is its index.
        /// </summary>
        public static IEnumerable<WaveOutDevice> WaveOutDevices
        {
            get { return RuntimeDeviceList.WaveOutDeviceNames.Select(name => new WaveOutDevice(name)); }
        }

        /// <summary>
        /// The ID of the device with the name; uint.MaxValue for an unknown name.
        /// </summary>
        public static uint GetDeviceID(string name)
        {
            int index = Array.IndexOf(RuntimeDeviceList.WaveOutDeviceNames, name);
            return index < 0 ? uint.MaxValue : (uint)index;
        }
    }
}
