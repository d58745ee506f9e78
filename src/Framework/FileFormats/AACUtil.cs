using System;
using System.IO;

namespace BraraTia.SoundMaker.Framework.FileFormats
{
    /// <summary>
    /// Tells AAC files by their extension.
    /// </summary>
    public static class AACUtil
    {
        /// <summary>
        /// Whether the path has the AAC extension of the application configuration.
        /// </summary>
        public static bool IsAACFile(string filePath)
        {
            return !string.IsNullOrEmpty(filePath) && AppConfiguration.AACFileExtension != null &&
                string.Equals(Path.GetExtension(filePath), AppConfiguration.AACFileExtension, StringComparison.OrdinalIgnoreCase);
        }
    }
}
