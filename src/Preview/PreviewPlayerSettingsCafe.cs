/*
 * Holds the sequence-variable sync settings for a preview player (auto-write flag, sync type,
 * target variables), with a dirty flag and change events, and owns four watchers built against the
 * shared manager. SwitchPlayer disposes the current watchers and builds the PC or viewer variants.
 * Setting VariablesSyncType or SyncTargetVariables resets the sequence-variable watcher, so
 * SwitchPlayer must have run first. Otherwise that watcher is null and the setter throws a
 * NullReferenceException. Dispose releases the watchers.
 */
using System;

namespace BraraTia.SoundMaker.Preview
{
    public class PreviewPlayerSettingsCafe : IDisposable
    {
        /// <summary>
        /// Only the two setters below set this, and only to true; clearing it is left to whoever
        /// writes IsDirty.
        /// </summary>
        private bool _dirty;

        private bool _autoWriteSeqVariables = true;

        /// <summary>
        /// Defaults to syncing automatically, with the interval given by the enum member name.
        /// </summary>
        private SeqVariableSyncType _seqVariablesSyncType = SeqVariableSyncType.Auto500ms;
        private SeqVariableContainerCafe _seqSyncTargetVariables;

        private PlayerStateWatcherCafe _previewPlayerWatcher;
        private PreviewPlayerParameterWatcherCafe _previewPlayerParameterWatcher;
        private SeqVariableWatcherCafe _seqVariableWatcher;
        private EffectWatcherCafe _effectWatcher;

        /// <summary>
        /// Handed to every watcher that SwitchPlayer constructs.
        /// </summary>
        private PreviewPlayerManagerCafe _manager;

        public PreviewPlayerSettingsCafe(PreviewPlayerManagerCafe manager)
        {
            if (manager == null)
            {
                throw new ArgumentNullException("manager");
            }

            _manager = manager;
        }

        public event EventHandler AutoWriteVariablesChanged;
        public event EventHandler VariablesSyncTypeChanged;

        public bool IsDirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        public bool AutoWriteVariables
        {
            get { return _autoWriteSeqVariables; }
            set
            {
                // Assigning the current value is a no-op: no dirty mark and no event.
                if (value == _autoWriteSeqVariables) return;

                _autoWriteSeqVariables = value;
                _dirty = true;

                if (AutoWriteVariablesChanged != null) AutoWriteVariablesChanged(this, new EventArgs());
            }
        }

        public SeqVariableSyncType VariablesSyncType
        {
            get { return _seqVariablesSyncType; }
            set
            {
                if (value == _seqVariablesSyncType) return;

                _seqVariablesSyncType = value;
                _dirty = true;

                // The event fires before the watcher reset, so handlers see the new value while
                // the watcher still holds its old state.
                if (VariablesSyncTypeChanged != null) VariablesSyncTypeChanged(this, new EventArgs());

                _seqVariableWatcher.Reset();
            }
        }

        public SeqVariableContainerCafe SyncTargetVariables 
        {
            get { return _seqSyncTargetVariables; }
            set
            {
                // Unlike the setters above, changing the targets neither marks the settings dirty
                // nor raises an event; it only resets the watcher.
                if (value == _seqSyncTargetVariables) return;

                _seqSyncTargetVariables = value;
                _seqVariableWatcher.Reset();
            }
        }

        /// <summary>
        /// These four getters return null until SwitchPlayer has run and again after Dispose.
        /// </summary>
        public PlayerStateWatcherCafe PlayerStateWatcher
        {
            get { return _previewPlayerWatcher; }
        }

        public PreviewPlayerParameterWatcherCafe PreviewPlayerParameterWatcher
        {
            get { return _previewPlayerParameterWatcher; }
        }

        public SeqVariableWatcherCafe SeqVariableWatcher
        {
            get { return _seqVariableWatcher; }
        }

        public EffectWatcherCafe EffectWatcher
        {
            get { return _effectWatcher; }
        }

        public void SwitchPlayer(PreviewPlayerType type)
        {
            // The old watchers are disposed first, so two sets never run at once. An invalid type
            // throws after this, leaving all four null.
            DisposeWatchers();

            switch (type)
            {
                case PreviewPlayerType.PCPlayer:
                    _previewPlayerWatcher = new PlayerStateWatcherForPCCafe(_manager);
                    _previewPlayerParameterWatcher = new PreviewPlayerParameterWatcherForPCCafe(_manager);
                    _seqVariableWatcher = new SeqVariableWatcherForPCCafe(_manager);
                    _effectWatcher = new EffectWatcherForPCCafe(_manager);
                    break;
                case PreviewPlayerType.ViewerPlayer:
                    _previewPlayerWatcher = new PlayerStateWatcherForViewerCafe(_manager);
                    _previewPlayerParameterWatcher = new PreviewPlayerParameterWatcherForViewerCafe(_manager);
                    _seqVariableWatcher = new SeqVariableWatcherForViewerCafe(_manager);
                    _effectWatcher = new EffectWatcherForViewerCafe(_manager);
                    break;
                default:
                    throw new ArgumentException("invalid preview player type");
            }
        }

        public void Dispose()
        {
            DisposeWatchers();
        }

        private void DisposeWatchers()
        {
            // Each watcher is null-checked and nulled, so Dispose and repeated SwitchPlayer calls
            // can run this any number of times.
            if (_previewPlayerWatcher != null)
            {
                _previewPlayerWatcher.Dispose();
                _previewPlayerWatcher = null;
            }

            if (_previewPlayerParameterWatcher != null)
            {
                _previewPlayerParameterWatcher.Dispose();
                _previewPlayerParameterWatcher = null;
            }

            if (_seqVariableWatcher != null)
            {
                _seqVariableWatcher.Dispose();
                _seqVariableWatcher = null;
            }

            if (_effectWatcher != null)
            {
                _effectWatcher.Dispose();
                _effectWatcher = null;
            }
        }
    }
}
