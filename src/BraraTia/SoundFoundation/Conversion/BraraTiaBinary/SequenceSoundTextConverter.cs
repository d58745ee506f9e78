namespace BraraTia.SoundFoundation.Conversion.BraraTiaBinary
{
    /// <summary>
    /// The text sequence converter program, which turns a text sequence into a binary sequence.
    /// </summary>
    public class SequenceSoundTextConverter
    {
        /// <summary>
        /// Creates the converter that runs the program at <paramref name="converterExePath"/>.
        /// </summary>
        public SequenceSoundTextConverter(string converterExePath)
        {
            ConverterExePath = converterExePath;
        }

        /// <summary>Gets the path of the converter program.</summary>
        public string ConverterExePath { get; private set; }
    }
}
