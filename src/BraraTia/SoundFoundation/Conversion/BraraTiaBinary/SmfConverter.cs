namespace BraraTia.SoundFoundation.Conversion.BraraTiaBinary
{
    /// <summary>
    /// The SMF converter program, which turns a standard MIDI file into a text sequence.
    /// </summary>
    public class SmfConverter
    {
        /// <summary>
        /// Creates the converter that runs the program at <paramref name="converterExePath"/>.
        /// </summary>
        public SmfConverter(string converterExePath)
        {
            ConverterExePath = converterExePath;
        }

        /// <summary>Gets the path of the converter program.</summary>
        public string ConverterExePath { get; private set; }
    }
}
