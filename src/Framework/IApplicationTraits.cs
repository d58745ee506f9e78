using System.Drawing;
using System.Reflection;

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
    }
}
