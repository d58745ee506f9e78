using System;
using System.Collections.Generic;

namespace BraraTia.SoundMaker.Profile
{
    /// <summary>
    /// Measures what the sounds of a project use.
    /// </summary>
    public static class ProjectProfileService
    {
        /// <summary>
        /// The count of wave references a sound makes: its note-ons by bank, program, key and velocity.
        /// </summary>
        public static class MeasureWaveReferenceCount
        {
            /// <summary>
            /// The note-ons counted while a sound plays.
            /// </summary>
            public class Data
            {
                private readonly SortedDictionary<Tuple<int, int, int, int>, int> counts =
                    new SortedDictionary<Tuple<int, int, int, int>, int>();

                /// <summary>
                /// Gets the counts by bank, program, key and velocity, in that order.
                /// </summary>
                public IDictionary<Tuple<int, int, int, int>, int> Counts
                {
                    get { return this.counts; }
                }

                /// <summary>
                /// Counts one note-on.
                /// </summary>
                public void Count(int bankNo, int prgNo, int key, int velocity)
                {
                    Tuple<int, int, int, int> note = Tuple.Create(bankNo, prgNo, key, velocity);
                    int count;
                    this.counts.TryGetValue(note, out count);
                    this.counts[note] = count + 1;
                }
            }
        }
    }
}
