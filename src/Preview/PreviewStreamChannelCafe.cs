/*
 * Builds a preview channel for one track of a stream sound. The constructor runs Initialize, which
 * resolves the base and track file paths and loads the base file to read its loop settings. It
 * then loads the track file with those settings and allocates a runtime ChannelCafe sized to the
 * track's channel count. It applies volume, pan, pitch and filter values to that channel and
 * finally builds the WaveInfo. The Channel and WaveInfo overrides return these results, and
 * ChangeFilePathForAAC supplies a substitute path for AAC sources.
 */
using System;

using System.IO;

using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.FileFormats;
using BraraTia.SoundRuntime;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.FileFormats;
using PanCurve = BraraTia.SoundFoundation.Projects.PanCurve;
using PanMode = BraraTia.SoundFoundation.Projects.PanMode;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// プレビューのストリームチャンネルクラスです。
    /// </summary>
	public class PreviewStreamChannelCafe : PreviewChannelCafe
	{
        /// <summary>
        /// ランタイムのチャンネルクラスを取得します。
        /// </summary>
        public override ChannelCafe Channel { get { return _channel; } }

        /// <summary>
        /// ストリームのサウンドトラッククラスを取得します。
        /// </summary>
        public StreamSoundTrack StreamSoundTrack { get { return streamSoundTrack; } }

        /// <summary>
        /// Waveファイル情報を取得します。
        /// </summary>
        protected override WaveInfo WaveInfo { get { return _waveInfo; } }

        #region フィールド
        /// <summary>
        /// Runtime channel that Initialize allocates and configures; it is assigned only after
        /// every earlier step there has succeeded.
        /// </summary>
        private ChannelCafe _channel;

        private WaveInfo _waveInfo;

        /// <summary>
        /// The track passed to the constructor, stored only after Initialize has returned without
        /// throwing.
        /// </summary>
        private StreamSoundTrack streamSoundTrack;
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="streamTrack">ストリームのサウンドトラック。</param>
        /// <param name="baseTrack">基準のサウンドトラック。</param>
        /// <param name="channelIndexStart">チャンネルの配置の開始インデックス。</param>
        /// <param name="volume">音量。</param>
        /// <param name="pitch">ピッチ。</param>
        /// <param name="panMode">パンモード。</param>
        /// <param name="panCurve">パンカーブ。</param>
        /// <param name="rendererType">レンダラーのタイプ。</param>
        public PreviewStreamChannelCafe(StreamSoundTrack streamTrack, StreamSoundTrack baseTrack, int channelIndexStart, float volume, float pitch, PanMode panMode, PanCurve panCurve, ChannelCafe.RendererType rendererType)
        {
            // Initialize throws on null tracks, missing files, failed loads or a failed channel
            // allocation, so the constructor throws too and no instance is returned.
            this.Initialize(streamTrack, baseTrack, channelIndexStart, volume, pitch, panMode, panCurve, rendererType);

            this.streamSoundTrack = streamTrack;
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="streamTrack">ストリームのサウンドトラック。</param>
        /// <param name="baseTrack">基準のサウンドトラック。</param>
        /// <param name="channelIndexStart">チャンネルの配置の開始インデックス。</param>
        /// <param name="volume">音量。</param>
        /// <param name="pitch">ピッチ。</param>
        /// <param name="panMode">パンモード。</param>
        /// <param name="panCurve">パンカーブ。</param>
        /// <param name="rendererType">レンダラーのタイプ。</param>
        private void Initialize(StreamSoundTrack streamTrack, StreamSoundTrack baseTrack, int channelIndexStart, float volume, float pitch, PanMode panMode, PanCurve panCurve, ChannelCafe.RendererType rendererType)
        {
            if (streamTrack == null)
            {
                throw new ArgumentNullException("streamTrack");
            }

            if (baseTrack == null)
            {
                throw new ArgumentNullException("baseTrack");
            }

            // Paths are copied into locals so the AAC substitution below can replace them, while
            // the tracks' own FilePath values stay available for error messages.
            string baseFilePath = baseTrack.FilePath;
            string trackFilePath = streamTrack.FilePath;

            // With AAC enabled, an AAC source is swapped for a sibling file with the same name and
            // a .wav, .aiff or .aif extension; if none exists, the exception names the original
            // path.
            if (AppConfiguration.EnabledAAC)
            {
                if (AACUtil.IsAACFile(baseFilePath))
                {
                    if ((baseFilePath = ChangeFilePathForAAC(baseFilePath)) == null)
                    {
                        throw new FileNotFoundException("file not found.", baseTrack.FilePath);
                    }
                }

                if (AACUtil.IsAACFile(trackFilePath))
                {
                    if ((trackFilePath = ChangeFilePathForAAC(trackFilePath)) == null)
                    {
                        throw new FileNotFoundException("file not found.", streamTrack.FilePath);
                    }
                }
            }

            // This check covers paths that were not substituted above, including every path when
            // AAC support is off.
            if (!File.Exists(baseFilePath))
            {
                throw new FileNotFoundException("file not found.", baseTrack.FilePath);
            }

            if (!File.Exists(trackFilePath))
            {
                throw new FileNotFoundException("file not found.", trackFilePath);
            }

            //Waveファイルを開く（一番最初のものではループ情報を取得するだけ）
            bool? loopFlag = null;
            int? loopStart = null;
            int? loopEnd = null;
            WaveFileManagerCafe.WaveFileInfo waveFileInfoBase = null;
            // The base file is loaded only when the track's parent is a StreamSound; for any other
            // parent, waveFileInfoBase stays null and the check below throws.
            StreamSound parentStreamSound = streamTrack.Parent as StreamSound;
            if (parentStreamSound != null)
            {
                waveFileInfoBase = WaveFileManagerCafe.Instance.LoadFile(baseFilePath);

                if (waveFileInfoBase == null)
                {
                    throw new Exception();
                }

                // Loop flag and frames come from the base file, with the frames cast to int, and
                // are passed to the track load below so the track shares the base's loop points.
                loopFlag = waveFileInfoBase.IsLoop;
                loopStart = (int)waveFileInfoBase.LoopStartFrame;
                loopEnd = (int)waveFileInfoBase.LoopEndFrame;
            }

            if (waveFileInfoBase == null)
            {
                throw new Exception();
            }

            WaveFileManagerCafe.WaveFileInfo waveFileInfo = null;
            // When the track is the base track itself, the base load is reused instead of loading
            // the same file a second time.
            if (streamTrack == baseTrack)
            {
                waveFileInfo = waveFileInfoBase;
            }
            else
            {
                waveFileInfo = WaveFileManagerCafe.Instance.LoadFile(trackFilePath, loopFlag, loopStart, loopEnd);
            }

            if (waveFileInfo == null)
            {
                throw new Exception();
            }

            //チャンネル
            ChannelCafe channel = new ChannelCafe();
            {
                if (!channel.AllocChannel(streamTrack.ChannelCount, 32, rendererType))
                {
                    throw new Exception();
                }

                // Both volumes are on a 0-127 scale and are multiplied; for example, volume 127
                // with a track volume of 64 gives 1 × 64/127 ≈ 0.50.
                channel.SetUserVolume(volume / 127f * (streamTrack.Volume / 127f));
                // Pan 64 maps to 0 and 127 maps to 1, while 0 maps to -64/63 ≈ -1.016.
                channel.SetUserPan((streamTrack.Pan - 64) / 63f);
                channel.SetPanMode(panMode.ToRuntimePanMode());
                channel.SetPanCurve(panCurve.ToRuntimePanCurve());
                channel.SetUserPitchRatio(pitch);
                // The biquad amount is scaled from 0-127 to 0-1, so 127 gives 1.
                channel.SetBiquadFilter(streamTrack.BiquadType.ToRuntimeBiquadFilterType(), streamTrack.Biquad / 127f);
                // LPF 64 maps to 0, 0 maps to -1, and 127 maps to 63/64 ≈ 0.98.
                channel.SetUserLpfFreq((streamTrack.LPF - 64) / 64f);
            }

            //トラック情報
            WaveInfo waveInfo = null;
            {
                // ToWaveInfo receives the track's start index and channel count, so the WaveInfo
                // describes this track's channels within the loaded file.
                waveInfo = waveFileInfo.ToWaveInfo(channelIndexStart, streamTrack.ChannelCount);
            }

            _channel = channel;
            _waveInfo = waveInfo;
        }

        /// <summary>
        /// AAC対応処理を行います。
        /// </summary>
        /// <param name="filePath">有効なパス。</param>
        /// <returns>AAC対応したパス。</returns>
        private string ChangeFilePathForAAC(string filePath)
        {
            // Candidates are tried in this order, so a .wav file is chosen over .aiff and .aif
            // files with the same name.
            string[] extensions = new string[]
            {
                ".wav",
                ".aiff",
                ".aif",
            };

            string name = filePath;
            foreach (var ext in extensions)
            {
                // Path.ChangeExtension keeps the directory and base name; for dir/song.x it tries
                // dir/song.wav, then dir/song.aiff, then dir/song.aif.
                name = Path.ChangeExtension(filePath, ext);
                if (File.Exists(name))
                {
                    return name;
                }
            }

            // Null means no candidate file exists, and Initialize turns that into a
            // FileNotFoundException.
            return null;
        }
    }
}
