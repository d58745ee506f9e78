// Stand-in for the host's audio devices: a short fixed list of wave outputs and MIDI inputs.
namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// The devices the runtime can open; a device ID is the index in its list.
    /// </summary>
    public static class RuntimeDeviceList
    {
        /// <summary>
        /// Names of the audio output devices.
        /// </summary>
        public static readonly string[] WaveOutDeviceNames = { "Stand-in Wave Out" };

        /// <summary>
        /// Names of the MIDI input devices.
        /// </summary>
        public static readonly string[] MidiInDeviceNames = { "Stand-in MIDI In 1", "Stand-in MIDI In 2" };
    }
}
