/*
 * Static handlers for preview events. Play passes the sender on to the preview player as a
 * Component. The mute and solo handlers toggle flags on a stream track and keep the mute and solo
 * state of its sibling tracks consistent. Before the first solo in a stream, each track's mute
 * state is saved, and it is restored when the last solo is cleared. Each handler then pushes the
 * resulting mute state to the player channels.
 */
using System;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Preview;
using BraraTia.SoundFoundation.Presentation;
using BraraTia.SoundFoundation.Presentation.Forms;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;
using System.Windows.Forms;
using BraraTia.SoundMaker.Framework;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public static class PreviewPlayEventListener
    {
        public static void OnPreviewPlay(object sender, EventArgs e)
        {
            // A sender that is not a Component reaches Play as null.
            Component component = sender as Component;
            PreviewPlayerOperator.Play(component);
        }

        public static void OnPreviewMute(object sender, EventArgs e)
        {
            StreamSoundTrack track = sender as StreamSoundTrack;
            StreamSound sound = track.Parent as StreamSound;

            track.PreviewMute = !track.PreviewMute;

            // Muting a track always drops its solo. Unmuting it while any track in the stream is
            // soloed turns its solo on, so it stays audible next to the soloed tracks.
            if (track.PreviewMute)
            {
                track.PreviewSoloPlay = false;
            }
            else if (ContainsSoloPlay(sound))
            {
                track.PreviewSoloPlay = true;
            }
            // Only this track's channel is updated, because a mute change leaves the sibling
            // tracks as they were.
            PreviewPlayerOperator.MuteChannel(track, track.PreviewMute);
        }

        public static void OnPreviewSoloPlay(object sender, EventArgs e)
        {
            StreamSoundTrack track = sender as StreamSoundTrack;
            StreamSound sound = track.Parent as StreamSound;

            track.PreviewSoloPlay = !track.PreviewSoloPlay;

            if (track.PreviewSoloPlay)
            {
                // Saves each track's mute only when this is the first solo in the stream. For
                // example, with A muted and B and C unmuted, soloing B stores A=true, B=false and
                // C=false. Soloing C afterwards keeps that saved state.
                if (!ContainsSoloPlay(sound, track))
                {
                    foreach (StreamSoundTrack t in sound.Children)
                    {
                        t.PreviousPreviewMute = t.PreviewMute;
                    }
                }

                // The soloed track is made audible, and every track that is not soloed is muted.
                track.PreviewMute = false;

                foreach (StreamSoundTrack t in sound.Children)
                {
                    if (!object.ReferenceEquals(t, track) && !t.PreviewSoloPlay)
                    {
                        t.PreviewMute = true;
                    }
                }
            }
            else
            {
                // After a solo is cleared, non-solo tracks stay muted if another track is still
                // soloed. If no track is soloed, each one restores its saved mute; in the example
                // above, A goes back to muted and B and C to unmuted.
                bool soloPlay = ContainsSoloPlay(sound);

                foreach (StreamSoundTrack t in sound.Children)
                {
                    if (!t.PreviewSoloPlay)
                    {
                        if (soloPlay)
                        {
                            t.PreviewMute = true;
                        }
                        else
                        {
                            t.PreviewMute = t.PreviousPreviewMute;
                        }
                    }
                }
            }

            // Every channel is refreshed, since a solo change can alter the mute of any sibling.
            foreach (StreamSoundTrack t in sound.Children)
            {
                PreviewPlayerOperator.MuteChannel(t, t.PreviewMute);
            }
        }

        /// <summary>
        /// Skips one track, so the solo handler can tell whether another track was already soloed
        /// before this one.
        /// </summary>
        private static bool ContainsSoloPlay(StreamSound stream, StreamSoundTrack excludeTrack)
        {
            foreach (StreamSoundTrack t in stream.Children)
            {
                if (!object.ReferenceEquals(t, excludeTrack) && t.PreviewSoloPlay)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ContainsSoloPlay(StreamSound stream)
        {
            foreach (StreamSoundTrack t in stream.Children)
            {
                if (t.PreviewSoloPlay)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
