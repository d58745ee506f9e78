using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.FileFormats;

namespace BraraTia.SoundMaker.Framework.Projects
{
    /// <summary>
    /// Queries on stream sounds.
    /// </summary>
    public static class StreamSoundEx
    {
        /// <summary>
        /// Whether the stream plays one AAC file that holds all its channels: its first track is
        /// an AAC file.
        /// </summary>
        public static bool IsMultiChannelAAC(StreamSound sound)
        {
            StreamSoundTrack track = sound.Children.Count > 0 ? sound.Children[0] as StreamSoundTrack : null;
            return track != null && AACUtil.IsAACFile(track.FilePath);
        }
    }
}
