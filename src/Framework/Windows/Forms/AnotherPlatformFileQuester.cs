using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Asks for a file of another platform with the filter the application gives.
    /// </summary>
    internal static class AnotherPlatformFileQuester
    {
        public static string QueryLoadFilePath(RequestFilterHandler requestFilter)
        {
            RequestFilterEventArgs args = new RequestFilterEventArgs() { Filter = "All Files (*.*)|*.*" };
            if (requestFilter != null)
            {
                requestFilter(args);
            }

            using (OpenFileDialog dialog = new OpenFileDialog() { Filter = args.Filter })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
