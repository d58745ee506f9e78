using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Marks the tracks of a stream sound that a preview plays (and starts muted) with temporary
    /// parameters, which PreviewStreamSoundCafe reads when it prepares the sound.
    /// </summary>
    public static class PreviewStreamSound
    {
        private const string PlayTrackKey = "PreviewPlayTrack@Temporary";
        private const string MuteTrackKey = "PreviewMuteTrack@Temporary";

        /// <summary>
        /// Marks every enabled track to be played.
        /// </summary>
        public static void AddPlayParameter(StreamSound sound)
        {
            if (sound == null) { return; }
            foreach (StreamSoundTrack track in sound.Children)
            {
                if (track.IsEnabled) { Mark(track, PlayTrackKey); }
            }
        }

        /// <summary>
        /// Removes the play marks.
        /// </summary>
        public static void RemovePlayParameter(StreamSound sound)
        {
            Unmark(sound, PlayTrackKey);
        }

        /// <summary>
        /// Marks the tracks to play as the preview mute and solo settings say: with a solo track,
        /// only solo tracks play; a muted track starts silent.
        /// </summary>
        public static void AddPlayMuteParameter(StreamSound sound)
        {
            if (sound == null) { return; }
            bool solo = false;
            foreach (StreamSoundTrack track in sound.Children)
            {
                solo |= track.IsEnabled && track.PreviewSoloPlay;
            }
            foreach (StreamSoundTrack track in sound.Children)
            {
                if (!track.IsEnabled) { continue; }
                Mark(track, PlayTrackKey);
                if (track.PreviewMute || (solo && !track.PreviewSoloPlay)) { Mark(track, MuteTrackKey); }
            }
        }

        /// <summary>
        /// Removes the play and mute marks.
        /// </summary>
        public static void RemovePlayMuteParameter(StreamSound sound)
        {
            Unmark(sound, PlayTrackKey);
            Unmark(sound, MuteTrackKey);
        }

        private static void Mark(StreamSoundTrack track, string key)
        {
            if (!track.Parameters.ContainsKey(key))
            {
                track.Parameters.AddValue(key, new ParameterValue<bool>(true));
            }
        }

        private static void Unmark(StreamSound sound, string key)
        {
            if (sound == null) { return; }
            foreach (StreamSoundTrack track in sound.Children)
            {
                if (track.Parameters.ContainsKey(key)) { track.Parameters.RemoveValue(key); }
            }
        }
    }
}
