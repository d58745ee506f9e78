using System.IO;

namespace BraraTia.SoundFoundation.Core.IO
{
    /// <summary>
    /// Path helpers.
    /// </summary>
    public static class PathUtility
    {
        /// <summary>
        /// Gets the absolute form of a path.
        /// </summary>
        public static string GetFullPath(string path)
        {
            return Path.GetFullPath(path);
        }
    }
}
