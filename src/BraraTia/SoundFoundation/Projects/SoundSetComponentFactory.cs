using System;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// Creates the components of sound sets and banks by their type names.
    /// </summary>
    public class SoundSetComponentFactory
    {
        /// <summary>
        /// Creates the component of the type name (the name of its model class).
        /// </summary>
        public virtual Component Create(string typeName)
        {
            Type type = typeof(Component).Assembly.GetType(typeof(Component).Namespace + "." + typeName);
            if (type == null || !typeof(Component).IsAssignableFrom(type))
            {
                throw new ArgumentException("unknown component type: " + typeName);
            }
            return (Component)Activator.CreateInstance(type);
        }
    }
}
