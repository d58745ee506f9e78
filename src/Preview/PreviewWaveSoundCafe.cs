using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundRuntime;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Preview of a wave sound: one channel playing its file.
    /// </summary>
    public class PreviewWaveSoundCafe : PreviewSoundCafe
    {
        private PreviewWaveChannelCafe _channel;

        /// <summary>
        /// Creates the preview of a wave sound rendered at the given rate.
        /// </summary>
        public PreviewWaveSoundCafe(WaveSound sound, OutputWaveFileRenderType samplingRate) : base(sound, samplingRate)
        {
        }

        /// <summary>
        /// Gets the state of the channel; Stopped before Prepare.
        /// </summary>
        public override PreviewPlayerState State
        {
            get { return _channel != null ? _channel.State : PreviewPlayerState.Stopped; }
        }

        /// <summary>
        /// Builds the channel from the sound's file and parameters.
        /// </summary>
        public override void Prepare()
        {
            Stop();
            Dispose();

            SoundSystemCafe.LockSoundThread();
            try
            {
                _channel = new PreviewWaveChannelCafe((WaveSound)Sound, RendererType);
            }
            finally
            {
                SoundSystemCafe.UnlockSoundThread();
            }
        }

        public override void Play()
        {
            if (_channel != null) { _channel.Start(); }
        }

        public override void Pause(bool pause)
        {
            if (_channel != null) { _channel.Pause(pause); }
        }

        public override void Stop()
        {
            if (_channel != null) { _channel.Stop(); }
        }

        /// <summary>
        /// Applies the sound's volume to the playing channel.
        /// </summary>
        public override void SetParameter(string parameterName)
        {
            if (_channel != null) { _channel.Channel.SetUserVolume(((WaveSound)Sound).Volume / 127f); }
        }

        public override void Dispose()
        {
            if (_channel != null)
            {
                _channel.Dispose();
                _channel = null;
            }
        }
    }
}
