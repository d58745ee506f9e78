using System.Drawing;
using System.Reflection;
using BraraTia.SoundFoundation.Conversion;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// What an application is made of.
    /// </summary>
    public interface IApplicationTraits
    {
        /// <summary>Gets the product's name.</summary>
        string ProductName { get; }

        /// <summary>Gets the product's version.</summary>
        string ProductVersion { get; }

        /// <summary>Gets the application's assembly.</summary>
        Assembly ApplicationAssembly { get; }

        /// <summary>Gets the application's icon.</summary>
        Icon ApplicationIcon { get; }

        /// <summary>Gets what the lists are made of.</summary>
        ListTraits ListTraits { get; }

        /// <summary>Gets what the project's components are made of.</summary>
        SoundComponentTraits ComponentTraits { get; }

        /// <summary>Gets the document types and extensions of the intermediate files.</summary>
        SoundIntermediateOutputTraits IntermediateOutputTraits { get; }

        /// <summary>Gets the extensions of the binary files.</summary>
        SoundBinaryOutputTraits BinaryOutputTraits { get; }

        /// <summary>Gets what the project conversion is made of.</summary>
        SoundProjectConversionTraits ConversionTraits { get; }
    }
}
