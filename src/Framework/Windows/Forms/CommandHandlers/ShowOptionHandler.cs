/*
 * Runs the options command as a fixed sequence: the dialog from CreateOptionDialog is filled by
 * LoadOptions, and after OK is written back by ApplyOptions. The wave-out device name and a text
 * form of the MIDI devices are captured before applying and compared after, and each one that
 * differs raises its own update event. Derived handlers extend the dialog by overriding the three
 * virtual methods while keeping this order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;

namespace BraraTia.SoundMaker.Framework.Windows.Forms.CommandHandlers
{
    /// <summary>
    /// Shows the options dialog with the general options; on OK stores its values in the
    /// application configuration, tells of a changed wave output or MIDI input device, and saves
    /// the configuration.
    /// </summary>
    public class ShowOptionHandler : CommandHandler
    {
        private readonly string commandId;

        /// <summary>
        /// Creates the handler of the command with the given ID.
        /// </summary>
        public ShowOptionHandler(string commandID)
            : base(null)
        {
            this.commandId = commandID;
        }

        /// <inheritdoc/>
        public override string TargetCommandID
        {
            get { return this.commandId; }
        }

        /// <summary>Gets the options of the application configuration.</summary>
        protected XmlOptions Options
        {
            get { return ApplicationBase.Instance.AppConfiguration.Options; }
        }

        /// <summary>
        /// Creates the dialog to show.
        /// </summary>
        protected virtual OptionDialog CreateOptionDialog()
        {
            // Override to show a derived dialog; LoadOptions and ApplyOptions receive whatever
            // this returns.
            return new OptionDialog();
        }

        /// <summary>
        /// Puts the options into the dialog.
        /// </summary>
        protected virtual void LoadOptions(OptionDialog dialog)
        {
            XmlOptionsApplicationGeneral general = this.Options.Application.General;
            dialog.FunctionOfKeySpaceIsToggle = general.FunctionOfKeySpaceIsToggle;
            dialog.FunctionOfKeySpaceWithShiftIsToggle = general.FunctionOfKeySpaceWithShiftIsToggle;
            dialog.EditorUseEditor = general.EditorUseEditor;
            dialog.EditorCommand = general.EditorCommand;
            dialog.EditorArguments = general.EditorArguments;
        }

        /// <summary>
        /// Stores the dialog's values in the options.
        /// </summary>
        protected virtual void ApplyOptions(OptionDialog dialog)
        {
            XmlOptionsApplicationGeneral general = this.Options.Application.General;
            general.FunctionOfKeySpaceIsToggle = dialog.FunctionOfKeySpaceIsToggle;
            general.FunctionOfKeySpaceWithShiftIsToggle = dialog.FunctionOfKeySpaceWithShiftIsToggle;
            general.EditorUseEditor = dialog.EditorUseEditor;
            general.EditorCommand = dialog.EditorCommand;
            general.EditorArguments = dialog.EditorArguments;
        }

        /// <inheritdoc/>
        protected override CommandStatus QueryStatusInternal(Command command, IQueryCommandParameter parameters)
        {
            return CommandStatus.Enabled;
        }

        /// <inheritdoc/>
        protected override bool ExecuteInternal(Command command, IQueryCommandParameter parameters)
        {
            // The using block disposes the dialog on every path, including the early return on
            // cancel.
            using (OptionDialog dialog = this.CreateOptionDialog())
            {
                this.LoadOptions(dialog);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    // Cancel changes no option, raises no event and skips the save.
                    return false;
                }

                // Both snapshots are taken before ApplyOptions, so the comparisons below see only
                // what applying changed, including changes from an override that writes sound or
                // MIDI options.
                string waveOutDeviceName = this.Options.Application.Sound.WaveOutDeviceName;
                string midiDevices = this.GetMidiDevicesText();
                this.ApplyOptions(dialog);

                // This is a plain string comparison, so a change from null to an empty name counts
                // as a change.
                if (this.Options.Application.Sound.WaveOutDeviceName != waveOutDeviceName)
                {
                    this.Options.OnWaveOutDeviceNameUpdate(EventArgs.Empty);
                }
                if (this.GetMidiDevicesText() != midiDevices)
                {
                    this.Options.OnMidiInputDeviceUpdate(EventArgs.Empty);
                }
                // The configuration is saved on every OK, even when no value changed.
                ApplicationBase.Instance.AppConfiguration.Save();
            }
            return true;
        }

        /// <summary>
        /// Builds one comparable string: the keyboard device first, then the sequencer devices in
        /// order, each as "ID:Name", with a null device as an empty entry. With no keyboard device
        /// and one sequencer device with ID 2 and name A, the result is "\n2:A". A change in the
        /// order of the devices therefore also counts as a change.
        /// </summary>
        private string GetMidiDevicesText()
        {
            XmlOptionsApplicationMidi midi = this.Options.Application.Midi;
            // A null array is treated as empty, so Concat does not throw and null compares equal
            // to no devices.
            XmlMidiDevice[] devices = midi.MidiSequencerInputDevices ?? new XmlMidiDevice[0];
            return string.Join("\n", new[] { midi.MidiKeyboardInputDevice }.Concat(devices)
                .Select(device => device == null ? string.Empty : device.DeviceID + ":" + device.Name));
        }
    }
}
