// Stand-in for the sound runtime's sound system (SoundSystemCafe): a background thread that runs
// the mixer frame by frame at real-time pace and throws the output away.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// The sound thread, its lock, and the set of sounding voices.
    /// </summary>
    public static class SoundSystemCafe
    {
        private const int OutputSampleRate = 32000;

        internal static readonly object SyncRoot = new object();

        internal static readonly List<ChannelCafe> Voices = new List<ChannelCafe>();

        internal static readonly List<SequenceSoundPlayerCafe> Players = new List<SequenceSoundPlayerCafe>();

        private static int lastHandle;
        private static Thread soundThread;
        private static volatile bool shuttingDown;
        private static volatile bool paused;

        /// <summary>
        /// Starts the sound thread; the two arguments of the console runtime are not used here.
        /// </summary>
        public static void InitSoundSystem(int threadPriority, int bufferCount)
        {
            if (soundThread != null)
            {
                return;
            }

            shuttingDown = false;
            soundThread = new Thread(RunSoundThread) { IsBackground = true, Name = "SoundRuntime" };
            soundThread.Start();
        }

        /// <summary>
        /// Stops every voice and ends the sound thread.
        /// </summary>
        public static void ShutdownSoundSystem()
        {
            if (soundThread == null)
            {
                return;
            }

            shuttingDown = true;
            soundThread.Join();
            soundThread = null;
            StopAllVoices();
        }

        /// <summary>
        /// Advances one frame: sequence ticks and their note-ons, note lengths, release tails.
        /// </summary>
        public static void SoundFrameProcess()
        {
            lock (SyncRoot)
            {
                foreach (SequenceSoundPlayerCafe player in Players.ToArray())
                {
                    player.ProcessFrame();
                }

                foreach (ChannelCafe voice in Voices.ToArray())
                {
                    voice.ProcessFrame();
                }
            }
        }

        /// <summary>
        /// Stops (true) or resumes (false) the sound thread; while it is stopped the caller runs
        /// the frames itself.
        /// </summary>
        public static void SoundThreadPause(bool pause)
        {
            lock (SyncRoot)
            {
                paused = pause;
            }
        }

        /// <summary>
        /// Ends every voice at once.
        /// </summary>
        public static void StopAllVoices()
        {
            lock (SyncRoot)
            {
                foreach (ChannelCafe voice in Voices.ToArray())
                {
                    voice.Stop();
                }
            }
        }

        /// <summary>
        /// Number of voices still sounding, release tails and paused voices included.
        /// </summary>
        public static int GetActiveVoiceCount()
        {
            lock (SyncRoot)
            {
                return Voices.Count;
            }
        }

        /// <summary>
        /// Takes the (re-entrant) lock that the sound thread holds while it runs a frame.
        /// </summary>
        public static void LockSoundThread()
        {
            Monitor.Enter(SyncRoot);
        }

        /// <summary>
        /// Releases the lock taken by <see cref="LockSoundThread"/>.
        /// </summary>
        public static void UnlockSoundThread()
        {
            Monitor.Exit(SyncRoot);
        }

        internal static IntPtr NewHandle()
        {
            return new IntPtr(Interlocked.Increment(ref lastHandle));
        }

        private static void RunSoundThread()
        {
            short[] buffer = new short[Global.CHANNEL_COUNT * Global.MSEC_PER_FRAME * OutputSampleRate / 1000];
            Stopwatch clock = Stopwatch.StartNew();
            long framesDone = 0;
            while (!shuttingDown)
            {
                long framesDue = clock.ElapsedMilliseconds / Global.MSEC_PER_FRAME;
                lock (SyncRoot)
                {
                    // Frames missed while paused or late are skipped, not caught up.
                    if (paused || framesDue - framesDone > 100)
                    {
                        framesDone = framesDue;
                    }

                    for (; framesDone < framesDue; framesDone++)
                    {
                        SoundFrameProcess();
                        Global.AXSynthesize(buffer, OutputSampleRate);
                    }
                }

                Thread.Sleep(Global.MSEC_PER_FRAME);
            }
        }
    }
}
