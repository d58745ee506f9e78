namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Marks a <see cref="DockingPage"/> shown as a tool window of the main window.
    /// </summary>
    public interface IToolWindowPage
    {
    }
}
