using System.Linq;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundFoundation.Core
{
    /// <summary>
    /// Checks the text of a file or folder path.
    /// </summary>
    public static class FilePathValidator
    {
        private static readonly char[] InvalidChars = { '"', '<', '>', '|', '*', '?' };

        /// <summary>
        /// Returns invalid for a path that holds a character no path may hold.
        /// </summary>
        public static ValidationResult ValidateFilePath(string filePath)
        {
            if (filePath != null && filePath.Any(c => c < ' ' || InvalidChars.Contains(c)))
            {
                return new ValidationResult(false, MessageResource.Message_InvalidFilePath);
            }
            return new ValidationResult(true, string.Empty);
        }
    }
}
