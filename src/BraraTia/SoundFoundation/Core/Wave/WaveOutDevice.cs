namespace BraraTia.SoundFoundation.Core.Wave
{
    /// <summary>
    /// An audio output device of the system.
    /// </summary>
    public class WaveOutDevice
    {
        public WaveOutDevice(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
