using System;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// Handles an event on a bank service.
    /// </summary>
    public delegate void BankServiceEventHandler(object sender, BankServiceEventArgs e);

    /// <summary>
    /// The data of an event on a bank service.
    /// </summary>
    public class BankServiceEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data.
        /// </summary>
        public BankServiceEventArgs(BankService bankService)
        {
            this.BankService = bankService;
        }

        /// <summary>The bank service.</summary>
        public BankService BankService { get; private set; }
    }
}
