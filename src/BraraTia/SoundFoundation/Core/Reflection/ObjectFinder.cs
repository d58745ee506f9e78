using System;
using System.Collections.Generic;
using System.Reflection;

namespace BraraTia.SoundFoundation.Core.Reflection
{
    /// <summary>
    /// Finds objects through reflection.
    /// </summary>
    public static class ObjectFinder
    {
        /// <summary>
        /// Returns the values of the public static fields (GetField) and properties (GetProperty)
        /// of the type whose type is T.
        /// </summary>
        public static IEnumerable<T> FindStaticValues<T>(Type type, BindingFlags kinds)
        {
            BindingFlags flags = BindingFlags.Public | BindingFlags.Static;

            if ((kinds & BindingFlags.GetField) != 0)
            {
                foreach (FieldInfo field in type.GetFields(flags))
                {
                    if (typeof(T).IsAssignableFrom(field.FieldType))
                    {
                        yield return (T)field.GetValue(null);
                    }
                }
            }

            if ((kinds & BindingFlags.GetProperty) != 0)
            {
                foreach (PropertyInfo property in type.GetProperties(flags))
                {
                    if (typeof(T).IsAssignableFrom(property.PropertyType) &&
                        property.GetIndexParameters().Length == 0)
                    {
                        yield return (T)property.GetValue(null, null);
                    }
                }
            }
        }
    }
}
