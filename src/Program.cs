/*
 * Prepares environment variables, visual styles, text rendering and the UI culture, then either
 * handles a command-line run and exits or starts the forms application.
 */
using System;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

using BraraTia.SoundFoundation.Core.Threading;
using BraraTia.SoundFoundation.Utilities;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Windows.Forms;

namespace BraraTia.SoundMaker
{
    /// <summary>
    /// メインプログラムクラスです。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメインエントリポイントです。
        /// コマンドラインとして処理された場合はそこで終了します。
        /// </summary>
        /// <param name="args">コマンドライン引数</param>
        [STAThread]
        public static void Main(string[] args)
        {
            EnvironmentUtility.RemoveMultipleEnvironmentVariables();
            Application.EnableVisualStyles();
            // This call must come before any window is created, because WinForms throws otherwise.
            Application.SetCompatibleTextRenderingDefault(false);
            ThreadEx.InitializeCurrentUICulture(Thread.CurrentThread);

            // When the arguments are handled as a command line, the process ends here without
            // opening the main window.
            if (FormsApplication.ExecuteCommandLine("LanteVio", args))
            {
                return;
            }

            FormsApplicationCafe.Instance.Run(args);
        }
    }
}
