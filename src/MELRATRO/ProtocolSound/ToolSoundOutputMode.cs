namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The output mode the sound player mixes to, sent as a 32-bit value.
    /// </summary>
    public enum ToolSoundOutputMode
    {
        Monoral = 0,
        Stereo = 1,
        Surround = 2,
        Dpl2 = 3,
    }
}
