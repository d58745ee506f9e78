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

            /// <summary>
            /// Throws ArgumentException when the condition on the arguments is false.
            /// </summary>
            public static void True(bool condition)
            {
                if (!condition)
                {
                    throw new ArgumentException();
                }
            }

            /// <summary>
            /// Throws ArgumentException when the string argument is empty.
            /// </summary>
            public static void StringNotEmpty(string argument)
            {
                if (argument == string.Empty)
                {
                    throw new ArgumentException();
                }
            }
        }
    }
}
