namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A user's hold on an open bank; the bank closes when its last reference closes.
    /// </summary>
    public class BankServiceReference
    {
        private readonly BankServiceDictionary _owner;

        internal BankServiceReference(BankServiceDictionary owner, BankService target)
        {
            _owner = owner;
            this.Target = target;
        }

        /// <summary>The bank service.</summary>
        public BankService Target { get; private set; }

        /// <summary>
        /// Lets go of the bank.
        /// </summary>
        public void Close()
        {
            if (this.Target != null)
            {
                _owner.Release(this.Target);
                this.Target = null;
            }
        }
    }
}
