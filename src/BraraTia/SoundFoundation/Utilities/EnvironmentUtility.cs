using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BraraTia.SoundFoundation.Utilities
{
    /// <summary>
    /// Clean-up of the process environment.
    /// </summary>
    public static class EnvironmentUtility
    {
        /// <summary>
        /// Removes the environment variables whose names repeat another's but for case, keeping
        /// the first, since starting a process fails on such names.
        /// </summary>
        public static void RemoveMultipleEnvironmentVariables()
        {
            IEnumerable<string> names = System.Environment.GetEnvironmentVariables().Keys.Cast<string>();
            foreach (IGrouping<string, string> group in names.GroupBy(n => n, StringComparer.OrdinalIgnoreCase))
            {
                foreach (string name in group.Skip(1))
                {
                    System.Environment.SetEnvironmentVariable(name, null);
                }
            }
        }
    }
}
