/*
 * Presents the runtime's MIDI input device names as MidiInputDevice objects in a list searchable
 * by name, where each device's id is its position in the runtime's name list. Each read of
 * InputDevices builds a fresh snapshot, so a list taken earlier does not see later device changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BraraTia.SoundRuntime;
using BraraTia.ToolDevelopmentKit.Collections;

namespace BraraTia.SoundFoundation.Core.Midi
{
    /// <summary>
    /// The system's MIDI devices, as the sound runtime lists them.
    /// </summary>
    public static class MidiDeviceManager
    {
        /// <summary>
        /// The MIDI input devices, keyed by name.
        /// </summary>
        public static IKeyedList<string, MidiInputDevice> InputDevices
        {
            get
            {
                // Select's index overload supplies the position, so the third name listed gets id
                // 2.
                return new DeviceList(RuntimeDeviceList.MidiInDeviceNames.Select((name, id) => new MidiInputDevice(id, name)).ToList());
            }
        }

        private class DeviceList : IKeyedList<string, MidiInputDevice>
        {
            private readonly List<MidiInputDevice> devices;

            public DeviceList(List<MidiInputDevice> devices)
            {
                this.devices = devices;
            }

            public bool ContainsKey(string key)
            {
                return devices.Any(device => device.Name == key);
            }

            public MidiInputDevice GetValue(string key)
            {
                // First throws when no device has the name, so callers check ContainsKey before
                // calling this; with duplicate names the earliest device wins.
                return devices.First(device => device.Name == key);
            }

            public IEnumerator<MidiInputDevice> GetEnumerator()
            {
                return devices.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
