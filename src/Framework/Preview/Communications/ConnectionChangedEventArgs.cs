using System;

namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// Tells the new state of a connection group, and whether it was reached by an error.
    /// </summary>
    public class ConnectionChangedEventArgs : EventArgs
    {
        /// <summary>Creates the arguments for a state change.</summary>
        public ConnectionChangedEventArgs(ConnectionState state, bool isError)
        {
            State = state;
            IsError = isError;
        }

        /// <summary>The new state.</summary>
        public ConnectionState State { get; private set; }

        /// <summary>True when a connection failed or was lost.</summary>
        public bool IsError { get; private set; }
    }
}
