namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The kind of a sequence sound's file.
    /// </summary>
    public enum SequenceSoundFileType
    {
        Text,
        Smf,
    }
}
