namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A bank document of the MELRATRO platform.
    /// </summary>
    public class BankRvlDocument : BankDocument
    {
        /// <summary>
        /// Creates an empty document of the type.
        /// </summary>
        public BankRvlDocument(string typeName)
            : base(typeName)
        {
        }
    }
}
