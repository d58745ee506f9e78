/*
 * Starts and stops an external sound player by running nwEnv.bat with CafeRun.sh or CafeStop.sh
 * from the player directory as its argument. Directories come from the entry assembly's location
 * when the folder above the executable's own folder ends with Tools\Sound, and otherwise from the
 * LORVELIN_ROOT environment variable. Starting and stopping also require CAFE_ROOT to be set, and
 * a missing variable throws DirectoryNotFoundException. Start and Stop show a wait cursor and
 * restore the previous cursor even on failure. Only Stop waits for its script to exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

using BraraTia.SoundMaker.FileFormats.SoundArchive;
using BraraTia.SoundMaker.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Projects.InternalAttribute;
using BraraTia.SoundFoundation.FileFormats.SoundArchive;
using BraraTia.SoundFoundation.ToolFramework;
using BraraTia.SoundFoundation.ToolFramework.IO;

using Cafe = BraraTia.SoundRuntime.SoundSystemCafe;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// SoundMakerからサウンドを再生する処理を管理するクラス
    /// </summary>
    public static class SoundPlayerCafe
    {
        /// <summary>
        /// パス区切り文字「/」を「\」に置換する
        /// </summary>
        /// <param name="path">変換する前のパス</param>
        /// <returns>変換した後のパス</returns>
        public static string SlashToBackSlash(string path)
        {
            // Only forward slashes change; for example "a/b/c" becomes "a\b\c", and a null path
            // throws NullReferenceException.
            return path.Replace("/", "\\");
        }

        private static string CafeRoot
        {
            get
            {
                // Only the variable's presence is checked; the directory it names is not tested.
                string dir = Environment.GetEnvironmentVariable("CAFE_ROOT");
                if (dir == null)
                {
                    throw new System.IO.DirectoryNotFoundException();
                }
                return dir;
            }
        }

        private static string LorvelinRoot
        {
            get
            {
                // Tools/Sound下にあるかどうか
                string entryPoint = System.Reflection.Assembly.GetEntryAssembly().Location;
                // The two GetDirectoryName calls climb from the executable file to the parent of
                // its folder; for example X\Tools\Sound\bin\app.exe gives X\Tools\Sound.
                string curDir = Path.GetDirectoryName(Path.GetDirectoryName(entryPoint));

                if (curDir.EndsWith(@"Tools\Sound"))
                {
                    // Two more levels up give the root; in the example above, that is X.
                    return Path.GetDirectoryName(Path.GetDirectoryName(curDir));
                }

                // Outside a Tools\Sound layout the root comes from LORVELIN_ROOT, and an unset
                // variable throws.
                string dir = Environment.GetEnvironmentVariable("LORVELIN_ROOT");
                if (dir == null)
                {
                    throw new System.IO.DirectoryNotFoundException();
                }
                return dir;
            }
        }

        private static string LorvelinToolsRoot
        {
           get
            {
                string entryPoint = System.Reflection.Assembly.GetEntryAssembly().Location;
                string curDir = Path.GetDirectoryName(Path.GetDirectoryName(entryPoint));

                // The same layout test as LorvelinRoot; the Tools\Sound directory itself is the
                // tools root.
                if (curDir.EndsWith(@"Tools\Sound"))
                {
                    // In the example above, the tools root is X\Tools\Sound itself.
                    return curDir;
                }

                string dir = Environment.GetEnvironmentVariable("LORVELIN_ROOT");
                if (dir == null)
                {
                    throw new System.IO.DirectoryNotFoundException();
                }
                // Under the environment root, the tools root is its Tool subfolder.
                return Path.Combine(dir, @"Tool");
            }
        }

        private static string SoundPlayerDirectoryPath
        {
            get
            {
                string entryPoint = System.Reflection.Assembly.GetEntryAssembly().Location;
                string curDir = Path.GetDirectoryName(Path.GetDirectoryName(entryPoint));

                // Inside a Tools\Sound layout the player sits in its SoundPlayer subfolder;
                // otherwise it is Tool\SoundPlayer under LORVELIN_ROOT.
                if (curDir.EndsWith(@"Tools\Sound"))
                {
                    return Path.Combine(curDir, "SoundPlayer");
                }

                string dir = Environment.GetEnvironmentVariable("LORVELIN_ROOT");
                if (dir == null)
                {
                    throw new System.IO.DirectoryNotFoundException();
                }

                return Path.Combine(dir, @"Tool\SoundPlayer");
            }
        }

        /// <summary>
        /// nwEnv へのパスを取得する
        /// </summary>
        private static string NwEnvBat
        {
            get
            {
                // Path.Combine does not return null for these arguments, so the check below does
                // not throw; a missing root has already thrown inside LorvelinToolsRoot.
                string nwenvBatchPath = Path.Combine(LorvelinToolsRoot, @"Scripts\nwEnv.bat");

                if (nwenvBatchPath == null)
                {
                    throw new System.IO.DirectoryNotFoundException();
                }
                return nwenvBatchPath;
            }
        }

        /// <summary>
        /// SoundPlayer を起動する
        /// </summary>
        /// <param name="dvdRootPath">サウンドデータの PC 上でのルートディレクトリパス</param>
        /// <param name="projectDocument">開いているサウンドプロジェクトのドキュメント</param>
        public static void Start(string dvdRootPath, SoundProjectDocument projectDocument)
        {
            // The null check comes before the cursor changes, so a rejected call leaves the cursor
            // as it was.
            if (projectDocument == null)
            {
                throw new ArgumentNullException("projectDocument");
            }

            // The cursor is restored in finally, so an exception from RunSoundPlayer still puts
            // the previous cursor back.
            Cursor cursorTmp = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                RunSoundPlayer(dvdRootPath, projectDocument);
            }
            finally
            {
                Cursor.Current = cursorTmp;
            }
        }

        /// <summary>
        /// SoundPlayer を終了させる
        /// </summary>
        public static void Stop()
        {
            // Same cursor handling as Start; because shutdown waits for its script, the wait
            // cursor stays until the script exits.
            Cursor cursorTmp = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ShutdownSoundPlayer();
            }
            finally
            {
                Cursor.Current = cursorTmp;
            }
        }

        static void RunSoundPlayer(string dvdRootPath, SoundProjectDocument projectDocument)
        {
            if (dvdRootPath == null)
            {
                throw new ArgumentNullException("dvdRootPath");
            }

            if (projectDocument == null)
            {
                throw new ArgumentNullException("projectDocument");
            }

            // Reading LorvelinRoot and CafeRoot throws when a variable is missing, so a missing
            // root ends the call with an exception, not with these returns.
            System.Collections.IDictionary hash = Environment.GetEnvironmentVariables();

            if (LorvelinRoot == null)
            {
                return;   // LORVELIN ルートが設定されていなかったら、リターンする
            }

            if (CafeRoot == null)
            {
                return;   // CAFE ルートが設定されていなかったら、リターンする
            }

            string batchDirPath = SoundPlayerDirectoryPath;
            // Arguments wraps the script path in quotes, so a directory containing spaces reaches
            // the batch file as one argument.
            string scriptPath = Path.Combine(batchDirPath, "CafeRun.sh");

            string soundPlayerElfPath = Path.Combine(batchDirPath, "SoundPlayer.elf");

            using Process scriptProcess = Process.Start(new ProcessStartInfo(NwEnvBat)
            {
                Arguments = "\"" + scriptPath + "\"",
                WorkingDirectory = System.IO.Path.GetDirectoryName(NwEnvBat)
            });
        }

        /// <summary>
        /// Resolves the same paths as RunSoundPlayer but runs CafeStop.sh and blocks until the
        /// batch process exits.
        /// </summary>
        static void ShutdownSoundPlayer()
        {
            System.Collections.IDictionary hash = Environment.GetEnvironmentVariables();

            if (LorvelinRoot == null)
            {
                return;   // LORVELIN ルートが設定されていなかったら、リターンする
            }

            if (CafeRoot == null)
            {
                return;   // CAFE ルートが設定されていなかったら、リターンする
            }

            string batchDirPath = SoundPlayerDirectoryPath;
            string scriptPath = Path.Combine(batchDirPath, "CafeStop.sh");

            ProcessStartInfo starter = new ProcessStartInfo(NwEnvBat);
            starter.Arguments = "\"" + scriptPath + "\"";
            // The batch file runs with its own Scripts folder as the working directory.
            starter.WorkingDirectory = System.IO.Path.GetDirectoryName(NwEnvBat);
            using Process setEnvBatProcess = Process.Start(starter);

            // nwEnv.Bat の処理を待ち合わせる
            setEnvBatProcess.WaitForExit();
        }
    }
}
