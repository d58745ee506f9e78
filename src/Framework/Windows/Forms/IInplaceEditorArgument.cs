namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The argument of an editor that edits a list cell in place.
    /// </summary>
    public interface IInplaceEditorArgument
    {
    }
}
