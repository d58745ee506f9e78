using BraraTia.SoundFoundation.Conversion.BraraTiaBinary;
using BraraTia.SoundFoundation.FileFormats.BraraTiaBinary;

namespace BraraTia.SoundFoundation.Conversion
{
    /// <summary>
    /// What a platform's project conversion is made of: its file traits, binary headers and
    /// converter programs.
    /// </summary>
    public class SoundProjectConversionTraits
    {
        /// <summary>
        /// Creates the traits; <paramref name="isLittleEndian"/> gives the byte order of the
        /// binaries.
        /// </summary>
        public SoundProjectConversionTraits(bool isLittleEndian)
        {
            IsLittleEndian = isLittleEndian;
        }

        /// <summary>Gets whether the binaries are little-endian.</summary>
        public bool IsLittleEndian { get; private set; }

        /// <summary>Gets or sets the intermediate file traits.</summary>
        public SoundIntermediateOutputTraits IntermediateOutputTraits { get; set; }

        /// <summary>Gets or sets the binary file traits.</summary>
        public SoundBinaryOutputTraits BinaryOutputTraits { get; set; }

        /// <summary>Gets or sets the binary signatures and versions.</summary>
        public BinaryFileInfo BinaryFileInfo { get; set; }

        /// <summary>Gets or sets the path of the text sequence converter.</summary>
        public string SequenceSoundTextConverterPath { get; set; }

        /// <summary>Gets or sets the path of the SMF converter.</summary>
        public string SmfConverterPath { get; set; }

        /// <summary>Gets or sets the text sequence converter.</summary>
        public SequenceSoundTextConverter SequenceSoundTextConverter { get; set; }

        /// <summary>Gets or sets the SMF converter.</summary>
        public SmfConverter SmfConverter { get; set; }

        /// <summary>Gets or sets the reader of binary sequences.</summary>
        public SequenceSoundBinaryReader SequenceSoundBinaryReader { get; set; }
    }
}
