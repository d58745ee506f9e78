using System;
using System.IO;

namespace BraraTia.SoundFoundation.Core.IO
{
    /// <summary>
    /// Relative path helpers.
    /// </summary>
    public static class PathEx
    {
        /// <summary>
        /// Returns the path relative to the folder basePath; a path on another root stays full.
        /// </summary>
        public static string MakeRelative(string path, string basePath)
        {
            string folder = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Uri relative = new Uri(folder).MakeRelativeUri(new Uri(Path.GetFullPath(path)));
            if (relative.IsAbsoluteUri)
            {
                return Path.GetFullPath(path);
            }
            return Uri.UnescapeDataString(relative.OriginalString).Replace('/', Path.DirectorySeparatorChar);
        }
    }
}
