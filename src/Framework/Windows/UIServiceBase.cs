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
    }
}
