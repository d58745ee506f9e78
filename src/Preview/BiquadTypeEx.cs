/*
 * Translates a project biquad filter type into the integer code used on the runtime side. None
 * becomes -1, and the six built-in filters OnePole through AllPass become 0 to 5. The sixty-four
 * user types User0 to User63 become 64 to 127, so no case yields 6 to 63. Any other value, such as
 * an integer cast to BiquadType that matches no listed member, throws ArgumentException.
 */
using System;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Preview
{
    public static class BiquadTypeEx
    {
        /// <summary>
        /// The result always lies between -1 and 127. Each built-in type keeps a small code, and
        /// each UserN is 64 + N; for example, User10 gives 74.
        /// </summary>
        public static int ToRuntimeBiquadFilterType(this BiquadType value)
        {
            switch (value)
            {
                // The default label is written first, but C# only takes it when no case label
                // matches, so its position changes nothing.
                default:
                    throw new ArgumentException("invalid biquad type.");
                // -1 lies outside both the built-in range 0 to 5 and the user range 64 to 127, so
                // it can't be mistaken for a filter code.
                case BiquadType.None:
                    return -1;

                case BiquadType.OnePole:
                    return 0;

                case BiquadType.LowPass:
                    return 1;

                case BiquadType.HighPass:
                    return 2;

                case BiquadType.BandPass:
                    return 3;

                case BiquadType.Notch:
                    return 4;

                case BiquadType.AllPass:
                    return 5;

                // User codes begin at 64 rather than at 6, which leaves 6 to 63 free. A new
                // built-in type could take a code there without shifting any user code.
                case BiquadType.User0:
                    return 64;

                case BiquadType.User1:
                    return 65;
                    
                case BiquadType.User2:
                    return 66;

                case BiquadType.User3:
                    return 67;

                case BiquadType.User4:
                    return 68;

                case BiquadType.User5:
                    return 69;

                case BiquadType.User6:
                    return 70;

                case BiquadType.User7:
                    return 71;

                case BiquadType.User8:
                    return 72;

                case BiquadType.User9:
                    return 73;

                case BiquadType.User10:
                    return 74;

                case BiquadType.User11:
                    return 75;

                case BiquadType.User12:
                    return 76;

                case BiquadType.User13:
                    return 77;

                case BiquadType.User14:
                    return 78;

                case BiquadType.User15:
                    return 79;

                // The offset of 64 holds all the way: User16 returns 16 + 64 = 80.
                case BiquadType.User16:
                    return 80;

                case BiquadType.User17:
                    return 81;

                case BiquadType.User18:
                    return 82;

                case BiquadType.User19:
                    return 83;

                case BiquadType.User20:
                    return 84;

                case BiquadType.User21:
                    return 85;

                case BiquadType.User22:
                    return 86;

                case BiquadType.User23:
                    return 87;

                case BiquadType.User24:
                    return 88;

                case BiquadType.User25:
                    return 89;

                case BiquadType.User26:
                    return 90;

                case BiquadType.User27:
                    return 91;

                case BiquadType.User28:
                    return 92;

                case BiquadType.User29:
                    return 93;

                case BiquadType.User30:
                    return 94;

                case BiquadType.User31:
                    return 95;

                // User32 sits at 96, the midpoint of the user range.
                case BiquadType.User32:
                    return 96;

                case BiquadType.User33:
                    return 97;

                case BiquadType.User34:
                    return 98;

                case BiquadType.User35:
                    return 99;

                case BiquadType.User36:
                    return 100;

                case BiquadType.User37:
                    return 101;

                case BiquadType.User38:
                    return 102;

                case BiquadType.User39:
                    return 103;

                case BiquadType.User40:
                    return 104;

                case BiquadType.User41:
                    return 105;

                case BiquadType.User42:
                    return 106;

                case BiquadType.User43:
                    return 107;

                case BiquadType.User44:
                    return 108;

                case BiquadType.User45:
                    return 109;

                case BiquadType.User46:
                    return 110;

                case BiquadType.User47:
                    return 111;

                case BiquadType.User48:
                    return 112;

                case BiquadType.User49:
                    return 113;

                case BiquadType.User50:
                    return 114;

                case BiquadType.User51:
                    return 115;

                case BiquadType.User52:
                    return 116;

                case BiquadType.User53:
                    return 117;

                case BiquadType.User54:
                    return 118;

                case BiquadType.User55:
                    return 119;

                case BiquadType.User56:
                    return 120;

                case BiquadType.User57:
                    return 121;

                case BiquadType.User58:
                    return 122;

                case BiquadType.User59:
                    return 123;

                case BiquadType.User60:
                    return 124;

                case BiquadType.User61:
                    return 125;

                case BiquadType.User62:
                    return 126;

                // User63 is the last member handled, and 127 is the largest code this method can
                // return.
                case BiquadType.User63:
                    return 127;
            }

        }
    }
}
