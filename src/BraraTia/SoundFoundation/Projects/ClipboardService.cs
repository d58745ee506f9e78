using System;
using System.Collections.Generic;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The tables of copy and paste as text: the component types an element name of the text
    /// makes, and the child type each container type takes.
    /// </summary>
    public static class ClipboardService
    {
        private static readonly Dictionary<string, Type[]> _textTypeTable = new Dictionary<string, Type[]>()
        {
            { "StreamSound", new Type[] { typeof(StreamSound) } },
            { "StreamSoundTrack", new Type[] { typeof(StreamSoundTrack) } },
            { "SequenceSound", new Type[] { typeof(SequenceSound) } },
            { "WaveSound", new Type[] { typeof(WaveSound) } },
            { "Bank", new Type[] { typeof(SoundSetBank) } },
        };

        private static readonly Dictionary<Type, Type> _typeChildrenTypeTable = new Dictionary<Type, Type>()
        {
            { typeof(StreamSoundPack), typeof(StreamSound) },
            { typeof(SequenceSoundPack), typeof(SequenceSound) },
            { typeof(SoundSetBankPack), typeof(SoundSetBank) },
            { typeof(StreamSound), typeof(StreamSoundTrack) },
            { typeof(SequenceSoundSet), typeof(SequenceSound) },
            { typeof(WaveSoundSet), typeof(WaveSound) },
        };

        /// <summary>The component types made from each element name of a text.</summary>
        public static Dictionary<string, Type[]> TextTypeTable
        {
            get { return _textTypeTable; }
        }

        /// <summary>The child type made when pasting into each container type.</summary>
        public static Dictionary<Type, Type> TypeChildrenTypeTable
        {
            get { return _typeChildrenTypeTable; }
        }
    }
}
