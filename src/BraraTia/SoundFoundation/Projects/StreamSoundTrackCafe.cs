namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The Cafe stream sound track: the sends with aux bus C.
    /// </summary>
    public class StreamSoundTrackCafe : StreamSoundTrack
    {
        protected override Sends CreateSends()
        {
            return new SendsCafe(this);
        }
    }
}
