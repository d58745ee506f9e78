using System.Drawing;
using System.Reflection;
using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// What an application is made of, set piece by piece.
    /// </summary>
    public class ApplicationTraits : IApplicationTraits
    {
        /// <summary>Gets or sets the product's name.</summary>
        public string ProductName { get; set; }

        /// <summary>Gets or sets the product's version.</summary>
        public string ProductVersion { get; set; }

        /// <summary>Gets or sets the application's assembly.</summary>
        public Assembly ApplicationAssembly { get; set; }

        /// <summary>Gets or sets the application's icon.</summary>
        public Icon ApplicationIcon { get; set; }

        /// <summary>Gets or sets what the lists are made of.</summary>
        public ListTraits ListTraits { get; set; }

        /// <summary>Gets or sets what the project's components are made of.</summary>
        public SoundComponentTraits ComponentTraits { get; set; }

        /// <summary>Gets or sets the document types and extensions of the intermediate files.</summary>
        public SoundIntermediateOutputTraits IntermediateOutputTraits { get; set; }

        /// <summary>Gets or sets the extensions of the binary files.</summary>
        public SoundBinaryOutputTraits BinaryOutputTraits { get; set; }

        /// <summary>Gets or sets what the project conversion is made of.</summary>
        public SoundProjectConversionTraits ConversionTraits { get; set; }
    }
}
