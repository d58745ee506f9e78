using System;

namespace BraraTia.SoundFoundation.Core.Parameters
{
    /// <summary>
    /// Handles a parameter event.
    /// </summary>
    public delegate void ParameterEventHandler(object sender, ParameterEventArgs e);

    /// <summary>
    /// The data of a parameter event: the key of the parameter.
    /// </summary>
    public class ParameterEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data.
        /// </summary>
        public ParameterEventArgs(string key)
        {
            this.Key = key;
        }

        /// <summary>The key of the parameter.</summary>
        public string Key { get; private set; }
    }
}
