/*
 * Extension method that maps the project pan mode to the runtime pan mode; Dual and Balance map by
 * name, and any other value throws ArgumentException.
 */
namespace BraraTia.SoundMaker.Preview
{
    using SoundRuntime = BraraTia.SoundRuntime;
    using SoundFoundation = BraraTia.SoundFoundation.Projects;

    public static class PanModeEx
    {
        public static SoundRuntime.PanMode ToRuntimePanMode(this SoundFoundation.PanMode value)
        {
            switch (value)
            {
                case SoundFoundation.PanMode.Dual:
                    return SoundRuntime.PanMode.Dual;

                case SoundFoundation.PanMode.Balance:
                    return SoundRuntime.PanMode.Balance;

                default:
                    throw new System.ArgumentException("invalid pan mode.");
            }
        }
    }
}
