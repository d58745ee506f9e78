namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The early reflection model of the multichannel reverb; the value is the combo box index.
    /// </summary>
    public enum ToolSoundEarlyMode
    {
        SmallRoom = 0,
        LargeRoom = 1,
        Hall = 2,
        Cavern = 3,
        None = 4,
    }
}
