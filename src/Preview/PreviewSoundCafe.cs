/*
 * Abstract base for a previewed sound: subclasses supply Prepare, Play, Pause, Stop and Dispose,
 * and the base holds the Sound and the renderer type. OutputWaveFile drives those methods offline
 * to render the sound into a 16-bit PCM WAV file. It stops playback and all voices, pauses the
 * sound thread, and then steps the runtime one frame at a time, synthesizing each frame into a
 * buffer and writing it out until the sound reports Stopped with no active voice. A time limit
 * forces that stop, and the finally block resumes the sound thread even when writing fails.
 */
using System;

using System.IO;
using System.Windows.Forms;

using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundRuntime;
using static BraraTia.SoundRuntime.ChannelCafe;



namespace BraraTia.SoundMaker.Preview
{
    using Cafe = BraraTia.SoundRuntime.SoundSystemCafe;

    /// <summary>
    /// ツール側の再生担当ベースクラス
    /// </summary>
    public abstract class PreviewSoundCafe : IDisposable
    {
        /// <summary>
        /// 再生するサウンドデータ
        /// </summary>
        private Sound _sound;

        /// <summary>
        /// Only the constructor that takes a sampling rate sets this; the one-argument constructor
        /// leaves it at its default value.
        /// </summary>
        private readonly RendererType rendererType;

        /// <summary>
        /// PreviewSoundのDisposeメソッド
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// 再生するための準備をする
        /// </summary>
        public abstract void Prepare();

        /// <summary>
        /// (停止している)PreviewSound内容の再生を行う
        /// </summary>
        public abstract void Play();

        /// <summary>
        /// PreviewSound内容の再生を一時停止する
        /// </summary>
        public abstract void Pause(bool pause);

        /// <summary>
        /// 再生中のPreviewSound内容の停止を行う
        /// </summary>
        public abstract void Stop();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sound">再生する音構造体オブジェクト</param>
        public PreviewSoundCafe(Sound sound)
        {
            if (sound == null) throw new ArgumentNullException("sound");
            _sound = sound;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sound">再生する音構造体オブジェクト</param>
        public PreviewSoundCafe(Sound sound, OutputWaveFileRenderType samplingRate)
        {
            if (sound == null) throw new ArgumentNullException("sound");
            _sound = sound;

            // k48KHz selects stereo 48 kHz, and every other value falls back to mono 32 kHz.
            switch(samplingRate)
            {
                case OutputWaveFileRenderType.k48KHz:
                    rendererType = RendererType.Stereo48KHz;
                    break;

                default:
                    rendererType = RendererType.Mono32KHz;
                    break;
            }
        }

        /// <summary>
        /// 停止状態の取得
        /// </summary>
        public virtual PreviewPlayerState State
        {
            get
            {
                // OutputWaveFile keeps looping until State reports Stopped, so when that loop ends
                // depends on a subclass overriding this property.
                return PreviewPlayerState.Disabled;
            }
        }

        /// <summary>
        /// 音の名前プロパティ
        /// </summary>
        /// <value>音の名前</value>
        public string Name
        {
            get
            {
                if (_sound != null)
                {
                    return _sound.Name;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 再生する音の情報取得
        /// </summary>
        public Sound Sound
        {
            get
            {
                return _sound;
            }
        }

        protected RendererType RendererType
        {
            get { return rendererType; }
        }

        /// <summary>
        /// PreviewSoundのOutputWaveFileメソッド
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="maxDuration"></param>  
        /// <param name="monaural"></param>  
        public virtual void OutputWaveFile(string filePath, int maxDuration, bool monaural)
        {
            // channelCount shapes only the header and the downmix; the synthesized buffer is sized
            // by Global.CHANNEL_COUNT in either case.
            int channelCount = 2;
            if (monaural)
            {
                channelCount = 1;
            }

            // 停止と全ボイスの停止
            Stop();
            Cafe.StopAllVoices();
            // With the sound thread paused, only this method advances frames, through
            // SoundFrameProcess, so no frame is processed between the ones written to the file.
            Cafe.SoundThreadPause(true);

            try
            {
                uint sampleRate;
                switch (RendererType)
                {
                    case RendererType.Mono32KHz:
                        sampleRate = 32000;
                        break;

                    case RendererType.Stereo48KHz:
                        sampleRate = 48000;
                        break;

                    // A renderer type with no known rate returns before any file is opened; the
                    // finally block still resumes the sound thread.
                    default:
                        return;
                }

                // 最初のフレーム
                Prepare();
                // The sound is started before the file opens, so the first frame processed in the
                // loop already contains it.
                Play();

                using (BinaryWriter writer = new BinaryWriter(File.Open(filePath, FileMode.Create)))
                {
                    // WaveFileのヘッダの作成
                    ushort sampleSize = (ushort)(2 * channelCount);
                    // Example: stereo at 48000 Hz gives sampleSize 4 and bytesPerSec 192000, while
                    // mono at 32000 Hz gives 2 and 64000.
                    uint bytesPerSec = sampleRate * sampleSize;
                    writer.Write("RIFF".ToCharArray());
                    // The RIFF size placeholder is overwritten at offset 4 once the data length is
                    // known.
                    writer.Write((uint)0); // dummy
                    writer.Write("WAVE".ToCharArray());

                    //formatChunk
                    writer.Write("fmt ".ToCharArray());
                    // The 16-byte fmt body is format tag 1 (PCM), channels, sample rate, byte
                    // rate, block align (sampleSize) and 16 bits per sample.
                    writer.Write((uint)16); // fmtのサイズ
                    writer.Write((ushort)1); // WaveFileFormat PCM
                    writer.Write((ushort)channelCount); // チャンネル数
                    writer.Write(sampleRate);
                    writer.Write(bytesPerSec);
                    writer.Write(sampleSize);
                    writer.Write((ushort)16);

                    // dataChunk
                    writer.Write("data".ToCharArray());
                    // The data size placeholder sits at offset 40 and is overwritten at the end.
                    writer.Write((uint)0); // dummy
                    // Frame time is counted in milliseconds, so maxDuration is in seconds; for
                    // example, 2 gives a limit of 2000.
                    int writeCount = maxDuration * 1000;

                    // sampleBuffer
                    short[] sampleBuffer = new short[Global.CHANNEL_COUNT * Global.MSEC_PER_FRAME * sampleRate / 1000];

                    // 初回の空Frameは捨てる
                    if (RendererType == RendererType.Mono32KHz)
                    {
                        // In the mono 32 kHz case two frames are processed and synthesized here
                        // and their samples are thrown away before recording starts.
                        for (int dummyIndex = 0; dummyIndex < 2; dummyIndex++)
                        {
                            Cafe.SoundFrameProcess();
                            Global.AXSynthesize(sampleBuffer, (int)sampleRate);
                        }
                    }

                    // ループ
                    int currentFrameTime = 0;
                    int samplingByteSize = 0;

                    // The loop also continues while any voice is still active, so voices that keep
                    // sounding after the sound reports Stopped are still recorded.
                    while (this.State != PreviewPlayerState.Stopped || Cafe.GetActiveVoiceCount() > 0)
                    {
                        // 書き出す時間を超えた場合は強制的にストップ
                        currentFrameTime += Global.MSEC_PER_FRAME;

                        // Past the limit, Stop and StopAllVoices run on every remaining pass, but
                        // the frame of that pass is still processed and written; the loop ends
                        // only once the stop conditions above hold.
                        if (currentFrameTime >= writeCount)
                        {
                            Stop();
                            Cafe.StopAllVoices();
                        }

                        // フレームの更新
                        Cafe.SoundFrameProcess();
                        Global.AXSynthesize(sampleBuffer, (int)sampleRate);

                        // PCMの書き込みを行う
                        if (monaural)
                        {
                            // The buffer is read as interleaved left/right pairs, and each pair
                            // becomes one mono sample.
                            for (int i = 0; i < sampleBuffer.Length; i += 2)
                            {
                                short left = sampleBuffer[i];
                                short right = sampleBuffer[i + 1];

                                // Casting the int sum to short wraps on overflow, and the checks
                                // below replace a wrapped value with the limit. Example: 30000 +
                                // 10000 wraps to -25536, but 30000 > 32767 - 10000, so mix becomes
                                // 32767.
                                short mix = (short)(left + right);

                                // clamp
                                if ((0 < left) && (0 < right) && (left > (Int16.MaxValue - right)))
                                {
                                    mix = Int16.MaxValue;
                                }
                                else if ((left < 0) && (right < 0) && (left < (Int16.MinValue - right)))
                                {
                                    mix = Int16.MinValue;
                                }

                                writer.Write(mix);
                                // samplingByteSize counts data bytes, 2 per written sample, for
                                // the header patch below.
                                samplingByteSize += 2;
                            }
                        }
                        else
                        {
                            foreach (short s in sampleBuffer)
                            {
                                writer.Write(s);
                                samplingByteSize += 2;
                            }
                        }
                    }

                    // ファイル最後尾の調整
                    writer.Seek(4, SeekOrigin.Begin);
                    // The RIFF size is 36 header bytes after the size field plus the data; for
                    // example, 96000 data bytes give 96036.
                    writer.Write((uint)(36 + samplingByteSize));
                    // Offset 40 is the data chunk's size field: 12 bytes of RIFF header, 24 bytes
                    // of fmt chunk, then 4 bytes of "data".
                    writer.Seek(40, SeekOrigin.Begin);
                    writer.Write((uint)samplingByteSize);
                }

            }
            finally
            {
                // Runs after success, an exception or the early return, so the sound thread is not
                // left paused.
                Stop();
                Cafe.StopAllVoices();
                Cafe.SoundThreadPause(false);
            }
        }

        /// <summary>
        /// PreviewSoundのLoadメソッド
        /// </summary>
        public virtual void Load()
        {

        }

        /// <summary>
        /// コンポーネントを指定してチャンネルをミュートする
        /// </summary>
        /// <param name="component">対象のコンポーネント</param>
        /// <param name="value">ミュートするかどうか</param>
        public virtual void MuteChannel(Component component, bool value)
        {

        }

        /// <summary>
        /// PreviewSoundのパラメータを設定
        /// </summary>
        /// <param name="parameterName">パラメータ名</param>
        public virtual void SetParameter(string parameterName)
        {
        }
    }
}
