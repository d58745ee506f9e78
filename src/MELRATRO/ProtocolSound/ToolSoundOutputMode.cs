namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The output mode the sound player mixes to, sent as a 32-bit value; the values match OutputMode.
    /// </summary>
    public enum ToolSoundOutputMode
    {
        Monoral = 1,
        Stereo = 2,
        Surround = 3,
        Dpl2 = 4,
    }
}
