namespace BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate
{
    /// <summary>
    /// The kinds of tokens of a text sequence.
    /// </summary>
    public enum SequenceSoundTextToken
    {
        Symbol,
        Number,
        String,
        EndOfFile,
    }
}
