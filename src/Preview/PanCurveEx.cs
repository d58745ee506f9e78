/*
 * Extension method that converts the project model's pan curve enum to the sound runtime's enum,
 * pairing the nine members by names that differ only in spelling, for example SquareRoot0_3DB to
 * SquareRoot03dB.
 */
using System;

namespace BraraTia.SoundMaker.Preview
{
    using SoundRuntime = BraraTia.SoundRuntime;
    using SoundFoundation = BraraTia.SoundFoundation.Projects;

    public static class PanCurveEx
    {
        /// <summary>
        /// A plain switch with no fallback: any value outside the nine cases, such as an undefined
        /// integer cast to the enum, throws ArgumentException instead of choosing a default.
        /// </summary>
        public static SoundRuntime.PanCurve ToRuntimePanCurve(this SoundFoundation.PanCurve value)
        {
            switch (value)
            {
                case SoundFoundation.PanCurve.SquareRoot0DB:
                    return SoundRuntime.PanCurve.SquareRoot0dB;
                    
                case SoundFoundation.PanCurve.SquareRoot0_3DB:
                    return SoundRuntime.PanCurve.SquareRoot03dB;

                case SoundFoundation.PanCurve.SquareRoot0_6DB:
                    return SoundRuntime.PanCurve.SquareRoot06dB;

                case SoundFoundation.PanCurve.Sine0DB:
                    return SoundRuntime.PanCurve.Sine0dB;

                case SoundFoundation.PanCurve.Sine0_3DB:
                    return SoundRuntime.PanCurve.Sine03dB;

                case SoundFoundation.PanCurve.Sine0_6DB:
                    return SoundRuntime.PanCurve.Sine06dB;

                case SoundFoundation.PanCurve.Linear0DB:
                    return SoundRuntime.PanCurve.Linear0dB;

                case SoundFoundation.PanCurve.Linear0_3DB:
                    return SoundRuntime.PanCurve.Linear03dB;

                case SoundFoundation.PanCurve.Linear0_6DB:
                    return SoundRuntime.PanCurve.Linear06dB;

                default:
                    throw new System.ArgumentException("invalid pan curve.");
            }
        }
    }
}
