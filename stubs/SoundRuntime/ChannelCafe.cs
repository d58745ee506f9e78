// Stand-in for the sound runtime's voice (ChannelCafe): plays a wave's 16-bit PCM at its pitch,
// volume and pan into the buffer that Global.AXSynthesize fills.
using System;

namespace BraraTia.SoundRuntime
{
    /// <summary>
    /// A voice of the mixer.
    /// </summary>
    public class ChannelCafe
    {
        /// <summary>
        /// Output format a preview renders to.
        /// </summary>
        public enum RendererType
        {
            Mono32KHz,
            Stereo48KHz,
        }

        private int channelCount = 1;
        private float userVolume = 1f;
        private float userPan;
        private PanMode panMode = PanMode.Dual;
        private PanCurve panCurve = PanCurve.SquareRoot0dB;
        private float pitchRatio = 1f;
        private float mainSend;
        private int releaseFrames = 1;

        private WaveInfo wave;
        private double position;
        private int framesToNoteOff;
        private bool active;
        private bool paused;
        private bool releasing;
        private float envelope;
        private float releaseStep;

        /// <summary>
        /// Gain set by the sequence player that owns the note.
        /// </summary>
        internal float PlayerVolume = 1f;

        /// <summary>
        /// Takes a voice for a wave of 1 or 2 channels.
        /// </summary>
        public bool AllocChannel(int channelCount, int priority, RendererType rendererType)
        {
            if (channelCount < 1 || channelCount > Global.CHANNEL_COUNT)
            {
                return false;
            }

            lock (SoundSystemCafe.SyncRoot)
            {
                this.channelCount = channelCount;
            }

            return true;
        }

        /// <summary>
        /// Linear volume, 1 = unchanged.
        /// </summary>
        public void SetUserVolume(float volume)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                userVolume = volume;
            }
        }

        /// <summary>
        /// Pan from -1 (left) through 0 (centre) to 1 (right).
        /// </summary>
        public void SetUserPan(float pan)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                userPan = Math.Max(-1f, Math.Min(1f, pan));
            }
        }

        public void SetPanMode(PanMode panMode)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                this.panMode = panMode;
            }
        }

        public void SetPanCurve(PanCurve panCurve)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                this.panCurve = panCurve;
            }
        }

        /// <summary>
        /// Playback speed ratio, 1 = original pitch.
        /// </summary>
        public void SetUserPitchRatio(float ratio)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                pitchRatio = ratio;
            }
        }

        /// <summary>
        /// Accepted; the stand-in applies no filter.
        /// </summary>
        public void SetBiquadFilter(int type, float value)
        {
        }

        /// <summary>
        /// Accepted; the stand-in applies no filter.
        /// </summary>
        public void SetUserLpfFreq(float freq)
        {
        }

        /// <summary>
        /// Release after note-off, 0 (about 3 seconds) to 127 (one frame).
        /// </summary>
        public void SetRelease(int release)
        {
            int shortness = 127 - Math.Max(0, Math.Min(127, release));
            lock (SoundSystemCafe.SyncRoot)
            {
                releaseFrames = 1 + shortness * shortness * 1000 / (127 * 127);
            }
        }

        /// <summary>
        /// Main send from -1 (silent) to 0 (full).
        /// </summary>
        public void SetMainSend(float send)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                mainSend = send;
            }
        }

        /// <summary>
        /// True from Start until the wave, its release, or a stop ends it.
        /// </summary>
        public bool IsActive()
        {
            return active;
        }

        public bool IsPause()
        {
            return paused;
        }

        /// <summary>
        /// Plays the wave from its first frame; a <paramref name="length"/> above 0 is a note
        /// length in frames, after which the voice is released.
        /// </summary>
        public void Start(WaveInfo waveInfo, int length)
        {
            if (waveInfo == null)
            {
                throw new ArgumentNullException("waveInfo");
            }

            lock (SoundSystemCafe.SyncRoot)
            {
                wave = waveInfo;
                position = 0;
                framesToNoteOff = length;
                paused = false;
                releasing = false;
                envelope = 1f;
                active = true;
                if (!SoundSystemCafe.Voices.Contains(this))
                {
                    SoundSystemCafe.Voices.Add(this);
                }
            }
        }

        public void Pause(bool pause)
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                paused = pause;
            }
        }

        /// <summary>
        /// Starts the release, of a paused voice too; the voice ends when it has faded out.
        /// </summary>
        public void NoteOff()
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                if (active && !releasing)
                {
                    paused = false;
                    releasing = true;
                    releaseStep = envelope / releaseFrames;
                }
            }
        }

        /// <summary>
        /// Ends the voice at once.
        /// </summary>
        public void Stop()
        {
            lock (SoundSystemCafe.SyncRoot)
            {
                active = false;
                releasing = false;
                SoundSystemCafe.Voices.Remove(this);
            }
        }

        /// <summary>
        /// Gives the voice back; it may be started again.
        /// </summary>
        public void FreeChannel()
        {
            Stop();
        }

        internal void ProcessFrame()
        {
            if (!active || paused)
            {
                return;
            }

            if (framesToNoteOff > 0 && --framesToNoteOff == 0)
            {
                NoteOff();
            }

            if (releasing)
            {
                envelope -= releaseStep;
                if (envelope <= 0f)
                {
                    Stop();
                }
            }
        }

        internal unsafe void Mix(float[] mix, int sampleRate)
        {
            if (!active || paused)
            {
                return;
            }

            float gain = userVolume * (1f + mainSend) * PlayerVolume * envelope;
            float[] left = new float[channelCount];
            float[] right = new float[channelCount];
            if (channelCount == 1)
            {
                Pan(userPan, out left[0], out right[0]);
            }
            else if (panMode == PanMode.Dual)
            {
                Pan(Math.Max(-1f, userPan - 1f), out left[0], out right[0]);
                Pan(Math.Min(1f, userPan + 1f), out left[1], out right[1]);
            }
            else
            {
                left[0] = 1f - Math.Max(0f, userPan);
                right[1] = 1f + Math.Min(0f, userPan);
            }

            double step = (double)wave.sampleRate / sampleRate * pitchRatio;
            uint end = wave.loopEnd;
            for (int frame = 0; frame < mix.Length / Global.CHANNEL_COUNT; frame++)
            {
                if (position >= end)
                {
                    Stop();
                    return;
                }

                long index = (long)position;
                long next = index + 1 < end ? index + 1 : (wave.loopFlag ? wave.loopStart : index);
                float fraction = (float)(position - index);
                for (int c = 0; c < channelCount; c++)
                {
                    short* data = (short*)wave.channelParam[c].dataAddr;
                    if (data == null)
                    {
                        continue;
                    }

                    float sample = (data[index] + (data[next] - data[index]) * fraction) * gain;
                    mix[frame * Global.CHANNEL_COUNT] += sample * left[c];
                    mix[frame * Global.CHANNEL_COUNT + 1] += sample * right[c];
                }

                position += step;
                if (wave.loopFlag && end > wave.loopStart)
                {
                    while (position >= end)
                    {
                        position -= end - wave.loopStart;
                    }
                }
            }
        }

        private void Pan(float pan, out float left, out float right)
        {
            float centre = 1f;
            switch (panCurve)
            {
                case PanCurve.SquareRoot03dB:
                case PanCurve.Sine03dB:
                case PanCurve.Linear03dB:
                    centre = 0.708f;
                    break;

                case PanCurve.SquareRoot06dB:
                case PanCurve.Sine06dB:
                case PanCurve.Linear06dB:
                    centre = 0.501f;
                    break;
            }

            float x = (pan + 1f) / 2f;
            left = Math.Min(1f, Curve(1f - x) / Curve(0.5f) * centre);
            right = Math.Min(1f, Curve(x) / Curve(0.5f) * centre);
        }

        private float Curve(float side)
        {
            switch (panCurve)
            {
                case PanCurve.Sine0dB:
                case PanCurve.Sine03dB:
                case PanCurve.Sine06dB:
                    return (float)Math.Sin(side * Math.PI / 2);

                case PanCurve.Linear0dB:
                case PanCurve.Linear03dB:
                case PanCurve.Linear06dB:
                    return side;

                default:
                    return (float)Math.Sqrt(side);
            }
        }
    }
}
