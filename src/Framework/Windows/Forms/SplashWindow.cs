using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The window shown while the application starts: its logo and its version.
    /// </summary>
    public static class SplashWindow
    {
        private static Form window;

        /// <summary>Sets the logo shown.</summary>
        public static Image BackgroundBitmapImage { private get; set; }

        /// <summary>Sets the version shown.</summary>
        public static FileVersionInfo VersionInfo { private get; set; }

        /// <summary>
        /// Shows the window.
        /// </summary>
        public static void ShowWindow()
        {
            window = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                BackgroundImage = BackgroundBitmapImage,
                BackgroundImageLayout = ImageLayout.Stretch,
                ClientSize = BackgroundBitmapImage == null ? new Size(400, 200) : BackgroundBitmapImage.Size,
            };
            window.Controls.Add(new Label
            {
                Text = VersionInfo == null ? string.Empty : VersionInfo.FileVersion,
                Dock = DockStyle.Bottom,
                BackColor = Color.Transparent,
                TextAlign = ContentAlignment.MiddleRight,
            });
            window.Show();
            window.Refresh();
        }

        /// <summary>
        /// Keeps the window over the given form until it closes.
        /// </summary>
        public static void SetOwner(Form owner)
        {
            if (window != null)
            {
                window.Owner = owner;
            }
        }

        /// <summary>
        /// Closes the window.
        /// </summary>
        public static void CloseWindow()
        {
            if (window != null)
            {
                window.Close();
                window = null;
            }
        }
    }
}
