namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The encoding of a wave in the binaries.
    /// </summary>
    public enum WaveEncoding
    {
        Adpcm,
        Pcm16,
        Pcm8,
        AAC,
    }
}
