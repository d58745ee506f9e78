using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A bank of a sound set: the name sequence sounds refer to, and the bank file.
    /// </summary>
    public class SoundSetBank : Component
    {
        /// <summary>
        /// Creates a bank item.
        /// </summary>
        public SoundSetBank()
        {
            AddParameter("FilePath", new FilePathParameterValue(string.Empty));
        }

        /// <summary>The bank file.</summary>
        public string FilePath
        {
            get { return GetValue<string>("FilePath"); }
            set { SetValue("FilePath", value); }
        }
    }
}
