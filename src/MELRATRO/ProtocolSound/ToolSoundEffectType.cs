namespace MELRATRO.ProtocolSound
{
    /// <summary>
    /// The kind of effect in an aux bus slot. The value is stored in presets as an integer.
    /// </summary>
    public enum ToolSoundEffectType
    {
        NoEffect = 0,
        None = NoEffect,
        ReverbHi = 1,
        ReverbStd = 2,
        Chorus = 3,
        Delay = 4,
        MultiChannelReverb = 5,
        MultiChannelChorus = 6,
        MultiChannelDelay = 7,
    }
}
