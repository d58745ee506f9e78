using System;

namespace BraraTia.ToolDevelopmentKit
{
    /// <summary>
    /// Checks that throw when a condition does not hold.
    /// </summary>
    public static class Ensure
    {
        /// <summary>
        /// Checks of method arguments.
        /// </summary>
        public static class Argument
        {
            /// <summary>
            /// Throws ArgumentNullException when the argument is null.
            /// </summary>
            public static void NotNull(object argument)
            {
                if (argument == null)
                {
                    throw new ArgumentNullException();
                }
            }
        }
    }
}
