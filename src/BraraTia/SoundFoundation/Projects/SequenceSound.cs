using System.Collections.Generic;
using System.Linq;
using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A sequence sound: its sequence file, start label and the banks its program numbers use.
    /// </summary>
    public class SequenceSound : Sound
    {
        /// <summary>The number of bank slots.</summary>
        public const int SoundSetBankCount = 4;

        /// <summary>
        /// Creates a sequence sound; its bank slots are the parameters "SoundSetBank0" to
        /// "SoundSetBank3" holding bank names.
        /// </summary>
        public SequenceSound()
        {
            AddParameter("FilePath", new FilePathParameterValue(string.Empty));
            AddParameter("FileType", new ParameterValue<SequenceSoundFileType>(SequenceSoundFileType.Text));
            AddParameter("StartPosition", new ParameterValue<string>(string.Empty));
            for (int i = 0; i < SoundSetBankCount; i++)
            {
                AddParameter("SoundSetBank" + i, new ParameterValue<string>(string.Empty));
            }
        }

        /// <summary>The sequence file.</summary>
        public string FilePath
        {
            get { return GetValue<string>("FilePath"); }
            set { SetValue("FilePath", value); }
        }

        /// <summary>The kind of the sequence file.</summary>
        public SequenceSoundFileType FileType
        {
            get { return GetValue<SequenceSoundFileType>("FileType"); }
            set { SetValue("FileType", value); }
        }

        /// <summary>The label the sequence starts at; empty starts at the top.</summary>
        public string StartPosition
        {
            get { return GetValue<string>("StartPosition"); }
            set { SetValue("StartPosition", value); }
        }

        /// <summary>The bank slots, by name.</summary>
        public IEnumerable<ComponentReference> SoundSetBankReferences
        {
            get
            {
                return Enumerable.Range(0, SoundSetBankCount)
                    .Select(i => new ComponentReference(GetValue<string>("SoundSetBank" + i)))
                    .ToArray();
            }
        }

        /// <summary>
        /// The banks of the slots, found by name in the project; null where a slot is empty or
        /// its bank is not found.
        /// </summary>
        public IList<SoundSetBank> SoundSetBanks
        {
            get
            {
                SoundProject project = GetRoot() as SoundProject;
                return this.SoundSetBankReferences
                    .Select(reference => reference.TargetName == string.Empty || project == null ?
                        null : project.FindComponents(reference.TargetName).OfType<SoundSetBank>().FirstOrDefault())
                    .ToArray();
            }
        }

        private Component GetRoot()
        {
            Component root = this;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            return root;
        }
    }
}
