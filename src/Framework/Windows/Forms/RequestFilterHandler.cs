namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Asks for the filter of a file dialog.
    /// </summary>
    public delegate void RequestFilterHandler(RequestFilterEventArgs args);
}
