using System.Drawing;

namespace BraraTia.SoundMaker.Framework.Windows
{
    /// <summary>
    /// The base of the application's UI services.
    /// </summary>
    public abstract class UIServiceBase
    {
        /// <summary>The color that stands for transparent in the command images.</summary>
        public static Color TransparentColor
        {
            get { return Color.Magenta; }
        }

        /// <summary>
        /// Shows a message with an OK button.
        /// </summary>
        public AppMessageBoxResult ShowMessageBox(string text)
        {
            return this.ShowMessageBox(text, null, AppMessageBoxButton.OK, AppMessageBoxImage.None, AppMessageBoxResult.OK);
        }

        /// <summary>
        /// Shows a message with a caption and an OK button.
        /// </summary>
        public AppMessageBoxResult ShowMessageBox(string text, string caption)
        {
            return this.ShowMessageBox(text, caption, AppMessageBoxButton.OK, AppMessageBoxImage.None, AppMessageBoxResult.OK);
        }

        /// <summary>
        /// Shows a message with the given buttons and icon; returns the answer.
        /// </summary>
        public AppMessageBoxResult ShowMessageBox(string text, AppMessageBoxButton button, AppMessageBoxImage image)
        {
            return this.ShowMessageBox(text, null, button, image, AppMessageBoxResult.None);
        }

        /// <summary>
        /// Shows a message; a null caption gives the product's name. Returns the answer.
        /// </summary>
        public abstract AppMessageBoxResult ShowMessageBox(
            string text, string caption, AppMessageBoxButton button, AppMessageBoxImage image, AppMessageBoxResult defaultResult);
    }
}
