using System;
using System.Collections.Generic;
using System.Linq;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Preview.Player;
using BraraTia.SoundMaker.Preview.MCS.Viewer;

namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// A preview player: plays one sound on the PC or, connected, on the viewer, and holds the
    /// local and track sequence variables written to it.
    /// </summary>
    public class PreviewPlayerCafe : IDisposable
    {
        private readonly PreviewPlayerManagerCafe _manager;
        private readonly PreviewPlayerInformationCafe _information;
        private Sound _item;
        private PreviewSoundCafe _previewSound;
        private bool _repeat;
        private bool _stopping;

        /// <summary>
        /// Creates player <paramref name="index"/> of a manager; its type is set by SwitchPlayer.
        /// </summary>
        public PreviewPlayerCafe(PreviewPlayerManagerCafe manager, uint index)
        {
            if (manager == null) { throw new ArgumentNullException("manager"); }

            _manager = manager;
            Index = index;
            Type = PreviewPlayerType.Unknown;
            LocalVariables = new SeqVariableContainerSetCafe(new SeqVariableContainerIDCafe(SeqVariableType.Local, index, 0));
            TrackVariables = new TrackVariableContainerSetsCafe(index);
            Parameter = new PreviewPlayerParameterCafe();
            _information = new PreviewPlayerInformationCafe(this, PreviewPlayerState.Disabled);
            _information.StateChanged += OnInformationStateChanged;
        }

        /// <summary>Occurs before the sound changes.</summary>
        public event PreviewPlayerEventHandler SoundChanging;

        /// <summary>Occurs after the sound changed.</summary>
        public event PreviewPlayerEventHandler SoundChanged;

        /// <summary>Occurs when the play state changes.</summary>
        public event PreviewPlayerEventHandler PlayerStateChanged;

        /// <summary>Occurs when Repeat changes.</summary>
        public event PreviewPlayerEventHandler RepeatChanged;

        /// <summary>Occurs when a track is muted or unmuted.</summary>
        public event PreviewPlayerEventHandler MuteChanged;

        /// <summary>Gets the player's number.</summary>
        public uint Index { get; private set; }

        /// <summary>Gets where the player plays.</summary>
        public PreviewPlayerType Type { get; private set; }

        /// <summary>Gets the player's parameters (volume, pitch, pan ...).</summary>
        public PreviewPlayerParameterCafe Parameter { get; private set; }

        /// <summary>Gets the local variables.</summary>
        public SeqVariableContainerSetCafe LocalVariables { get; private set; }

        /// <summary>Gets the track variables.</summary>
        public TrackVariableContainerSetsCafe TrackVariables { get; private set; }

        /// <summary>
        /// Gets or sets the sound; setting another one stops the current one.
        /// </summary>
        public Sound Item
        {
            get { return _item; }
            set
            {
                if (value == _item) { return; }

                if (SoundChanging != null) { SoundChanging(this, EventArgs.Empty); }
                ReleasePreviewSound();
                _item = value;
                _information.State = value == null ? PreviewPlayerState.Disabled : PreviewPlayerState.Stopped;
                if (SoundChanged != null) { SoundChanged(this, EventArgs.Empty); }
            }
        }

        /// <summary>Gets the name shown for the sound.</summary>
        public string Text
        {
            get { return _item != null ? _item.Name : string.Empty; }
        }

        /// <summary>Gets the play state; Disabled without a sound.</summary>
        public PreviewPlayerState State
        {
            get { return _item == null ? PreviewPlayerState.Disabled : _information.State; }
        }

        /// <summary>Gets whether nothing plays.</summary>
        public bool Stopped
        {
            get { return State == PreviewPlayerState.Stopped || State == PreviewPlayerState.Disabled; }
        }

        /// <summary>Gets whether the sound plays or is being prepared.</summary>
        public bool Playing
        {
            get { return State == PreviewPlayerState.Playing || State == PreviewPlayerState.Preparing; }
        }

        /// <summary>Gets whether Play can run.</summary>
        public bool CanPlay
        {
            get { return _item != null; }
        }

        /// <summary>Gets whether Pause can run.</summary>
        public bool CanPause
        {
            get { return State == PreviewPlayerState.Playing || State == PreviewPlayerState.Paused; }
        }

        /// <summary>Gets whether Stop can run.</summary>
        public bool CanStop
        {
            get { return Playing || State == PreviewPlayerState.Paused; }
        }

        /// <summary>Gets whether Repeat can be set.</summary>
        public bool CanRepeat
        {
            get { return _item != null; }
        }

        /// <summary>Gets or sets whether the sound starts again when it ends by itself.</summary>
        public bool Repeat
        {
            get { return _repeat; }
            set
            {
                if (value == _repeat) { return; }
                _repeat = value;
                if (RepeatChanged != null) { RepeatChanged(this, EventArgs.Empty); }
            }
        }

        /// <summary>Gets whether a track of the sound is muted.</summary>
        public bool ContainsMuteTrack
        {
            get { return Tracks.Any(track => track.PreviewMute); }
        }

        /// <summary>Gets whether a track of the sound plays solo.</summary>
        public bool ContainsSoloPlayTrack
        {
            get { return Tracks.Any(track => track.PreviewSoloPlay); }
        }

        private IEnumerable<StreamSoundTrack> Tracks
        {
            get { return _item is StreamSound ? _item.Children.OfType<StreamSoundTrack>() : Enumerable.Empty<StreamSoundTrack>(); }
        }

        /// <summary>
        /// Creates the PC preview of a sound rendered at 32 kHz; null for another kind of sound.
        /// </summary>
        public static PreviewSoundCafe CreatePreviewSound(Sound sound)
        {
            return CreatePreviewSound(sound, OutputWaveFileRenderType.k32KHz);
        }

        /// <summary>
        /// Creates the PC preview of a sound; null for another kind of sound, or for a sequence
        /// sound with no project open.
        /// </summary>
        public static PreviewSoundCafe CreatePreviewSound(Sound sound, OutputWaveFileRenderType samplingRate)
        {
            if (sound is WaveSound)
            {
                return new PreviewWaveSoundCafe((WaveSound)sound, samplingRate);
            }
            if (sound is StreamSound)
            {
                return new PreviewStreamSoundCafe((StreamSound)sound, samplingRate);
            }
            if (sound is SequenceSound && ApplicationBase.Instance != null && ApplicationBase.Instance.ProjectService != null)
            {
                return new PreviewSequenceSoundCafe((SequenceSound)sound, ApplicationBase.Instance.ProjectService, samplingRate);
            }
            return null;
        }

        /// <summary>Plays the sound from its start.</summary>
        public void Play()
        {
            if (_item == null) { return; }

            Stop();
            if (Type == PreviewPlayerType.ViewerPlayer)
            {
                return;
            }

            if (_previewSound == null)
            {
                _previewSound = CreatePreviewSound(_item);
                if (_previewSound == null) { return; }
            }
            _previewSound.Load();
            _previewSound.Prepare();
            _previewSound.Play();
            _stopping = false;
            _information.Sound = _previewSound;
            _information.State = PreviewPlayerState.Playing;
        }

        /// <summary>Makes a sound the player's sound and plays it.</summary>
        public void Play(Sound sound)
        {
            Item = sound;
            Play();
        }

        /// <summary>Pauses a playing sound, or resumes a paused one.</summary>
        public void Pause()
        {
            if (_previewSound == null || !CanPause) { return; }

            bool pause = State == PreviewPlayerState.Playing;
            _previewSound.Pause(pause);
            _information.State = pause ? PreviewPlayerState.Paused : PreviewPlayerState.Playing;
        }

        /// <summary>Stops the sound (with its release).</summary>
        public void Stop()
        {
            if (_previewSound == null) { return; }

            _stopping = true;
            _previewSound.Stop();
        }

        /// <summary>Stops and empties the player.</summary>
        public void Reset()
        {
            Stop();
            Item = null;
        }

        /// <summary>Mutes or unmutes a track of the playing sound.</summary>
        public void MuteChannel(Component component, bool value)
        {
            if (_previewSound != null) { _previewSound.MuteChannel(component, value); }
            if (MuteChanged != null) { MuteChanged(this, EventArgs.Empty); }
        }

        /// <summary>Sends the player's parameters to the viewer now and with the next parameter packets.</summary>
        public void SetParameter()
        {
            if (Type == PreviewPlayerType.ViewerPlayer)
            {
                SetPreviewPlayerParameterPacket.Target = this;
                MCS.MCSSound.Instance.SetPreviewPlayerParameter();
            }
        }

        /// <summary>Applies a changed parameter of the player's sound to the playing sound.</summary>
        public void SetParameter(string name, Sound sound)
        {
            if (sound == _item && _previewSound != null) { _previewSound.SetParameter(name); }
        }

        /// <summary>Stops the player and plays from now on on the PC or on the viewer.</summary>
        public void SwitchPlayer(PreviewPlayerType type)
        {
            Stop();
            Type = type;
            _information.Sound = null;
            _manager.Settings.PlayerStateWatcher.Attach(_information);
        }

        /// <summary>Writes the checked local variables.</summary>
        public void SetLocalVariables()
        {
            if (_manager.IsSynchronizedViewer)
            {
                MCS.MCSSound.Instance.SetSeqVariables(LocalVariables.Edit);
                return;
            }

            PreviewSequenceSoundCafe sequence = SequencePreview;
            if (sequence == null) { return; }
            foreach (SeqVariableCafe variable in WrittenVariables(LocalVariables.Edit))
            {
                sequence.SetLocalVariable((int)variable.No, (short)variable.Value);
            }
        }

        /// <summary>Writes the checked variables of a track.</summary>
        public void SetTrackVariables(uint trackNo)
        {
            SeqVariableContainerCafe variables = TrackVariables.Items[trackNo].Edit;
            if (_manager.IsSynchronizedViewer)
            {
                MCS.MCSSound.Instance.SetSeqVariables(variables);
                return;
            }

            PreviewSequenceSoundCafe sequence = SequencePreview;
            if (sequence == null) { return; }
            foreach (SeqVariableCafe variable in WrittenVariables(variables))
            {
                sequence.SetTrackVariable((int)trackNo, (int)variable.No, (short)variable.Value);
            }
        }

        /// <summary>Writes the local and every track's variables.</summary>
        public void SetAllVariables()
        {
            SetLocalVariables();
            for (uint trackNo = 0; trackNo < TrackVariables.Items.Length; trackNo++)
            {
                SetTrackVariables(trackNo);
            }
        }

        /// <summary>Reads the local variables of the playing sequence into LocalVariables.Current.</summary>
        public void UpdateLocalVariables()
        {
            PreviewSequenceSoundCafe sequence = _previewSound as PreviewSequenceSoundCafe;
            SeqVariableContainerCafe current = LocalVariables.Current;
            current.LockVariableChangedEvent();
            foreach (SeqVariableCafe variable in current.Variables)
            {
                variable.Value = sequence != null ? sequence.GetLocalVariable((int)variable.No) : SeqVariableCafe.InvalidValue;
            }
            current.UnlockVariableChangedEvent();
        }

        /// <summary>Reads a track's variables of the playing sequence into its Current set.</summary>
        public void UpdateTrackVariables(uint trackNo)
        {
            PreviewSequenceSoundCafe sequence = _previewSound as PreviewSequenceSoundCafe;
            SeqVariableContainerCafe current = TrackVariables.Items[trackNo].Current;
            current.LockVariableChangedEvent();
            foreach (SeqVariableCafe variable in current.Variables)
            {
                variable.Value = sequence != null ? sequence.GetTrackVariable((int)trackNo, (int)variable.No) : SeqVariableCafe.InvalidValue;
            }
            current.UnlockVariableChangedEvent();
        }

        public void Dispose()
        {
            ReleasePreviewSound();
            if (_manager.Settings != null && _manager.Settings.PlayerStateWatcher != null)
            {
                _manager.Settings.PlayerStateWatcher.Detach(_information);
            }
        }

        /// <summary>
        /// The preview of a sequence item, made on first use so that variables written before Play
        /// are kept for it.
        /// </summary>
        private PreviewSequenceSoundCafe SequencePreview
        {
            get
            {
                if (_previewSound == null && _item is SequenceSound)
                {
                    _previewSound = CreatePreviewSound(_item);
                }
                return _previewSound as PreviewSequenceSoundCafe;
            }
        }

        private static IEnumerable<SeqVariableCafe> WrittenVariables(SeqVariableContainerCafe variables)
        {
            return variables.Variables.Where(variable => variable.Checked && variable.Value != SeqVariableCafe.InvalidValue);
        }

        private void ReleasePreviewSound()
        {
            _information.Sound = null;
            if (_previewSound != null)
            {
                _previewSound.Stop();
                _previewSound.Dispose();
                _previewSound = null;
            }
        }

        private void OnInformationStateChanged(object sender, EventArgs e)
        {
            if (PlayerStateChanged != null) { PlayerStateChanged(this, EventArgs.Empty); }

            if (_information.State == PreviewPlayerState.Stopped && _repeat && !_stopping && _item != null)
            {
                // A stream sound plays only the tracks marked for it, as when it was first played.
                PreviewStreamSound.AddPlayMuteParameter(_item as StreamSound);
                try
                {
                    Play();
                }
                finally
                {
                    PreviewStreamSound.RemovePlayMuteParameter(_item as StreamSound);
                }
            }
        }
    }

    /// <summary>
    /// <see cref="PreviewPlayerCafe"/>が保持するイベントハンドラです。
    /// </summary>
    public delegate void PreviewPlayerEventHandler(PreviewPlayerCafe sender, EventArgs e);

    /// <summary>
    /// 再生環境の種類を保持します。
    /// </summary>
    public enum PreviewPlayerType
    {
        /// <summary>
        /// Used when the player kind cannot be identified.
        /// </summary>
        Unknown,
        PCPlayer,
        ViewerPlayer,
    }
}
