namespace BraraTia.SoundMaker.Preview.Service
{
    /// <summary>
    /// Names the project parameters that hold the realtime-edit channels.
    /// </summary>
    public static class SoundProjectParameterTranslateSndEdit
    {
        /// <summary>Gets or sets the names of the sync, function and control port parameters.</summary>
        public static string[] SndEditParamNames { get; set; }
    }
}
