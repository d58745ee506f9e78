/*
 * Turns sequence files into pinned binary sequence data and caches the results by file type and
 * full path in one process-wide instance. LoadFile picks the cache for the requested FileType and
 * reuses an entry until IsUpdateFile sees a changed time stamp on any file that entry depends on.
 * SeqFileInfo.Open brings every input down to binary form. An SMF file goes through an external
 * converter to text and then through a second converter to binary, a text file goes only through
 * the second converter, and a binary file is read directly. Each path records depend-file time
 * stamps, parses labels from the binary data and pins the bytes so that GetSeqDataPtr can hand out
 * their address.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;

using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundFoundation.Core.IO;
using BraraTia.SoundFoundation.Codecs.Midi;
using BraraTia.SoundFoundation.Environment;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.FileFormats.BraraTiaBinary;
using BraraTia.ToolDevelopmentKit.Collections;

namespace BraraTia.SoundMaker.FileFormats
{
    public class SeqFileManagerCafe
    {
        /// <summary>
        /// Selects both the conversion chain in SeqFileInfo.Open and which of the three caches
        /// LoadFile uses.
        /// </summary>
        public enum FileType
        {
            Smf,
            Text,
            Binary,
        }

        #region static MEMBER

        // シングルトンパターンで実装する。
        private static SeqFileManagerCafe InstanceInternal = new SeqFileManagerCafe();

        #endregion static MEMBER

        #region MEMBER

        // SeqFilePathをキーにして、SeqFileInfoを管理する。
        private Dictionary<string, SeqFileInfo> seqFilesSmf = new Dictionary<string, SeqFileInfo>();
        /// <summary>
        /// Because each type has its own cache, the same path loaded as two different types gets
        /// two independent entries.
        /// </summary>
        private Dictionary<string, SeqFileInfo> seqFilesText = new Dictionary<string, SeqFileInfo>();
        private Dictionary<string, SeqFileInfo> seqFilesBin = new Dictionary<string, SeqFileInfo>();

        #endregion MEMBER

        #region Constructor

        /// <summary>
        /// SeqFileManagerCafe クラスの新しいインスタンスを初期化します。
        /// </summary>
        private SeqFileManagerCafe()
        {
        }
        #endregion

        #region Property

        /// <summary>
        /// SeqFileManagerCafe のインスタンスを取得します。
        /// </summary>
        public static SeqFileManagerCafe Instance
        {
            get { return InstanceInternal; }
        }

        #endregion

        #region Method

        /// <summary>
        /// 指定したパスにあるシーケンスファイルを読み込み、情報を取得します。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public SeqFileInfo LoadFile( string filePath, FileType fileType )
        {
            Dictionary<string, SeqFileInfo> seqFiles;
            // A value outside the three defined types returns null without touching any cache.
            switch ( fileType )
            {
                case SeqFileManagerCafe.FileType.Smf:
                    seqFiles = seqFilesSmf;
                    break;
                case SeqFileManagerCafe.FileType.Text:
                    seqFiles = seqFilesText;
                    break;
                case SeqFileManagerCafe.FileType.Binary:
                    seqFiles = seqFilesBin;
                    break;
                default:
                    return null;
            }

            SeqFileInfo seqFileInfo;

            // Normalizing to a full path makes different relative spellings of one file share a
            // single entry, and Reload removes entries using the same form.
            string key = PathUtility.GetFullPath( filePath );

            if ( seqFiles.ContainsKey( key ) )
            {
                seqFileInfo = seqFiles[ key ];

                // IsUpdateFile checks every recorded depend file, so a change to an included file
                // also causes a re-read, not only a change to filePath itself.
                if ( seqFileInfo.IsUpdateFile() )
                {
                    // 更新があったので開き直す。
                    if ( !seqFileInfo.Open( filePath, fileType ) )
                    {
                        // An entry whose re-open fails is removed, so the next call builds a new
                        // entry instead of returning stale data.
                        seqFiles.Remove( key );
                        return null;
                    }
                }
            }
            else
            {
                // 新しいエントリを作成して読み込む。
                seqFileInfo = new SeqFileInfo();
                if ( !seqFileInfo.Open( filePath, fileType ) )
                {
                    return null;
                }

                // An entry is cached only if its first Open succeeded.
                seqFiles[ key ] = seqFileInfo;
            }

            return seqFileInfo;
        }

        /// <summary>
        /// 読み込んだシーケンスファイルのうち、前回読み込んだ時から更新されたものに関して情報を再取得します。
        /// </summary>
        public void Reload()
        {
            // The three caches are checked one after another with the same rule.
            Reload( seqFilesSmf );
            Reload( seqFilesText );
            Reload( seqFilesBin );
        }

        private void Reload( Dictionary<string, SeqFileInfo> seqFiles )
        {
            // The values are copied into a list first because failed entries are removed from the
            // dictionary inside the loop, which a live enumeration of the dictionary would not
            // allow.
            foreach ( SeqFileInfo seqFileInfo in new List<SeqFileInfo>( seqFiles.Values ) )
            {
                if ( seqFileInfo.IsUpdateFile() )
                {
                    if ( !seqFileInfo.Open( seqFileInfo.FilePath, seqFileInfo.FileType ) )
                    {
                        // 管理対象から外すことによって
                        // 次回再度呼び出されたときに再度読み込みに行く。
                        seqFiles.Remove( PathUtility.GetFullPath( seqFileInfo.FilePath ) );
                    }
                }
            }
        }

        #endregion

        #region public class SeqFileInfo

        /// <summary>
        /// SeqFile にアクセスするための情報を提供します。
        /// </summary>
        public class SeqFileInfo : IDisposable
        {
            #region Property

            /// <summary>
            /// The labels come from the parser that LoadBinaryFile runs on each Open, so they
            /// describe the binary data parsed most recently.
            /// </summary>
            public IKeyedList<string, LabelInfo> LabelInfoList
            {
                get { return this.sequenceSoundBinaryReader.LabelInfos; }
            }

            public string FilePath
            {
                get { return this.filePath; }
            }

            public FileType FileType
            {
                get { return this.fileType; }
            }

            #endregion

            #region Method

            /// <summary>
            /// シーケンスを読み込み専用で再読み込みします。
            /// </summary>
            public bool Open( string filePath, FileType fileType )
            {
                if ( fileType == FileType.Smf )
                {
                    // Text Seq 形式の出力ファイル。
                    // 後で GetTempFileName() を使っても
                    // 正常にファイルが削除されないようだ。
                    string tempOutputSeqFile =
                        Path.Combine(
                            Path.GetDirectoryName( filePath ),
                            Path.GetRandomFileName() );
                    // A random name in the source file's directory is tried first; if a file with
                    // that name already exists, or the empty file cannot be created there, a name
                    // from the system temp folder is used instead.
                    if ( File.Exists( tempOutputSeqFile ) )
                    {
                        // テンポラリーファイルが
                        // ディレクトリに作れなかった。
                        tempOutputSeqFile = Path.GetTempFileName();
                    }
                    else
                    {
                        try
                        {
                            // ディレクトリに無効な文字があるとここで失敗する。
                            File.Create( tempOutputSeqFile ).Close();
                        }
                        catch
                        {
                            // テンポラリーファイルが使えない事があるので
                            // 使えないときはもう一度GetTempFileName()
                            tempOutputSeqFile = Path.GetTempFileName();
                        }
                    }

                    // 中間ファイル（テンポラリ）。
                    string tempIntermediateFile = Path.GetTempFileName();

                    // The finally block below deletes both temporary files on every exit from this
                    // block, including the early false returns.
                    try
                    {
                        // Each converter returns false on a non-zero exit code or on any
                        // exception, and Open then returns false without changing filePath,
                        // fileType, seqData or the pinned handle.
                        if ( !ConvertSmfFile( filePath, tempOutputSeqFile ) )
                        {
                            return false;
                        }

                        // The lexer is run through every token only to collect the files that the
                        // text includes; the tokens themselves are discarded.
                        SequenceSoundTextLexer lexer = new SequenceSoundTextLexer( tempOutputSeqFile );
                        while ( lexer.ReadToken() != SequenceSoundTextToken.EndOfFile )
                        {
                        }
                        // The depend files are rebuilt from scratch, so includes that were dropped
                        // since the last open no longer trigger re-reads.
                        this.dependFiles.Clear();
                        foreach ( string dependFilePath in lexer.DependFiles )
                        {
                            this.dependFiles[ dependFilePath ] = File.GetLastWriteTime( dependFilePath );
                        }

                        lexer.Dispose();
                        lexer = null;

                        // 変換したシーケンスファイルは、依存性から除外する。
                        this.dependFiles[ filePath ] = File.GetLastWriteTime( filePath );
                        // The SMF source is recorded with its own time stamp, and the temporary
                        // text file is removed from the list because it is deleted below and its
                        // time stamp would then no longer match.
                        this.dependFiles.Remove( tempOutputSeqFile );

                        if ( !ConvertTextSeqFile( tempOutputSeqFile, tempIntermediateFile ) )
                        {
                            return false;
                        }

                        byte[] data;
                        // LoadBinaryFile both parses the labels and returns the raw bytes, and
                        // seqData is replaced only after both steps succeed.
                        LoadBinaryFile( tempIntermediateFile, out data );
                        this.seqData = data;
                    }
                    finally
                    {
                        File.Delete( tempOutputSeqFile );
                        File.Delete( tempIntermediateFile );
                    }
                }
                else if ( fileType == FileType.Text )
                {
                    // 中間ファイル（テンポラリ）。
                    string tempIntermediateFile = Path.GetTempFileName();

                    try
                    {
                        {
                            // ignore depend files of included smf files.
                            SequenceSoundTextLexer lexer = new SequenceSoundTextLexer( filePath );
                            while ( lexer.ReadToken() != SequenceSoundTextToken.EndOfFile )
                            {
                            }
                            this.dependFiles.Clear();
                            foreach ( string dependFilePath in lexer.DependFiles )
                            {
                                this.dependFiles[ dependFilePath ] = File.GetLastWriteTime( dependFilePath );
                            }

                            lexer.Dispose();
                            lexer = null;
                        }

                        // The text file is converted straight into the temporary binary file, so
                        // only that one temporary file has to be deleted afterwards.
                        if ( !ConvertTextSeqFile( filePath, tempIntermediateFile ) )
                        {
                            return false;
                        }

                        byte[] data;
                        LoadBinaryFile( tempIntermediateFile, out data );
                        this.seqData = data;
                    }
                    finally
                    {
                        File.Delete( tempIntermediateFile );
                    }
                }
                else if ( fileType == FileType.Binary )
                {
                    // A binary file needs no conversion; its own time stamp is recorded so that
                    // IsUpdateFile can detect changes to it.
                    this.dependFiles[ filePath ] = File.GetLastWriteTime( filePath );
                    byte[] data;
                    LoadBinaryFile( filePath, out data );
                    this.seqData = data;
                }
                else
                {
                    return false;
                }

                // The path and type are stored only after the data was read, so Reload re-opens an
                // entry with the type that last succeeded.
                this.filePath = filePath;
                this.fileType = fileType;
                // The handle of the previous open is freed before the new data is pinned.
                if ( seqDataHandle.IsAllocated )
                {
                    seqDataHandle.Free();
                }
                // Pinning keeps seqData at a fixed address for GetSeqDataPtr until the next Open
                // or Dispose frees the handle.
                seqDataHandle = GCHandle.Alloc( seqData, GCHandleType.Pinned );

                return true;
            }

            /// <summary>
            /// シーケンスデータへのポインタを取得する。
            /// </summary>
            /// <returns></returns>
            public IntPtr GetSeqDataPtr()
            {
                // The address belongs to the array pinned by the latest successful Open and must
                // not be used after Dispose has freed the handle.
                return seqDataHandle.AddrOfPinnedObject();
            }

            /// <summary>
            /// 前回開いた時から更新されたか調べる。
            /// </summary>
            /// <returns>更新されていれば真、されていなければ偽。</returns>
            public bool IsUpdateFile()
            {
                // Returns true at the first depend file whose current time differs from the
                // recorded one in either direction, for example an edited include file; with no
                // recorded files it returns false.
                foreach ( KeyValuePair<string, DateTime> dependFile in this.dependFiles )
                {
                    DateTime timeStamp = File.GetLastWriteTime( dependFile.Key );
                    if ( timeStamp != dependFile.Value )
                    {
                        return true;
                    }
                }

                return false;
            }

            #endregion Method

            #region IDisposable Members

            public void Dispose()
            {
                this.Dispose( true );
                GC.SuppressFinalize( this );
            }

            protected virtual void Dispose( bool disposing )
            {
                // Free clears the allocation, so the IsAllocated check makes a second Dispose call
                // do nothing.
                if ( seqDataHandle.IsAllocated )
                {
                    seqDataHandle.Free();
                }
            }

            #endregion

            /// <summary>
            /// SMF (Standard MIDI File) を TextSeq (テキスト形式のシーケンスファイル) に変換します。
            /// </summary>
            /// <param name="smfFilePath"></param>
            /// <param name="outFilePath"></param>
            /// <returns></returns>
            private static bool ConvertSmfFile( string smfFilePath, string outFilePath )
            {
                // The arguments are the quoted output path after -o followed by the quoted input
                // path, for example -o "out.tmp" "song.mid".
                string optionString = "-o \"" + outFilePath + "\" \"" + smfFilePath + "\"";

                try
                {
                    using Process process = new Process();
                    // The path of the converter program comes from the application's conversion
                    // traits.
                    process.StartInfo.FileName = ApplicationBase.Instance.Traits.ConversionTraits.SmfConverterPath;
                    process.StartInfo.Arguments = optionString;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;
                    // Standard error is redirected and collected line by line through
                    // ErrorDataReceived, and reading it asynchronously keeps a full error pipe
                    // from stalling the converter while WaitForExit blocks.
                    process.StartInfo.RedirectStandardError = true;

                    StringBuilder errorLog = new StringBuilder();
                    process.ErrorDataReceived += delegate( object sender, DataReceivedEventArgs e )
                    {
                        if ( e.Data != null )
                        {
                            errorLog.AppendLine( e.Data );
                        }
                    };

                    process.Start();
                    process.BeginErrorReadLine();
                    process.WaitForExit();

                    if ( process.ExitCode != 0 )
                    {
                        throw new System.ApplicationException( MessageResource.Message_FailedToConvertTextSequence + "\n\n" + errorLog.ToString() );
                    }

                    return process.ExitCode == 0;
                }
                catch ( Exception )
                {
                    // Any exception, whether from starting the process or from the non-zero exit
                    // check above, ends here, so callers see only false.
                    return false;
                }
            }

            /// <summary>
            /// TextSeq (テキスト形式のシーケンスファイル) を
            /// Binary Seq (バイナリー形式のシーケンスファイル) に変換します。
            /// </summary>
            /// <returns></returns>
            private static bool ConvertTextSeqFile( string textFilePath, string outFilePath )
            {
                string optionString = "-o \"" + outFilePath + "\" \"" + textFilePath + "\"";

                try
                {
                    using Process process = new Process();
                    // This is the same call as in ConvertSmfFile, but it runs the text sequence
                    // converter on a text input.
                    process.StartInfo.FileName = ApplicationBase.Instance.Traits.ConversionTraits.SequenceSoundTextConverterPath;
                    process.StartInfo.Arguments = optionString;
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardError = true;

                    StringBuilder errorLog = new StringBuilder();
                    process.ErrorDataReceived += delegate( object sender, DataReceivedEventArgs e )
                    {
                        if ( e.Data != null )
                        {
                            errorLog.AppendLine( e.Data );
                        }
                    };

                    process.Start();
                    process.BeginErrorReadLine();
                    process.WaitForExit();

                    if ( process.ExitCode != 0 )
                    {
                        throw new System.ApplicationException( MessageResource.Message_FailedToConvertTextSequence + "\n\n" + errorLog.ToString() );
                    }

                    return process.ExitCode == 0;
                }
                catch ( Exception )
                {
                    return false;
                }
            }

            /// <summary>
            /// バイナリーシーケンスファイルを読み込み専用で読み込む。
            /// </summary>
            /// <param name="filePath"></param>
            private void LoadBinaryFile( string filePath, out byte[] data )
            {
                // The parser reads the file through its own big-endian reader, and then the whole
                // file is read again as raw bytes for pinning.
                using ( FileStream file = File.Open( filePath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
                {
                    this.sequenceSoundBinaryReader.Parse( BigEndianBinaryReader.Create( file ) );
                }

                data = File.ReadAllBytes( filePath );
            }

            #region private

            private string filePath;
            private FileType fileType;
            private byte[] seqData;
            /// <summary>
            /// Pins seqData; the handle is freed and allocated again on every successful Open.
            /// </summary>
            private GCHandle seqDataHandle;

            // インポートしたファイル名と、そのファイルのタイムスタンプ。
            private Dictionary<string, DateTime> dependFiles = new Dictionary<string, DateTime>();

            /// <summary>
            /// There is one parser per SeqFileInfo, reused on every Open, and LabelInfoList exposes
            /// whatever its latest Parse produced.
            /// </summary>
            private SequenceSoundBinaryReader sequenceSoundBinaryReader = new SequenceSoundBinaryReader();

            #endregion private
        }
        #endregion
    }
}
