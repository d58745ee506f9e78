namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The arguments of a list cell: how it is drawn and how it is edited.
    /// </summary>
    public class ListSubItemArgument
    {
        /// <summary>
        /// Creates the arguments; the lists here draw every cell as its text, so the drawing
        /// argument may be null.
        /// </summary>
        public ListSubItemArgument(object viewerArgument, IInplaceEditorArgument editorArgument)
        {
            this.EditorArgument = editorArgument;
        }

        /// <summary>The argument of the cell's editor.</summary>
        public IInplaceEditorArgument EditorArgument { get; private set; }
    }
}
