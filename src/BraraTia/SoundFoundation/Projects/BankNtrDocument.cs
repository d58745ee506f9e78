namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A bank document of the Nitro platform.
    /// </summary>
    public class BankNtrDocument : BankDocument
    {
        /// <summary>
        /// Creates an empty document of the type.
        /// </summary>
        public BankNtrDocument(string typeName)
            : base(typeName)
        {
        }
    }
}
