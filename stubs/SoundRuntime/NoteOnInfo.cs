// Stand-in for the sound runtime's note-on hook (NoteOnInfo, NoteOnCallback), through which a
// sequence or MIDI note asks the tool for a started channel.
using System;

namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// The note being started.
    /// </summary>
    public struct NoteOnInfo
    {
        public int prgNo;
        public int key;
        public int velocity;
    }

    /// <summary>
    /// Called for each note-on; returns the started channel that plays the note, or null.
    /// </summary>
    public delegate ChannelCafe NoteOnCallback(IntPtr seqPlayer, int bankNo, ref NoteOnInfo info, object userData);
}
