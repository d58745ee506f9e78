/*
 * Caches deserialized bank files in one process-wide instance, keyed by the full path of each
 * file. LoadFile returns the cached BankFileInfo and reads the file again when its last write time
 * differs from the time recorded at the last read. A new file is added to the cache only once it
 * has been read. Reload applies the same time-stamp check to every cached entry. BankFileInfo.Open
 * does the actual reading with XmlSerializer and records the path and time stamp that later checks
 * compare against.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using BraraTia.SoundFoundation.Core.IO;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;

namespace BraraTia.SoundMaker.FileFormats
{
    /// <summary>
    /// BankFile の管理を行うクラスです。
    /// </summary>
    public class BankFileManagerCafe
    {
        #region static MEMBER

        // シングルトンパターンで実装する。
        private static BankFileManagerCafe InstanceInternal = new BankFileManagerCafe();

        #endregion static MEMBER

        #region MEMBER

        // BankFileファイルパスをキーとして、BankFileInfoを管理する。
        private Dictionary<string, BankFileInfo> bankFiles = new Dictionary<string, BankFileInfo>();

        #endregion MEMBER

        #region Constructor

        /// <summary>
        /// BankFileManagerCafe クラスの新しいインスタンスを初期化します。
        /// </summary>
        private BankFileManagerCafe()
        {
        }

        #endregion

        #region Property

        /// <summary>
        /// BankFileManagerCafe のインスタンスを取得します。
        /// </summary>
        public static BankFileManagerCafe Instance
        {
            get { return InstanceInternal; }
        }

        #endregion

        #region Method

        /// <summary>
        /// 指定したパスにあるバンクファイルを読み込み、情報を取得します。
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public BankFileInfo LoadFile( string filePath )
        {
            BankFileInfo bankFile;

            // The key is normalized to a full path so that different spellings of the same file
            // share one entry, while the time check below still uses the path as given.
            string key = PathUtility.GetFullPath( filePath );

            if ( bankFiles.ContainsKey( key ) )
            {
                // A cached entry is reused as it is unless the file's current last write time
                // differs from the time stored at its last successful Open; a time that is either
                // older or newer causes the file to be read again.
                bankFile = bankFiles[ key ];

                // 指定したパスのバンクファイルが存在するとき

                if ( bankFile.LastModifiedTime != File.GetLastWriteTime( filePath ) )
                {
                    // 前回読み込んだ時から更新されているとき

                    // 更新があったので開きなおす。
                    if ( !bankFile.Open( filePath ) )
                    {
                        bankFiles.Remove( key );
                        return null;
                    }
                }
            }
            else
            {
                // 指定したパスのバンクファイルが存在しないとき

                // 新しいエントリを作成して読み込む。
                bankFile = new BankFileInfo();
                if ( !bankFile.Open( filePath ) )
                {
                    return null;
                }

                // Only a file that was read successfully is cached; if Open throws for a new file,
                // the exception leaves LoadFile and nothing is cached.
                bankFiles[ key ] = bankFile;
            }

            return bankFile;
        }

        /// <summary>
        /// 読み込んだバンクファイルのうち、更新されたものに関して情報を再取得します。
        /// </summary>
        public void Reload()
        {
            // Every cached entry is checked against the current last write time of its stored
            // path, and only entries whose time differs are read again.
            foreach ( BankFileInfo bankFile in bankFiles.Values )
            {
                DateTime lastWriteTime = System.IO.File.GetLastWriteTime( bankFile.FilePath );
                if ( bankFile.LastModifiedTime != lastWriteTime )
                {
                    if ( !bankFile.Open( bankFile.FilePath ) )
                    {
                        // 管理対象から外すことによって
                        // 次回再度呼び出されたときに再度読み込みに行く。
                        bankFiles.Remove( bankFile.FilePath );
                    }
                }
            }
        }

        #endregion

        #region public class BankFileInfo

        /// <summary>
        /// BankFile にアクセスするための情報を提供します。
        /// </summary>
        public class BankFileInfo
        {
            #region Property

            /// <summary>
            /// バンクファイルの最終更新日を取得します。
            /// </summary>
            public DateTime LastModifiedTime
            {
                get { return lastModifiedTime; }
            }

            /// <summary>
            /// バンクファイルのパスを取得します。
            /// </summary>
            public string FilePath
            {
                get { return filePath; }
            }

            /// <summary>
            /// Holds the deserialized bank content from the most recent completed Open, and is null
            /// before the first one.
            /// </summary>
            public XmlBankFile XmlBank
            {
                get { return bank; }
            }

            /// <summary>
            /// バンクファイルを読み込み専用で再読み込みします。
            /// </summary>
            public bool Open( string filePath )
            {
                // The time stamp is taken before reading, so a write during the read shows up as a
                // change on the next check; it is kept only once the file has been read.
                DateTime modifiedTime = File.GetLastWriteTime( filePath );

                // The file is opened read-only and shared for reading, so other readers are not
                // blocked, and the stream is closed before any field is updated.
                using ( FileStream file = System.IO.File.Open( filePath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
                {
                    XmlSerializer serializer = new XmlSerializer( typeof( XmlBankFile ) );
                    // Open reports failure only by throwing, because its one return value is true;
                    // if File.Open or Deserialize throws, the path, time stamp and previous bank
                    // data are left unchanged.
                    bank = serializer.Deserialize( file ) as XmlBankFile;
                }
                this.filePath = filePath;
                this.lastModifiedTime = modifiedTime;

                return true;
            }
            #endregion

            #region private

            /// <summary>
            /// Compared with File.GetLastWriteTime by the manager to decide whether to read the
            /// file again; it is set only after a read completes.
            /// </summary>
            private DateTime lastModifiedTime;
            private string filePath;
            private XmlBankFile bank;

            #endregion
        }

        #endregion
    }
}
