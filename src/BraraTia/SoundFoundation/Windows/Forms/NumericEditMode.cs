namespace BraraTia.SoundFoundation.Windows.Forms
{
    /// <summary>
    /// How a <see cref="NumericEdit"/> lets its value be edited.
    /// </summary>
    public enum NumericEditMode
    {
        /// <summary>An edit box with up-down buttons.</summary>
        EditBox = 0,

        /// <summary>An edit box with up-down buttons and a track bar.</summary>
        TrackbarAndEdit = 1,

        /// <summary>Same as <see cref="EditBox"/>.</summary>
        NormalMode = EditBox,

        /// <summary>Same as <see cref="EditBox"/>.</summary>
        Float = EditBox,

        /// <summary>Same as <see cref="EditBox"/>.</summary>
        FloatingPoint = EditBox,

        /// <summary>Same as <see cref="EditBox"/>.</summary>
        DragOrKeyInput = EditBox,

        /// <summary>Same as <see cref="TrackbarAndEdit"/>.</summary>
        Slider = TrackbarAndEdit,

        /// <summary>Same as <see cref="TrackbarAndEdit"/>.</summary>
        UpDownAndSlider = TrackbarAndEdit,

        /// <summary>Same as <see cref="TrackbarAndEdit"/>.</summary>
        MinusOneToOne = TrackbarAndEdit,
    }
}
