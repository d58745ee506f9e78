using System.Reflection;

namespace BraraTia.SoundMaker.Framework
{
    /// <summary>
    /// What an application is made of.
    /// </summary>
    public interface IApplicationTraits
    {
        /// <summary>Gets the application's assembly.</summary>
        Assembly ApplicationAssembly { get; }
    }
}
