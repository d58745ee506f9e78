// Stand-in for the sound runtime's sequence player (SequenceSoundPlayerCafe): it steps through the
// tracks of a binary sequence (layout in SeqFileReaderCafe.cs) and plays each note on the channel
// that the note-on callback returns.
using System;
using System.Collections.Generic;

namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// Plays one sequence.
    /// </summary>
    public class SequenceSoundPlayerCafe
    {
        private const int TrackCount = 16;
        private const int VariableCount = 16;
        private const double TicksPerFrame = 96.0 * Global.MSEC_PER_FRAME / 1000;

        private static readonly short[] globalVariables = new short[VariableCount];

        private readonly short[] localVariables = new short[VariableCount];
        private readonly short[,] trackVariables = new short[TrackCount, VariableCount];
        private readonly IntPtr handle = SoundSystemCafe.NewHandle();
        private readonly Track[] tracks = new Track[TrackCount];
        private readonly List<Note> notes = new List<Note>();

        private NoteOnCallback callback;
        private object userData;
        private IntPtr seqData;
        private int seqOffset;
        private float volume = 1f;
        private bool started;
        private bool paused;

        public static short GetGlobalVariable(int varNo)
        {
            return globalVariables[varNo];
        }

        public static void SetGlobalVariable(int varNo, short value)
        {
            globalVariables[varNo] = value;
        }

        /// <summary>
        /// True from Start until Stop.
        /// </summary>
        public bool IsActive()
        {
            return started;
        }

        /// <summary>
        /// True once every track has ended and its last notes are over.
        /// </summary>
        public bool IsPlayFinished()
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                return started && !SoundSystemCafe.Players.Contains(this);
            }
        }

        public bool IsPause()
        {
            return paused;
        }

        /// <summary>
        /// Stops the player and forgets its set-up.
        /// </summary>
        public void Initialize()
        {
            Stop();
            callback = null;
            userData = null;
            seqData = IntPtr.Zero;
        }

        /// <summary>
        /// Sets the note-on callback; the track mask is taken from the sequence itself.
        /// </summary>
        public void Setup(uint allocTrackMask, NoteOnCallback callback, object userData)
        {
            this.callback = callback;
            this.userData = userData;
        }

        /// <summary>
        /// Sets the sequence and where its first track starts; the banks and wave archives are
        /// not read: each note gets its channel from the note-on callback.
        /// </summary>
        public void SetSeqData(IntPtr seq, IntPtr[] bankDatas, IntPtr[] waveArchives, bool[] waveArchiveExistFlags, int seqOffset)
        {
            seqData = seq;
            this.seqOffset = seqOffset;
        }

        /// <summary>
        /// Linear volume of every note, 1 = unchanged.
        /// </summary>
        public void SetVolume(float volume)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                this.volume = volume;
                foreach (Note note in notes)
                {
                    note.Channel.PlayerVolume = volume;
                }
            }
        }

        /// <summary>
        /// Accepted; the stand-in's voices have no priority.
        /// </summary>
        public void SetChannelPriority(int priority)
        {
        }

        public void Start()
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                Stop();
                if (seqData == IntPtr.Zero)
                {
                    return;
                }

                tracks[0] = new Track { Position = SeqFileReaderCafe.DataStart(seqData) + seqOffset };
                started = true;
                SoundSystemCafe.Players.Add(this);
            }
        }

        public void Pause(bool pause)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                paused = pause;
                foreach (Note note in notes)
                {
                    note.Channel.Pause(pause);
                }
            }
        }

        /// <summary>
        /// Ends the sequence; sounding notes are released.
        /// </summary>
        public void Stop()
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                foreach (Note note in notes)
                {
                    note.Channel.NoteOff();
                }

                notes.Clear();
                Array.Clear(tracks, 0, TrackCount);
                started = false;
                paused = false;
                SoundSystemCafe.Players.Remove(this);
            }
        }

        public short GetLocalVariable(int varNo)
        {
            return localVariables[varNo];
        }

        public void SetLocalVariable(int varNo, short value)
        {
            localVariables[varNo] = value;
        }

        public short GetTrackVariable(int trackNo, int varNo)
        {
            return trackVariables[trackNo, varNo];
        }

        public void SetTrackVariable(int trackNo, int varNo, short value)
        {
            trackVariables[trackNo, varNo] = value;
        }

        internal void ProcessFrame()
        {
            if (paused)
            {
                return;
            }

            for (int i = notes.Count - 1; i >= 0; i--)
            {
                notes[i].Ticks -= TicksPerFrame;
                if (notes[i].Ticks <= 0)
                {
                    notes[i].Channel.NoteOff();
                    notes.RemoveAt(i);
                }
            }

            bool playing = false;
            foreach (Track track in tracks)
            {
                if (track == null || track.Ended)
                {
                    continue;
                }

                track.Wait -= TicksPerFrame;
                while (!track.Ended && track.Wait <= 0)
                {
                    Step(track);
                }

                playing |= !track.Ended;
            }

            if (!playing && notes.Count == 0)
            {
                SoundSystemCafe.Players.Remove(this);
            }
        }

        private void Step(Track track)
        {
            int command = Read(track);
            if (command >= 0 && command < 0x80)
            {
                int velocity = Read(track);
                int length = ReadVariable(track);
                if (!track.Ended)
                {
                    NoteOn(track, command, velocity, length);
                }

                return;
            }

            switch (command)
            {
                case 0x80:
                    track.Wait += ReadVariable(track);
                    break;

                case 0x81:
                    track.Program = ReadVariable(track);
                    break;

                case 0x82:
                    track.Bank = Read(track);
                    break;

                case 0x88:
                    int trackNo = Read(track);
                    int offset = Read(track) << 16 | Read(track) << 8 | Read(track);
                    if (trackNo >= 0 && trackNo < TrackCount)
                    {
                        tracks[trackNo] = new Track { Position = SeqFileReaderCafe.DataStart(seqData) + offset };
                    }

                    break;

                case 0xFE:
                    track.Position += 2;
                    break;

                default:
                    track.Ended = true;
                    break;
            }
        }

        private void NoteOn(Track track, int key, int velocity, int length)
        {
            NoteOnInfo info = new NoteOnInfo { prgNo = track.Program, key = key, velocity = velocity };
            ChannelCafe channel = null;
            try
            {
                channel = callback?.Invoke(handle, track.Bank, ref info, userData);
            }
            catch (Exception)
            {
                // An exception cannot cross the runtime: the note is dropped.
            }

            if (channel != null)
            {
                channel.PlayerVolume = volume;
                notes.Add(new Note { Channel = channel, Ticks = length });
            }
        }

        private int Read(Track track)
        {
            int value = SeqFileReaderCafe.ReadByte(seqData, track.Position++);
            if (value < 0)
            {
                track.Ended = true;
            }

            return value;
        }

        private int ReadVariable(Track track)
        {
            int value = 0;
            int part;
            do
            {
                part = Read(track);
                value = value << 7 | (part & 0x7F);
            }
            while (part >= 0x80);

            return value;
        }

        private class Track
        {
            public int Position;
            public double Wait;
            public int Program;
            public int Bank;
            public bool Ended;
        }

        private class Note
        {
            public ChannelCafe Channel;
            public double Ticks;
        }
    }
}
