// Stand-in for the sound runtime's pan settings (PanMode, PanCurve).
namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// How a stereo voice is panned.
    /// </summary>
    public enum PanMode
    {
        /// <summary>
        /// Each side is panned as a mono voice.
        /// </summary>
        Dual,

        /// <summary>
        /// The far side is turned down.
        /// </summary>
        Balance,
    }

    /// <summary>
    /// Pan law: curve shape and level at the centre.
    /// </summary>
    public enum PanCurve
    {
        SquareRoot0dB,
        SquareRoot03dB,
        SquareRoot06dB,
        Sine0dB,
        Sine03dB,
        Sine06dB,
        Linear0dB,
        Linear03dB,
        Linear06dB,
    }
}
