using BraraTia.SoundFoundation.Documents;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A bank document.
    /// </summary>
    public class BankDocument : Document
    {
        /// <summary>
        /// Creates an empty bank document of the type.
        /// </summary>
        public BankDocument(string typeName)
            : base(typeName)
        {
            this.Bank = new Bank();
        }

        /// <summary>The bank.</summary>
        public Bank Bank { get; set; }
    }
}
