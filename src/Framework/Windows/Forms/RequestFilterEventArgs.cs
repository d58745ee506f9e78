using System;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Carries the filter of a file dialog.
    /// </summary>
    public class RequestFilterEventArgs : EventArgs
    {
        /// <summary>Gets or sets the filter, as OpenFileDialog.Filter takes it.</summary>
        public string Filter { get; set; }
    }
}
