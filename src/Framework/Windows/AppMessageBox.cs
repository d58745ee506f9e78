namespace BraraTia.SoundMaker.Framework.Windows
{
    /// <summary>
    /// The buttons of a message box.
    /// </summary>
    public enum AppMessageBoxButton
    {
        /// <summary>OK.</summary>
        OK,

        /// <summary>Yes, No and Cancel.</summary>
        YesNoCancel,
    }

    /// <summary>
    /// The icon of a message box.
    /// </summary>
    public enum AppMessageBoxImage
    {
        /// <summary>No icon.</summary>
        None,

        /// <summary>A question mark.</summary>
        Question,
    }

    /// <summary>
    /// The answer given to a message box.
    /// </summary>
    public enum AppMessageBoxResult
    {
        /// <summary>No answer.</summary>
        None,

        /// <summary>OK.</summary>
        OK,

        /// <summary>Yes.</summary>
        Yes,

        /// <summary>No.</summary>
        No,

        /// <summary>Cancel.</summary>
        Cancel,
    }
}
