using System.Globalization;
using System.Threading;

namespace BraraTia.SoundFoundation.Core.Threading
{
    /// <summary>
    /// Set-up of threads.
    /// </summary>
    public static class ThreadEx
    {
        /// <summary>
        /// Makes the thread's UI culture, which picks the resources, the user's culture.
        /// </summary>
        public static void InitializeCurrentUICulture(Thread thread)
        {
            thread.CurrentUICulture = CultureInfo.CurrentCulture;
        }
    }
}
