using System.Collections.Generic;

namespace BraraTia.SoundMaker.Framework.Configurations.Schemas
{
    /// <summary>
    /// Helpers for MIDI device lists.
    /// </summary>
    public static class XmlMidiDeviceEx
    {
        /// <summary>
        /// Makes a dictionary of the devices by name; null gives an empty one.
        /// </summary>
        public static IDictionary<string, XmlMidiDevice> CreateDictionary(XmlMidiDevice[] devices)
        {
            Dictionary<string, XmlMidiDevice> result = new Dictionary<string, XmlMidiDevice>();

            if (devices != null)
            {
                foreach (XmlMidiDevice device in devices)
                {
                    result[device.Name] = device;
                }
            }

            return result;
        }
    }
}
