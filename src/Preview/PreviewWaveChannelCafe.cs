/*
 * Builds a preview channel for a single wave sound. Initialize checks that the file exists and
 * loads it through WaveFileManagerCafe. It allocates a ChannelCafe with the file's channel count
 * and the sound's channel priority, then applies the sound's volume, pitch, pan, release, send and
 * filter settings. Last, it creates a WaveInfo covering every channel of the file, which the
 * WaveInfo override exposes alongside Channel.
 */
using System;
using System.IO;

using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.FileFormats;
using BraraTia.SoundRuntime;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// プレビューのウェーブチャンネルクラスです。
    /// </summary>
    public class PreviewWaveChannelCafe : PreviewChannelCafe
    {
        /// <summary>
        /// ランタイムのチャンネルクラスを取得します。
        /// </summary>
        public override ChannelCafe Channel { get { return this._channel; } }

        /// <summary>
        /// Waveファイル情報を取得します。
        /// </summary>
        protected override WaveInfo WaveInfo { get { return this._waveInfo; } }

        #region フィールド
        private ChannelCafe _channel;

        private WaveInfo _waveInfo;
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="sound">ウェーブサウンド。</param>
        /// <param name="rendererType">レンダラーのタイプ。</param>
        public PreviewWaveChannelCafe(WaveSound sound, ChannelCafe.RendererType rendererType)
        {
            // Any exception from Initialize propagates, so an instance never exists without an
            // allocated channel.
            this.Initialize(sound, rendererType);
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="sound">ウェーブサウンド。</param>
        /// <param name="rendererType">レンダラーのタイプ。</param>
        private void Initialize(WaveSound sound, ChannelCafe.RendererType rendererType)
        {
            if (sound == null)
            {
                throw new ArgumentNullException("sound");
            }

            if (!File.Exists(sound.FilePath))
            {
                throw new FileNotFoundException("file not found.", sound.FilePath);
            }

            //Waveファイルを開く
            WaveFileManagerCafe.WaveFileInfo waveFileInfo = WaveFileManagerCafe.Instance.LoadFile(sound.FilePath);

            if (waveFileInfo == null)
            {
                throw new Exception();
            }

            //チャンネル
            ChannelCafe channel = new ChannelCafe();
            {
                // The channel count comes from the loaded file rather than from the sound.
                if (!channel.AllocChannel(waveFileInfo.WaveFile.ChannelCount, sound.ChannelPriority, rendererType))
                {
                    throw new Exception();
                }

                // Volume 127 maps to 1, and pan uses (Pan - 64) / 63, so 64 gives 0 and 127 gives
                // 1.
                channel.SetUserVolume(sound.Volume / 127f);
                channel.SetUserPitchRatio(sound.Pitch);
                channel.SetUserPan((sound.Pan - 64) / 63f);
                channel.SetRelease(sound.ReleaseEnvelope);

                // MainSend 127 maps to 0 and 0 maps to -1, so the value passed is never above 0
                // for inputs up to 127.
                channel.SetMainSend(sound.Sends.MainSend / 127f - 1f);

                channel.SetPanMode(sound.PanMode.ToRuntimePanMode());
                channel.SetPanCurve(sound.PanCurve.ToRuntimePanCurve());

                channel.SetBiquadFilter(sound.BiquadType.ToRuntimeBiquadFilterType(), sound.Biquad / 127f);
                channel.SetUserLpfFreq((sound.LPF - 64) / 64f);
            }

            //トラック情報
            WaveInfo waveInfo = null;
            {
                // Start index 0 with the file's full channel count makes the WaveInfo cover every
                // channel of the file.
                waveInfo = waveFileInfo.ToWaveInfo(0, waveFileInfo.WaveFile.ChannelCount);
            }

            _channel = channel;
            _waveInfo = waveInfo;
        }
    }
}
