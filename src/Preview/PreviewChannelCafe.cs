/*
 * Wraps a runtime channel, supplied by a subclass, to start, pause and stop a preview, and reports
 * its state. Every member reads Channel afresh and does nothing when it is null. Start frees a
 * channel that is still active before starting it again with WaveInfo and PlaybackLength. Dispose
 * uses the same Free step.
 */
using System;

namespace BraraTia.SoundMaker.Preview
{
    public abstract class PreviewChannelCafe : IDisposable
    {
        #region Instance

        #region Properties

        public abstract SoundRuntime.ChannelCafe Channel
        {
            get;
        }

        protected abstract SoundRuntime.WaveInfo WaveInfo
        {
            get;
        }

        public PreviewPlayerState State
        {
            // The checks run in order: null gives Disabled, and inactive gives Stopped. Only an
            // active channel is tested for pause, so a paused channel that is inactive reports
            // Stopped.
            get
            {
                if (Channel == null)
                {
                    return PreviewPlayerState.Disabled;
                }

                if (!Channel.IsActive())
                {
                    return PreviewPlayerState.Stopped;
                }

                if (Channel.IsPause())
                {
                    return PreviewPlayerState.Paused;
                }

                return PreviewPlayerState.Playing;
            }
        }

        /// <summary>
        /// This defaults to 0 for subclasses that don't override it, and the value goes straight to
        /// Channel.Start.
        /// </summary>
        protected virtual int PlaybackLength
        {
            get { return 0; }
        }

        #endregion

        #region Methods

        public void Start()
        {
            if (Channel == null)
            {
                return;
            }

            if (Channel.IsActive())
            {
                this.Free();
            }

            Channel.Start(WaveInfo, this.PlaybackLength);
        }

        public void Pause(Boolean pause)
        {
            if (Channel == null)
            {
                return;
            }

            Channel.Pause(pause);
        }

        public void Stop()
        {
            if (Channel == null)
            {
                return;
            }

            // Stop only calls NoteOff; unlike Free, it calls neither Channel.Stop nor FreeChannel.
            Channel.NoteOff();
        }
        #endregion

        #endregion

        public void Dispose()
        {
            Free();
        }

        private void Free()
        {
            // An inactive channel is not freed here, so a Dispose call after playback has already
            // ended calls nothing on it.
            if ((Channel == null) || !Channel.IsActive())
            {
                return;
            }

            Channel.Stop();

            Channel.FreeChannel();
        }
    }
}
