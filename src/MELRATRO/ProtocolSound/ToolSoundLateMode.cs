namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The late reverberation model of the multichannel reverb; the value is the combo box index.
    /// </summary>
    public enum ToolSoundLateMode
    {
        Room = 0,
        Hall = 1,
        MetalCorridor = 2,
        Cavern = 3,
        Maximun = 4,
    }
}
