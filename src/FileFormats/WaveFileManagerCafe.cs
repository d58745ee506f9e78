/*
 * Loads audio files into pinned PCM buffers and keeps them in one process-wide cache, keyed by the
 * path plus any loop overrides, so the same file loaded with different loop settings gets separate
 * entries. LoadFile builds the key with GetKey and reuses a cached WaveFileInfo unless the file's
 * write time changed; it returns null when a read throws. WaveFileInfo.Open reads the file and
 * takes the loop flag and frames either from the request or from the file's own metadata. It then
 * encodes the data to PCM and pins one buffer per encoder output. Reload reads changed files again
 * with the loop request each entry was loaded with, and ClearWaveFileCache disposes every entry.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

using BraraTia.SoundFoundation.Core.IO;
using BraraTia.SoundFoundation.Codecs;
using BraraTia.SoundFoundation.FileFormats.Wave;

namespace BraraTia.SoundMaker.FileFormats
{
    /// <summary>
    /// Wave ファイル(スタンドアロン状態)の管理を行うクラスです。
    /// </summary>
    public class WaveFileManagerCafe
    {
        #region static member

        // シングルトンパターンで実装する。
        private static WaveFileManagerCafe InstanceInternal = new WaveFileManagerCafe();

        #endregion static member

        #region member

        // WaveFilePath＋loopState＋loopStart＋loopEndをキーとして、WaveFileInfoを管理する。
        private Hashtable waveFiles = new Hashtable();

        #endregion member

        #region Constructor

        /// <summary>
        /// WaveFileManagerCafe クラスの新しいインスタンスを初期化します。
        /// </summary>
        private WaveFileManagerCafe()
        {
        }

        #endregion

        #region Property

        /// <summary>
        /// WaveFileManagerCafe のインスタンスを取得します。
        /// </summary>
        public static WaveFileManagerCafe Instance
        {
            get
            {
                return InstanceInternal;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 指定したパスにある Wave ファイルを読み込み、情報を取得します。
        /// </summary>
        /// <param name="filePath">WAVEファイルのパス。</param>
        /// <returns></returns>
        public WaveFileInfo LoadFile( string filePath )
        {
            // Passing nulls makes the key the bare path and lets the file's own loop metadata
            // decide.
            return LoadFile( filePath, null, null, null );
        }

        /// <summary>
        /// 指定したパスにある Wave ファイルを読み込み、情報を取得します。
        /// </summary>
        /// <param name="filePath">Wave ファイルのパス。</param>
        /// <param name="isLoop">ループを有効にするか。 null であれば、パラメータを無視する。</param>
        /// <param name="loopStart">ループ開始フレーム。 null であれば、パラメータを無視する。</param>
        /// <param name="loopEnd">ループ終了フレーム。 null であれば、パラメータを無視する。</param>
        /// <returns></returns>
        public WaveFileInfo LoadFile( string filePath, bool? isLoop, int? loopStart, int? loopEnd )
        {
            string key = PathUtility.GetFullPath( filePath );

            WaveFileInfo waveFile;

            // The cache key uses the path as given, with the loop overrides appended by GetKey.
            string effectiveKey = GetKey( filePath, isLoop, loopStart, loopEnd );

            if ( waveFiles.ContainsKey( effectiveKey ) )
            {
                waveFile = (WaveFileInfo) waveFiles[ effectiveKey ];

                // 指定したパスの Wave ファイルが存在するとき

                if ( waveFile.LastModifiedTime != File.GetLastWriteTime( filePath ) )
                {
                    // A failed re-read returns null but leaves the entry cached with its old time
                    // stamp, so the next call tries the file again.
                    try
                    {
                        // 更新があったので開きなおす。
                        waveFile.Open( filePath, isLoop, loopStart, loopEnd );
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            else
            {
                // 指定したパスの Wave ファイルが存在しないとき

                // 新しいエントリを作成して読み込む。
                waveFile = new WaveFileInfo();

                try
                {
                    waveFile.Open( filePath, isLoop, loopStart, loopEnd );

                    // An entry is cached only after Open completes, so a file that fails to read
                    // on its first load leaves no entry.
                    waveFiles[ effectiveKey ] = waveFile;
                }
                catch
                {
                    return null;
                }
            }

            return waveFile;
        }

        /// <summary>
        /// キーを生成します。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="isLoop"></param>
        /// <param name="loopStart"></param>
        /// <param name="loopEnd"></param>
        /// <returns></returns>
        private string GetKey( string filePath, bool? isLoop, int? loopStart, int? loopEnd )
        {
            // With no overrides the key is the path alone; otherwise the values that are set are
            // appended in query style, so a.wav with true, 10 and 200 gives
            // a.wav?isLoop=True&loopStart=10&loopEnd=200.
            if ( isLoop == null && loopStart == null && loopEnd == null )
            {
                return filePath;
            }

            StringBuilder builder = new StringBuilder( filePath );
            builder.Append( "?" );

            if ( isLoop != null )
            {
                builder.Append( "isLoop=" );
                builder.Append( isLoop.Value.ToString() );
            }

            if ( loopStart != null )
            {
                if ( isLoop != null ) builder.Append( "&" );

                builder.Append( "loopStart=" );
                builder.Append( loopStart.Value.ToString() );
            }

            if ( loopEnd != null )
            {
                if ( loopStart != null ) builder.Append( "&" );

                builder.Append( "loopEnd=" );
                builder.Append( loopEnd.Value.ToString() );
            }

            return builder.ToString();
        }

        /// <summary>
        /// 読み込んだWaveファイルのうち、更新されたものに関して情報を再取得します。
        /// </summary>
        public void Reload()
        {
            // An entry is read again only if its file's write time changed; a failed read frees
            // the pinned data but keeps the entry and its old time stamp, so a later LoadFile
            // tries again.
            foreach ( WaveFileInfo waveFile in this.waveFiles.Values )
            {
                DateTime updateTime = System.IO.File.GetLastWriteTime( waveFile.FilePath );
                if ( waveFile.LastModifiedTime != updateTime )
                {
                    try
                    {
                        // The reopen keeps the loop overrides that the entry was loaded with.
                        waveFile.Open( waveFile.FilePath );
                    }
                    catch
                    {
                        // ロードに失敗したので、波形データも無効化する。

                        waveFile.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Wave ファイルのキャッシュをクリアします。
        /// </summary>
        public void ClearWaveFileCache()
        {
            // Every entry is disposed, which frees its pinned buffers, before the cache is
            // emptied.
            foreach ( WaveFileInfo waveFile in this.waveFiles.Values )
            {
                waveFile.Dispose();
            }

            this.waveFiles.Clear();
        }

        #endregion

        #region public class WaveFileInfo

        /// <summary>
        /// WaveFile にアクセスするための情報を提供します。
        /// </summary>
        public class WaveFileInfo : IDisposable
        {
            /// <summary>
            /// WaveファイルInfoのFinalizerです。
            /// </summary>
            ~WaveFileInfo()
            {
                // The finalizer goes through the same Dispose, and the isDisposed flag makes it do
                // nothing after an explicit Dispose.
                this.Dispose();
            }

            #region Property

            public WaveFile WaveFile
            {
                get { return this.waveFile; }
            }

            /// <summary>
            /// 前回読み込んだ際のタイムスタンプを取得します。
            /// </summary>
            public DateTime LastModifiedTime
            {
                get { return this.lastModifiedTime; }
            }

            /// <summary>
            /// 直前に読み込んだWaveファイルのパスを取得します。
            /// </summary>
            public string FilePath
            {
                get { return this.filePath; }
            }

            /// <summary>
            /// ループが有効かを取得します。
            /// </summary>
            public bool IsLoop
            {
                // After Open these properties return the resolved values stored in the fields; the
                // fallbacks to WaveFile apply only while those fields are null.
                get { return this.isLoop == null ? this.WaveFile.IsLoop : (bool) this.isLoop; }
            }

            /// <summary>
            /// ループ開始フレーム値をを取得します。
            /// </summary>
            public long LoopStartFrame
            {
                get { return this.loopStartFrame ?? this.WaveFile.LoopStartFrame; }
            }

            /// <summary>
            /// ループ終了フレーム値をを取得します。
            /// </summary>
            public long LoopEndFrame
            {
                get { return this.loopEndFrame ?? this.WaveFile.LoopStartFrame; }
            }

            /// <summary>
            /// ループ開始フレームのオリジナル値を取得します。
            /// </summary>
            public long OriginalLoopStartFrame
            {
                // Open sets originalLoopStartFrame to the same resolved start as loopStartFrame.
                get { return this.originalLoopStartFrame ?? this.LoopStartFrame; }
            }
            #endregion Property

            #region Method

            /// <summary>
            /// チャンネルのPCMデータのアドレスを取得します。
            /// <param name="channel">チャンネルの位置</param>
            /// </summary>
            public IntPtr GetWaveDataAddr( int channel )
            {
                // Throws if the data was invalidated or freed.
                return waveDataPtrArray[ channel ].AddrOfPinnedObject();
            }

            /// <summary>
            /// 読み込んだ波形データへの参照を無効化します。
            /// </summary>
            public void Invalidate()
            {
                // Frees the pinned buffers but keeps the path, time stamp and loop values, so a
                // later LoadFile on a changed file can re-open the entry.
                this.FreeWaveData();
            }

            /// <summary>
            /// 指定したWaveファイルから情報を読み取ります。
            /// </summary>
            /// <param name="filePath"></param>
            public void Open( string filePath )
            {
                // Re-opens with the loop request saved by the last full Open, so Reload keeps an
                // entry's overrides consistent with the cache key it is stored under.
                this.Open( filePath, this.requestedIsLoop, this.requestedLoopStartFrame, this.requestedLoopEndFrame );
            }

            /// <summary>
            /// 指定したWaveファイルから読み込み専用で情報を読み取ります。
            /// </summary>
            /// <param name="filePath"></param>
            /// <param name="isLoop">ループを有効にするか。 null であれば、パラメータを無視する。</param>
            /// <param name="loopStartFrame">ループ開始フレーム。 null であれば、パラメータを無視する。</param>
            /// <param name="loopEndFrame">ループ終了フレーム。 null であれば、パラメータを無視する。</param>
            public void Open( string filePath, bool? isLoop, int? loopStartFrame, int? loopEndFrame )
            {
                // タイムスタンプを更新
                DateTime modifiedTime = File.GetLastWriteTime( filePath );
                // The request is saved before reading so that the single-argument Open can repeat
                // it, even if this read fails.
                this.requestedIsLoop = isLoop;
                this.requestedLoopStartFrame = loopStartFrame;
                this.requestedLoopEndFrame = loopEndFrame;

                using ( WaveFileReader reader = WaveFileReader.CreateInstance( filePath ) )
                {
                    waveFile = reader.Open( filePath );
                    // A file with no frames is treated as a read failure, and the exception
                    // reaches the callers' catch blocks.
                    if ( waveFile.FrameCount == 0 )
                    {
                        throw new ApplicationException( "FrameCount == 0" );
                    }


                    // ループの有効化フラグを有効にする。
                    bool targetIsLoop = isLoop ?? true;

                    // A null isLoop counts as a request to loop; an explicit false leaves both
                    // frames at -1 and skips the fallback below.
                    int targetLoopStartFrame = -1;
                    int targetLoopEndFrame = -1;

                    if ( targetIsLoop )
                    {
                        targetLoopStartFrame = loopStartFrame ?? -1;
                        targetLoopEndFrame = loopEndFrame ?? -1;
                    }

                    // Requested frames are used only when both are non-negative and different;
                    // otherwise the file's metadata decides. For example, a request of 100 and 100
                    // on a file looping from 10 to 500 gives a loop from 10 to 500, while on a
                    // file without a usable loop it gives no loop over 0 to FrameCount.
                    if ( targetIsLoop )
                    {
                        if ( targetLoopStartFrame < 0
                            || targetLoopEndFrame < 0
                            || targetLoopStartFrame == targetLoopEndFrame
                            )
                        {
                            targetIsLoop = waveFile.IsLoop
                                && waveFile.LoopStartFrame != waveFile.LoopEndFrame;

                            // メタからフレーム値を取得する。
                            targetLoopStartFrame = targetIsLoop ?
                                (int) waveFile.LoopStartFrame : 0;
                            targetLoopEndFrame = targetIsLoop ?
                                (int) waveFile.LoopEndFrame : (int) waveFile.FrameCount;
                        }
                    }

                    this.isLoop = targetIsLoop;
                    this.loopStartFrame = targetLoopStartFrame;
                    this.loopEndFrame = targetLoopEndFrame;
                    this.originalLoopStartFrame = targetLoopStartFrame;

                    // IsLittleEndian is true only for WaveFileWav input, and IsSigned is false
                    // only for 8-bit WaveFileWav input, matching the unsigned 8-bit samples of WAV
                    // PCM; the original and current loop frames start out equal.
                    WaveFormat format = new WaveFormat
                    {
                        BitsPerSample = waveFile.SampleBit,
                        ChannelCount = waveFile.ChannelCount,
                        Encoding = "PCM",
                        HasLoop = targetIsLoop,
                        IsLittleEndian = waveFile is WaveFileWav,
                        IsSigned = !( waveFile is WaveFileWav ) || waveFile.SampleBit != 8,
                        OriginalLoopStartFrame = targetLoopStartFrame,
                        OriginalLoopEndFrame = targetLoopEndFrame,
                        LoopStartFrame = targetLoopStartFrame,
                        LoopEndFrame = targetLoopEndFrame,
                        SamplingRate = waveFile.SampleRate,
                    };

                    // The encoder is created for PCM and is run over the file's data stream using
                    // the format above.
                    BraraTiaWaveEncoder encoder = BraraTiaWaveEncoderFactory.Instance.Create( "PCM" );

                    using ( WaveStream stream = new WaveStream( format, reader.OpenDataStream() ) )
                    {
                        CodecOutput[] output = encoder.Run( stream );

                        this.filePath = filePath;

                        // The old buffers are freed only after encoding has succeeded, so a failed
                        // encode keeps the previous pinned data usable.
                        this.FreeWaveData();

                        // Each encoder output gets one pinned handle, and GetWaveDataAddr looks
                        // this array up by channel.
                        this.waveDataPtrArray = new GCHandle[ output.Length ];
                        for ( int i = 0; i < output.Length; ++i )
                        {
                            this.waveDataPtrArray[ i ] = GCHandle.Alloc( output[ i ].Data, GCHandleType.Pinned );
                        }

                        // The time stamp is kept only once the file has been read, so a failed
                        // read is tried again on the next load.
                        lastModifiedTime = modifiedTime;
                    }
                }
            }
            #endregion Method

            #region IDisposable Members

            public void Dispose()
            {
                if ( this.isDisposed )
                {
                    return;
                }

                this.isDisposed = true;

                this.FreeWaveData();

            }

            #endregion

            #region dtor

            /// <summary>
            /// Frees every handle and then drops the array, so a second call finds null and does
            /// nothing.
            /// </summary>
            private void FreeWaveData()
            {
                if ( this.waveDataPtrArray != null )
                {
                    foreach ( GCHandle handle in this.waveDataPtrArray )
                    {
                        handle.Free();
                    }
                    this.waveDataPtrArray = null;
                }
            }

            #endregion dtor

            #region private

            /// <summary>
            /// The resolved loop settings from the last Open; they stay null until Open has set
            /// them.
            /// </summary>
            private bool? isLoop = null;
            private long? loopStartFrame = null;
            private long? loopEndFrame = null;
            private long? originalLoopStartFrame = null;
            /// <summary>
            /// The loop request exactly as passed to the last full Open, kept apart from the
            /// resolved values so that a re-open repeats the request rather than its result.
            /// </summary>
            private bool? requestedIsLoop = null;
            private int? requestedLoopStartFrame = null;
            private int? requestedLoopEndFrame = null;


            private bool isDisposed;

            private WaveFile waveFile;

            /// <summary>
            /// Wave ファイルが読み込まれたタイムスタンプを取得する。
            /// </summary>
            private DateTime lastModifiedTime;
            /// <summary>
            /// 直前に読み込んだWaveのパスを取得する
            /// </summary>
            private string filePath;
            /// <summary>
            /// 該当のWaveファイルにてGCmalloc内で読み込んだアドレスの記録
            /// </summary>
            private GCHandle[] waveDataPtrArray;

            #endregion private
        }
        #endregion
    }
}
