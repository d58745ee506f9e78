namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The curve a pan follows.
    /// </summary>
    public enum PanCurve
    {
        SquareRoot0DB,
        SquareRoot0_3DB,
        SquareRoot0_6DB,
        Sine0DB,
        Sine0_3DB,
        Sine0_6DB,
        Linear0DB,
        Linear0_3DB,
        Linear0_6DB,
    }
}
