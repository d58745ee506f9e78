using System.Drawing;

namespace BraraTia.SoundFoundation.Core.Drawing
{
    /// <summary>
    /// Extensions of Bitmap.
    /// </summary>
    public static class BitmapEx
    {
        /// <summary>
        /// Returns a copy of the bitmap in which the given color is transparent.
        /// </summary>
        public static Bitmap MakeNewTransparent(this Bitmap bitmap, Color transparentColor)
        {
            Bitmap result = new Bitmap(bitmap);
            result.MakeTransparent(transparentColor);
            return result;
        }
    }
}
