namespace BraraTia.SoundFoundation.Core.Midi
{
    /// <summary>
    /// A MIDI input device of the system.
    /// </summary>
    public class MidiInputDevice
    {
        public MidiInputDevice(int id, string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// The ID by which the sound runtime opens the device.
        /// </summary>
        public int ID { get; }

        public string Name { get; }
    }
}
