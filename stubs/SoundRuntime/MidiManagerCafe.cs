// Stand-in for the sound runtime's MIDI manager (MidiManagerCafe): MIDI inputs of the fixed
// RuntimeDeviceList (which send nothing) and the tool's own messages, whose note-ons call the
// registered note-on callback as a played MIDI note would.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// Turns MIDI messages into notes through the note-on callback.
    /// </summary>
    public class MidiManagerCafe
    {
        private const int MidiChannelCount = 16;

        private readonly IntPtr ownPlayer = SoundSystemCafe.NewHandle();
        private readonly Dictionary<uint, IntPtr> inputPlayers = new Dictionary<uint, IntPtr>();
        private readonly int[] programs = new int[MidiChannelCount];
        private readonly Dictionary<int, ChannelCafe> sounding = new Dictionary<int, ChannelCafe>();
        private readonly Stopwatch sinceLastMessage = new Stopwatch();

        private NoteOnCallback callback;
        private object userData;

        /// <summary>
        /// Sets the callback that starts a channel for each note-on.
        /// </summary>
        public void Setup(NoteOnCallback callback, object userData)
        {
            this.callback = callback;
            this.userData = userData;
        }

        /// <summary>
        /// Opens a MIDI input of <see cref="RuntimeDeviceList.MidiInDeviceNames"/>; false for an
        /// unknown device.
        /// </summary>
        public bool OpenMidiIn(uint deviceId)
        {
            if (deviceId >= RuntimeDeviceList.MidiInDeviceNames.Length)
            {
                return false;
            }

            if (!inputPlayers.ContainsKey(deviceId))
            {
                inputPlayers.Add(deviceId, SoundSystemCafe.NewHandle());
            }

            return true;
        }

        /// <summary>
        /// The player handle that the callback receives for notes from an opened input;
        /// IntPtr.Zero for an input not opened.
        /// </summary>
        public IntPtr GetSequenceSoundPlayerHandle(uint deviceId)
        {
            IntPtr player;
            return inputPlayers.TryGetValue(deviceId, out player) ? player : IntPtr.Zero;
        }

        /// <summary>
        /// Sets the program of a channel of the manager's own player.
        /// </summary>
        public void ProgramChange(int channel, int program)
        {
            programs[channel] = program;
        }

        /// <summary>
        /// Sets the program of a channel of an input's player; its inputs send no notes.
        /// </summary>
        public void ProgramChange(uint deviceId, int channel, int program)
        {
        }

        /// <summary>
        /// Plays a MIDI message on the manager's own player: note-on (0x9n) and note-off (0x8n,
        /// or note-on with velocity 0).
        /// </summary>
        public void SendMidiMessage(int status, int data1, int data2)
        {
            sinceLastMessage.Restart();
            int channel = status & 0x0F;
            int note = channel << 8 | data1;
            lock (SoundSystemCafe.SyncRoot)
            {
                bool noteOn = (status & 0xF0) == 0x90 && data2 > 0;
                if ((status & 0xF0) == 0x80 || (status & 0xF0) == 0x90)
                {
                    ChannelCafe previous;
                    if (sounding.TryGetValue(note, out previous))
                    {
                        previous.NoteOff();
                        sounding.Remove(note);
                    }
                }

                if (noteOn && callback != null)
                {
                    NoteOnInfo info = new NoteOnInfo { prgNo = programs[channel], key = data1, velocity = data2 };
                    ChannelCafe started = callback(ownPlayer, 0, ref info, userData);
                    if (started != null)
                    {
                        sounding[note] = started;
                    }
                }
            }
        }

        /// <summary>
        /// True when a MIDI message came within the last <paramref name="msec"/> milliseconds.
        /// </summary>
        public bool IsActive(uint msec)
        {
            return sinceLastMessage.IsRunning && sinceLastMessage.ElapsedMilliseconds <= msec;
        }

        /// <summary>
        /// Releases every sounding note and sets every program back to 0.
        /// </summary>
        public void Reset()
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                foreach (ChannelCafe channel in sounding.Values)
                {
                    channel.NoteOff();
                }

                sounding.Clear();
                Array.Clear(programs, 0, MidiChannelCount);
            }
        }

        /// <summary>
        /// Resets and closes every input.
        /// </summary>
        public void Shutdown()
        {
            Reset();
            inputPlayers.Clear();
        }
    }
}
