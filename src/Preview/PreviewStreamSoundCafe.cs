/*
 * Plays a stream sound for preview by fanning its controls out to one PreviewStreamChannelCafe per
 * enabled track flagged for preview play. Prepare rebuilds the channel list while the sound thread
 * is locked. Play, Pause, Stop and Dispose each apply to every channel. State is taken from the
 * first channel alone. Channel volume is the product of the sound's and the track's volume, each
 * scaled by 127, or 0 when a track is muted. OutputWaveFile adds a temporary play parameter around
 * the base output and removes it afterwards.
 */
using System.Linq;

namespace BraraTia.SoundMaker.Preview {
    /// <summary>
    /// ストリームサウンドプレビュークラスです。
    /// </summary>
    public class PreviewStreamSoundCafe : PreviewSoundCafe {
        /// <summary>
        /// StreamPlayer のインデックスです。
        /// </summary>
        private PreviewChannelCollectionCafe _channels = new PreviewChannelCollectionCafe();

        /// <summary>
        /// StreamSound Track です。
        /// </summary>
        private BraraTia.SoundFoundation.Projects.StreamSoundTrack _track;

        /// <summary>
        /// PreviewStreamSoundCafe のインスタンスを初期化します。
        /// </summary>
        /// <param name="sound">StreamSound 。</param>
        public PreviewStreamSoundCafe(BraraTia.SoundFoundation.Projects.StreamSound sound, OutputWaveFileRenderType samplingRate) : base(sound, samplingRate) {
        }

        #region プロパティ

        //=============================================================================
        /**
         * SoundPlayerの状態切り替え
         */
        public override PreviewPlayerState State {
            get {
                // An empty list, before Prepare or when no track is flagged, reads as Stopped.
                if (_channels.Count <= 0)
                    return PreviewPlayerState.Stopped;

                // Only the first channel is consulted; the others are assumed to follow it.
                return _channels[0].State;
            }
        }

        /// <summary>
        /// StreamSound を取得します。
        /// </summary>
        protected BraraTia.SoundFoundation.Projects.StreamSound Sound {
            get {
                return base.Sound as BraraTia.SoundFoundation.Projects.StreamSound;
            }
        }

        //=============================================================================

        #endregion

        #region メソッド

        //----------------------
        /**
         * OutputWaveFile
         */
        public override void OutputWaveFile(string filePath, int maxDuration, bool monaural) {
            // The finally block removes the added parameter even when output throws.
            try {
                // サウンド出力時にのみ加えるパラメータ(OutputWaveFile前に外してはいけない)
                PreviewStreamSound.AddPlayParameter(this.Sound);
            
                /* 音声ファイルに波形を出力する。 */
                base.OutputWaveFile(filePath, maxDuration, monaural);
            }
            finally {
                // サウンド出力用に加えたパラメータを消す
                PreviewStreamSound.RemovePlayParameter(this.Sound);
            }
        }

        //----------------------
        /**
         * 音声ファイルの解放準備　
         */
        public override void Prepare() {
            /* 音声開始 */
            Stop();

            // The old channels are stopped and disposed before new ones are built.
            Dispose();
            // Clearing after Dispose drops the disposed channels, so Play, Stop and Dispose never
            // reach them again.
            _channels.Clear();

            // The lock covers all channel construction, and the finally block below releases it
            // even if a constructor throws.
            BraraTia.SoundRuntime.SoundSystemCafe.LockSoundThread();
            try {
                // baseTrack is the first enabled child. It is null if that child is not a
                // StreamSoundTrack.
                BraraTia.SoundFoundation.Projects.StreamSoundTrack baseTrack = this.Sound.Children.FirstOrDefault(item => item.IsEnabled) as BraraTia.SoundFoundation.Projects.StreamSoundTrack;

                if (_track != null) {
                    _channels.Add(new PreviewStreamChannelCafe(
                            _track, baseTrack, 0, Sound.Volume, Sound.Pitch, Sound.PanMode, Sound.PanCurve, RendererType));

                } else {
                    /* 通常プレビュー */
                    bool convertedAac = (null != baseTrack && BraraTia.SoundMaker.Framework.AppConfiguration.EnabledAAC && BraraTia.SoundMaker.Framework.FileFormats.AACUtil.IsAACFile(baseTrack.FilePath));
                    // channelIndex moves forward only when the base track is an AAC file and AAC
                    // is enabled. For example, flagged tracks with 2 and 1 channels get indexes 0
                    // and 2; without AAC, every track gets 0.
                    int channelIndex = 0;
                    foreach (var track in this.Sound.Children
                        .Where(item => item.IsEnabled)
                        .Cast<BraraTia.SoundFoundation.Projects.StreamSoundTrack>()) {
                        // Enabled tracks without the temporary play flag get no channel.
                        if (track.Parameters.ContainsKey("PreviewPlayTrack@Temporary")) {
                            PreviewStreamChannelCafe chPlayer = new PreviewStreamChannelCafe(
                                track, baseTrack, channelIndex, Sound.Volume, Sound.Pitch, Sound.PanMode, Sound.PanCurve, RendererType);
                            _channels.Add(chPlayer);

                            if (convertedAac) {
                                channelIndex += track.ChannelCount;
                            }

                            // A track flagged as muted starts with a user volume of 0.
                            if (track.Parameters.ContainsKey("PreviewMuteTrack@Temporary")) {
                                // ミュート状態にする
                                chPlayer.Channel.SetUserVolume(0);
                            }
                        }
                    }
                }
            }
            finally {
                // The sound thread is unlocked on every path out of the method.
                BraraTia.SoundRuntime.SoundSystemCafe.UnlockSoundThread();
            }
        }

        //--------------------
        /**
         * 音声を再生する。
         */
        public override void Play() {
            foreach (PreviewChannelCafe chPlayer in _channels) {
                chPlayer.Start();
            }
        }

        //--------------------
        /**
         * 音声を一時停止または解除する。
         */
        public override void Pause(bool pause) {
            foreach (PreviewChannelCafe chPlayer in _channels) {
                chPlayer.Pause(pause);
            }
        }

        //----------------------
        /**
         * ミュート遷移
         */
        public override void MuteChannel(BraraTia.SoundFoundation.Projects.Component component, bool value) {
            // ミュート切り替え
            if (component is BraraTia.SoundFoundation.Projects.StreamSoundTrack) {
                BraraTia.SoundFoundation.Projects.StreamSoundTrack streamSoundTrack = component as BraraTia.SoundFoundation.Projects.StreamSoundTrack;
                // Every channel whose track is the given one is updated; if none match, nothing
                // changes.
                foreach (PreviewStreamChannelCafe channel in _channels) {
                    if (channel.StreamSoundTrack == streamSoundTrack) {
                        if (value) {
                            channel.Channel.SetUserVolume(0.0f);
                        } else {
                            BraraTia.SoundFoundation.Projects.StreamSound parent = streamSoundTrack.Parent as BraraTia.SoundFoundation.Projects.StreamSound;
                            // For example, a parent volume of 127 and a track volume of 64 give
                            // 1.0 × 0.504 ≈ 0.504.
                            channel.Channel.SetUserVolume((parent.Volume / 127.0f) * (streamSoundTrack.Volume / 127.0f));
                        }
                    }
                }
            }
        }

        //--------------------
        /**
         * 音声を停止する。
         */
        public override void Stop() {
            foreach (PreviewChannelCafe chPlayer in _channels) {
                chPlayer.Stop();
            }
        }

        public override void SetParameter(string parameterName) {
            foreach (PreviewStreamChannelCafe channel in _channels) {
                // parameterName is ignored; every channel gets the sound volume times its own
                // track's volume, both scaled by 127.
                channel.Channel.SetUserVolume((Sound.Volume / 127.0f) * (channel.StreamSoundTrack.Volume / 127.0f));
            }
        }

        //----------------------
        /**
         * 使用している資源の開放
         */
        public override void Dispose() {
            // The channel list is not cleared here; Prepare does that after calling Dispose.
            foreach (PreviewChannelCafe chPlayer in _channels) {
                chPlayer.Dispose();
            }
        }

        //=============================================================================
        #endregion
    }
}
