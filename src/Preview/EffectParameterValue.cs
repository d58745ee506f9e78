using System;
using System.Collections.Generic;
using BraraTia.SoundMaker.Framework.Preview.Communications;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// Helpers shared by the effect parameter classes.
    /// </summary>
    internal static class EffectParameterValue
    {
        /// <summary>
        /// Bytes of one effect record: the 12-byte common header and eleven 4-byte values.
        /// </summary>
        public const uint RecordSize = 56;

        private const int ValueCount = 11;

        /// <summary>
        /// Stores a value; returns whether it changed.
        /// </summary>
        public static bool Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            return true;
        }

        /// <summary>
        /// Fills the rest of the record after the given number of values with zeros.
        /// </summary>
        public static void WritePadding(ProtocolSoundWriter writer, int written)
        {
            for (int i = written; i < ValueCount; i++)
            {
                writer.Write((UInt32)0);
            }
        }
    }
}
