using System.Reflection;

namespace BraraTia.SoundFoundation.Core.Reflection
{
    /// <summary>
    /// What an assembly says of itself.
    /// </summary>
    public static class AssemblyEx
    {
        /// <summary>
        /// Returns the assembly's title, or its name when it has none.
        /// </summary>
        public static string GetTitle(Assembly assembly)
        {
            AssemblyTitleAttribute title = (AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
            return title != null ? title.Title : assembly.GetName().Name;
        }
    }
}
