using System;
using System.Threading;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// Reports exceptions that no code handled.
    /// </summary>
    public static class UnhandleExceptionHelper
    {
        /// <summary>
        /// Shows the message of each exception left unhandled on the UI thread or on any thread.
        /// </summary>
        public static void Initialize()
        {
            System.Windows.Forms.Application.ThreadException += OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Report(e.Exception);
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Report(e.ExceptionObject as Exception);
        }

        private static void Report(Exception exception)
        {
            string text = exception == null ? string.Empty : exception.ToString();
            if (ApplicationBase.Instance != null && ApplicationBase.Instance.UIService != null)
            {
                ApplicationBase.Instance.UIService.ShowMessageBox(text);
            }
            else
            {
                MessageBox.Show(text);
            }
        }
    }
}
