/*
 * Moves preview player settings between the panel's controls and the target player's parameter
 * object. UpdateParameter copies every control into the parameter and then calls SynchronizeThis;
 * RestoreParameter does the reverse when a player is shown. _updateParameterLocked is the shared
 * switch: code that sets controls itself raises it, so UpdateParameter, which returns at once
 * while it is set, never copies a half-updated form. The start offset is stored in milliseconds
 * and shown in milliseconds or seconds. The track handlers keep solo, mute and coupled volumes
 * consistent across the track editors.
 */
using System;
using System.Windows.Forms;

using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Preview;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class PreviewPlayerParameterPanel
    {
        /// <summary>
        /// Writes the edits into the target player's parameters and sends them.
        /// </summary>
        private void UpdateParameter()
        {
            // The lock is raised by RestoreParameter, SetStartOffsetTimeUnit and SetAllTracks
            // while they change controls. With no target player there is nothing to write into.
            if (_updateParameterLocked || _previewPlayer == null)
            {
                return;
            }

            PreviewPlayerParameterCafe parameter = _previewPlayer.Parameter;
            parameter.Volume = (float)_volumeEdit.Value;
            parameter.Pitch = (float)_pitchEdit.Value;
            parameter.Pan = (float)_panEdit.Value;
            parameter.SurroundPan = (float)_surroundPanEdit.Value;
            parameter.MainPan = (float)mainPanEdit.Value;
            parameter.MainSurroundPan = (float)mainSurroundPanEdit.Value;
            parameter.DrcPan = (float)_drcPanEdit.Value;
            parameter.DrcSurroundPan = (float)drcSurroundPanEdit.Value;
            parameter.LpfFrequency = (float)_lpfFrequencyEdit.Value;
            parameter.BiquadType = ((BiquadTypeItem)_biquadTypeCombo.SelectedItem).Value;
            parameter.BiquadValue = (float)_biquadValueEdit.Value;
            // The parameter always holds milliseconds. In seconds mode the edit value is scaled,
            // and the int cast drops any fraction; for example, 1.5 s becomes 1500.
            parameter.StartOffsetTime = (int)(_startOffsetTimeUnit == StartOffsetTimeUnit.Sec ?
                _startOffsetTimeEdit.Value * 1000 : _startOffsetTimeEdit.Value);

            parameter.MainOutEnabled = _mainOutEnabledCheck.Checked;
            parameter.MainVolume = (float)_mainVolumeEdit.Value;
            parameter.DrcOutEnabled = drcOutEnabledCheck.Checked;
            parameter.DrcVolume = (float)drcVolumeEdit.Value;
            parameter.Remote1OutEnabled = _remote1OutEnabledCheck.Checked;
            parameter.Remote1Volume = (float)_remote1VolumeEdit.Value;
            parameter.Remote2OutEnabled = _remote2OutEnabledCheck.Checked;
            parameter.Remote2Volume = (float)_remote2VolumeEdit.Value;
            parameter.Remote3OutEnabled = _remote3OutEnabledCheck.Checked;
            parameter.Remote3Volume = (float)_remote3VolumeEdit.Value;
            parameter.Remote4OutEnabled = _remote4OutEnabledCheck.Checked;
            parameter.Remote4Volume = (float)_remote4VolumeEdit.Value;

            parameter.MainSend = (float)_mainSendEdit.Value;
            parameter.EffectAuxASend = (float)_effectAuxASendEdit.Value;
            parameter.EffectAuxBSend = (float)_effectAuxBSendEdit.Value;
            parameter.EffectAuxCSend = (float)_effectAuxCSendEdit.Value;
            parameter.MainMainSend = (float)mainMainSendEdit.Value;
            parameter.MainEffectAuxASend = (float)mainEffectAuxASendEdit.Value;
            parameter.MainEffectAuxBSend = (float)mainEffectAuxBSendEdit.Value;
            parameter.MainEffectAuxCSend = (float)mainEffectAuxCSendEdit.Value;
            parameter.DrcMainSend = (float)drcMainSendEdit.Value;
            parameter.DrcEffectAuxASend = (float)drcEffectAuxASendEdit.Value;
            parameter.DrcEffectAuxBSend = (float)drcEffectAuxBSendEdit.Value;
            parameter.DrcEffectAuxCSend = (float)drcEffectAuxCSendEdit.Value;

            // The loop runs over the editors, so Tracks must hold at least as many entries as
            // there are track editors.
            for (int index = 0; index < _trackEditors.Length; index++)
            {
                parameter.Tracks[index].Volume = _trackEditors[index].Volume;
                parameter.Tracks[index].Mute = _trackEditors[index].Mute;
                parameter.Tracks[index].Solo = _trackEditors[index].Solo;
                parameter.Tracks[index].Couple = _trackEditors[index].Couple;
            }

            // This runs only after every field is written, so SynchronizeThis sees the complete
            // set.
            SynchronizeThis();
        }

        /// <summary>
        /// Shows the target player's parameters in the edits; a null target changes nothing.
        /// </summary>
        private void RestoreParameter(PreviewPlayerCafe target)
        {
            if (target == null)
            {
                return;
            }

            PreviewPlayerParameterCafe parameter = target.Parameter;
            // The lock stops the control changes below from calling back into UpdateParameter and
            // writing partly restored values over the parameter. The finally block lowers it even
            // if a conversion throws.
            _updateParameterLocked = true;
            try
            {
                _categoryTab.Enabled = true;
                // Convert.ToDecimal throws OverflowException for NaN or infinite floats, and the
                // finally block still releases the lock.
                _volumeEdit.Value = Convert.ToDecimal(parameter.Volume);
                _pitchEdit.Value = Convert.ToDecimal(parameter.Pitch);
                _panEdit.Value = Convert.ToDecimal(parameter.Pan);
                _surroundPanEdit.Value = Convert.ToDecimal(parameter.SurroundPan);
                mainPanEdit.Value = Convert.ToDecimal(parameter.MainPan);
                mainSurroundPanEdit.Value = Convert.ToDecimal(parameter.MainSurroundPan);
                _drcPanEdit.Value = Convert.ToDecimal(parameter.DrcPan);
                drcSurroundPanEdit.Value = Convert.ToDecimal(parameter.DrcSurroundPan);
                _lpfFrequencyEdit.Value = Convert.ToDecimal(parameter.LpfFrequency);
                // The combo gets the stored item for this biquad type, so the same item object is
                // selected.
                _biquadTypeCombo.SelectedItem = _biquadTypeItems[parameter.BiquadType];
                _biquadValueEdit.Value = Convert.ToDecimal(parameter.BiquadValue);
                // This is the inverse of the scaling in UpdateParameter; in seconds mode, 2500 ms
                // shows as 2.5.
                _startOffsetTimeEdit.Value = _startOffsetTimeUnit == StartOffsetTimeUnit.Sec ?
                    parameter.StartOffsetTime / 1000m : parameter.StartOffsetTime;

                _mainOutEnabledCheck.Checked = parameter.MainOutEnabled;
                _mainVolumeEdit.Value = Convert.ToDecimal(parameter.MainVolume);
                drcOutEnabledCheck.Checked = parameter.DrcOutEnabled;
                drcVolumeEdit.Value = Convert.ToDecimal(parameter.DrcVolume);
                _remote1OutEnabledCheck.Checked = parameter.Remote1OutEnabled;
                _remote1VolumeEdit.Value = Convert.ToDecimal(parameter.Remote1Volume);
                _remote2OutEnabledCheck.Checked = parameter.Remote2OutEnabled;
                _remote2VolumeEdit.Value = Convert.ToDecimal(parameter.Remote2Volume);
                _remote3OutEnabledCheck.Checked = parameter.Remote3OutEnabled;
                _remote3VolumeEdit.Value = Convert.ToDecimal(parameter.Remote3Volume);
                _remote4OutEnabledCheck.Checked = parameter.Remote4OutEnabled;
                _remote4VolumeEdit.Value = Convert.ToDecimal(parameter.Remote4Volume);

                _mainSendEdit.Value = Convert.ToDecimal(parameter.MainSend);
                _effectAuxASendEdit.Value = Convert.ToDecimal(parameter.EffectAuxASend);
                _effectAuxBSendEdit.Value = Convert.ToDecimal(parameter.EffectAuxBSend);
                _effectAuxCSendEdit.Value = Convert.ToDecimal(parameter.EffectAuxCSend);
                mainMainSendEdit.Value = Convert.ToDecimal(parameter.MainMainSend);
                mainEffectAuxASendEdit.Value = Convert.ToDecimal(parameter.MainEffectAuxASend);
                mainEffectAuxBSendEdit.Value = Convert.ToDecimal(parameter.MainEffectAuxBSend);
                mainEffectAuxCSendEdit.Value = Convert.ToDecimal(parameter.MainEffectAuxCSend);
                drcMainSendEdit.Value = Convert.ToDecimal(parameter.DrcMainSend);
                drcEffectAuxASendEdit.Value = Convert.ToDecimal(parameter.DrcEffectAuxASend);
                drcEffectAuxBSendEdit.Value = Convert.ToDecimal(parameter.DrcEffectAuxBSend);
                drcEffectAuxCSendEdit.Value = Convert.ToDecimal(parameter.DrcEffectAuxCSend);

                for (int index = 0; index < _trackEditors.Length; index++)
                {
                    _trackEditors[index].Volume = parameter.Tracks[index].Volume;
                    _trackEditors[index].Mute = parameter.Tracks[index].Mute;
                    _trackEditors[index].Solo = parameter.Tracks[index].Solo;
                    _trackEditors[index].Couple = parameter.Tracks[index].Couple;
                }
                // This runs after the solo flags are restored, so the mute boxes match the
                // restored tracks.
                UpdateMuteEnabled();
            }
            finally
            {
                _updateParameterLocked = false;
            }
        }

        /// <summary>
        /// Disables the edits while no player is the target.
        /// </summary>
        private void InvalidateEdit()
        {
            // This only disables the tab. The controls keep the last player's values until
            // RestoreParameter fills them again.
            _categoryTab.Enabled = false;
        }

        /// <summary>
        /// Shows the start offset in milliseconds or in seconds; the offset itself is unchanged.
        /// </summary>
        private void SetStartOffsetTimeUnit(StartOffsetTimeUnit unit)
        {
            if (unit == _startOffsetTimeUnit)
            {
                return;
            }

            // The offset is read in the old unit before _startOffsetTimeUnit changes, because the
            // conversion depends on it.
            decimal milliseconds = _startOffsetTimeUnit == StartOffsetTimeUnit.Sec ?
                _startOffsetTimeEdit.Value * 1000 : _startOffsetTimeEdit.Value;
            decimal scale = unit == StartOffsetTimeUnit.Sec ? 0.001m : 1m;

            _updateParameterLocked = true;
            try
            {
                _startOffsetTimeUnit = unit;
                _startOffsetTimeEdit.DecimalPlaces = unit == StartOffsetTimeUnit.Sec ? 3 : 0;
                // The limits change before Value, so the converted value is set against the range
                // of its own unit. Going from seconds to milliseconds, 2.5 becomes 2500, which
                // exceeds the old maximum of 600. In seconds, three decimal places and a 0.001
                // increment keep millisecond precision.
                _startOffsetTimeEdit.Maximum = 600000 * scale;
                _startOffsetTimeEdit.Increment = unit == StartOffsetTimeUnit.Sec ? 0.001m : 1m;
                _startOffsetTimeEdit.SmallChange = 1000 * scale;
                _startOffsetTimeEdit.LargeChange = 10000 * scale;
                _startOffsetTimeEdit.TickFrequency = 60000 * scale;
                _startOffsetTimeEdit.Value = milliseconds * scale;
                // The button shows the unit now in use.
                _startOffsetTimeUnitButton.Text = unit == StartOffsetTimeUnit.Sec ? "s" : "ms";
            }
            finally
            {
                _updateParameterLocked = false;
            }
        }

        /// <summary>
        /// Mute check boxes can be used only while no track plays solo.
        /// </summary>
        private void UpdateMuteEnabled()
        {
            // A single soloed track disables every mute box; clearing the last solo enables them
            // all again.
            bool solo = Array.Exists(_trackEditors, editor => editor.Solo);
            foreach (TrackEditor editor in _trackEditors)
            {
                editor.MuteEnabled = !solo;
            }
        }

        private void OnTrack_S_CheckBoxClicked(object sender, EventArgs e)
        {
            UpdateMuteEnabled();
        }

        private void OnTrackVolumeChanged(object sender, ValueChangedEventArgs e)
        {
            // Setting Volume on the other coupled editors can raise this handler again. The flag
            // makes those nested calls skip the coupling loop, so only the editor the user moved
            // drives the others.
            if (!_trackVolumeChangedLocked)
            {
                // The sender's Tag holds the track index as a string. A Tag that is not a number
                // throws here.
                TrackEditor source = _trackEditors[int.Parse((string)((Control)sender).Tag)];
                if (source.Couple)
                {
                    _trackVolumeChangedLocked = true;
                    try
                    {
                        foreach (TrackEditor editor in _trackEditors)
                        {
                            if (editor.Couple)
                            {
                                editor.Volume = source.Volume;
                            }
                        }
                    }
                    finally
                    {
                        _trackVolumeChangedLocked = false;
                    }
                }
            }
            // This runs on every change, nested or not, so the parameter follows each volume step.
            UpdateParameter();
        }

        private void OnTrackResetClicked(object sender, EventArgs e)
        {
            // A single reset is not wrapped in the lock, unlike a reset of all tracks through
            // SetAllTracks.
            ResetTrack(_trackEditors[int.Parse((string)((Control)sender).Tag)]);
        }

        private void OnAllResetClicked(object sender, EventArgs e)
        {
            // The reset goes through SetAllTracks, so the parameter is written once after all
            // tracks are reset instead of once per track.
            SetAllTracks(ResetTrack);
        }

        private void ResetTrack(TrackEditor editor)
        {
            editor.Couple = false;
            editor.Volume = 1.0F;
            editor.Mute = false;
            editor.Solo = false;
            // Solo was just cleared, so the mute boxes may need enabling again.
            UpdateMuteEnabled();
        }

        private void OnTrack_M_SetClicked(object sender, EventArgs e)
        {
            SetAllTracks(editor => editor.Mute = true);
        }

        private void OnTrack_S_SetClicked(object sender, EventArgs e)
        {
            SetAllTracks(editor => editor.Solo = true);
        }

        private void OnTrack_C_SetClicked(object sender, EventArgs e)
        {
            SetAllTracks(editor => editor.Couple = true);
        }

        private void OnTrack_M_ResetClicked(object sender, EventArgs e)
        {
            SetAllTracks(editor => editor.Mute = false);
        }

        private void OnTrack_S_ResetClicked(object sender, EventArgs e)
        {
            SetAllTracks(editor => editor.Solo = false);
        }

        private void OnTrack_C_ResetClicked(object sender, EventArgs e)
        {
            SetAllTracks(editor => editor.Couple = false);
        }

        /// <summary>
        /// Changes every track and sends the parameters once.
        /// </summary>
        private void SetAllTracks(Action<TrackEditor> change)
        {
            // While the lock is raised, any UpdateParameter call caused by editor changes returns
            // at once. The finally block lowers the lock before the single call at the end.
            _updateParameterLocked = true;
            try
            {
                Array.ForEach(_trackEditors, change);
                UpdateMuteEnabled();
            }
            finally
            {
                _updateParameterLocked = false;
            }
            // This is one write covering every changed track, made after the lock is released so
            // that it is not skipped.
            UpdateParameter();
        }
    }
}
