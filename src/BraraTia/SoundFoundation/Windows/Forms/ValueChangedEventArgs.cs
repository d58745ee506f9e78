using System;

namespace BraraTia.SoundFoundation.Windows.Forms
{
    /// <summary>
    /// Handles a change of a <see cref="NumericEdit"/> value.
    /// </summary>
    public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);

    /// <summary>
    /// Data of a value change.
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data of a value change.
        /// </summary>
        public ValueChangedEventArgs(bool commited, bool synchronized)
        {
            this.Commited = commited;
            this.Synchronized = synchronized;
        }

        /// <summary>True when the value is final.</summary>
        public bool Commited { get; private set; }

        /// <summary>True when the value was set by the program, not by the user.</summary>
        public bool Synchronized { get; private set; }
    }
}
