/*
 * Sound set panel for this application. It wires preview play, mute and solo events to
 * PreviewPlayEventListener, supplies a list control and an adapter with SndEdit values, and maps
 * F9 to play and F10 to stop all. The play commands read their targets through
 * PreviewTargetComponents, which raises a flag around the TargetComponents getter so read-only
 * documents can still preview the list selection. Drag and drop validation applies only to AAC
 * files: they are rejected when AAC is disabled, and their file path is validated otherwise.
 * Activation links the shared sequence variable tool page to this panel, and closing unlinks it
 * only if the page still points here.
 */
using System.Data;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Documents.Commands;
using BraraTia.SoundFoundation.Documents.Exports;
using BraraTia.SoundFoundation.Forms.Controls;
using BraraTia.SoundFoundation.Presentation;
using BraraTia.SoundFoundation.Presentation.Resources;
using BraraTia.SoundFoundation.Presentation.Forms;
using BraraTia.SoundFoundation.Presentation.Forms.Controls;
using BraraTia.SoundFoundation.Presentation.Forms.Controls.Commands;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Framework.UseCase;
using BraraTia.SoundMaker.Framework.Windows.Forms.CommandHandlers;
using BraraTia.SoundMaker.Presentation;
using BraraTia.SoundMaker.Resources;
using BraraTia.SoundMaker.Preview.Service;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Windows.Forms.CommandHandlers;
using BraraTia.SoundMaker.Framework.FileFormats;
using BraraTia.SoundMaker.Proxies;
using BraraTia.SoundFoundation.Core;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class SoundSetPanelCafe : SoundSetPanel, IParameterPanelKeyPreviewListener
    {
        /// <summary>
        /// Name of a file looked up next to the entry assembly. Only whether the file exists
        /// matters, not what it contains.
        /// </summary>
        private const string EnableTextSequenceToWaveFileName = "EnableTextSequenceToWaveFile";
        /// <summary>
        /// Set only for the duration of the PreviewTargetComponents getter. It lets
        /// TargetComponents fall back to the list selection in read-only documents.
        /// </summary>
        private bool readonlyPreviewPlayFlag = false;

        public SoundSetPanelCafe(DocumentReference soundSetDocReference)
            : base(soundSetDocReference)
        {
            // The handlers are static and shared by every panel instance, so subscribing here
            // stores no reference to this panel in the delegates.
            this.PreviewPlay += PreviewPlayEventListener.OnPreviewPlay;
            this.PreviewMute += PreviewPlayEventListener.OnPreviewMute;
            this.PreviewSoloPlay += PreviewPlayEventListener.OnPreviewSoloPlay;
        }

        public override Component[] TargetComponents
        {
            get
            {
                Component[] components = base.TargetComponents;

                // Falls back only when the base returns nothing, the document is read-only and the
                // call comes through PreviewTargetComponents. Commands that read TargetComponents
                // directly still get an empty array here.
                if (components.Length == 0 && SoundSetDocument.IsReadOnly && this.readonlyPreviewPlayFlag &&
                    this.ActiveListCtrl != null)
                {
                    components = this.ActiveListCtrl.GetComponentsBySelectedItem();
                }

                return components;
            }
        }

        public override void Activated()
        {
            base.Activated();

            // Runs on every activation, so the shared tool page always follows whichever sound set
            // panel was activated last.
            this.SequenceVariablePanel.SoundSetPanel = this;
        }

        public override void OnClosed()
        {
            base.OnClosed();

            // This check keeps the link intact when another panel was activated after this one and
            // the page now points to that panel.
            if (this.SequenceVariablePanel.SoundSetPanel == this)
            {
                this.SequenceVariablePanel.SoundSetPanel = null;
            }
        }

        public void Play()
        {
            // Plays only the first selected sound. An empty selection does nothing.
            Sound[] sounds = GetSelectedSoundsFromListControl();

            if (sounds.Length > 0)
            {
                this.Play(sounds[0]);
            }
        }

        public void StopAll()
        {
            Application.StopAll();
        }

        protected SequenceVariablePanel SequenceVariablePanel
        {
            get
            {
                // Looked up on every access. Returns null when the page stored under that key is
                // not a SequenceVariablePanel.
                return FormsApplication.Instance.UIService.MainWindow.ToolPages["SequenceVariable"] as SequenceVariablePanel;
            }
        }

        protected override CommonListCtrl CreateListCtrl()
        {
            return new ListCtrlCafe();
        }

        protected override CommonListAdapter CreateListAdapter()
        {
            // Registers a setter under "SndEdit" and gives each list item two constant values.
            // "SndEdit" is true when GetSndEditState returns a non-null state, and "SndEditState"
            // is that state itself.
            CommonListAdapter adapter = new CommonListAdapterCafe();
            adapter.Setters.Add(
                    "SndEdit",
                    BraraTia.SoundMaker.Preview.Service.SndEdit.SetSndEdit
             );

            adapter.ListItemCreator = component =>
            new CommonListItem(component)
            {
                ConstValueGetters = 
                {
                    {
                        "SndEdit",
                        component => BraraTia.SoundMaker.Preview.Service.SndEdit.GetSndEditState(component) != null
                    },
                    { 
                        "SndEditState",
                        BraraTia.SoundMaker.Preview.Service.SndEdit.GetSndEditState 
                    }
                }
            };
            return adapter;
        }

        protected override bool Paste()
        {
            return base.Paste();
        }

        protected override bool ValidateSoundSetItemForDragDrop(Component parent, Component component, out string message)
        {
            // Only AAC files are checked. A non-AAC file, or a component of any other type, passes
            // with an empty message. When AAC is disabled, an AAC item is rejected and the message
            // stays empty.
            message = string.Empty;

            if (component is StreamSound)
            {
                StreamSound sound = component as StreamSound;
                // For a whole stream sound, only the file of its first track decides the outcome.
                StreamSoundTrack firstTrack = sound.Children[0] as StreamSoundTrack;

                if (AACUtil.IsAACFile(firstTrack.FilePath))
                {
                    if (AppConfiguration.EnabledAAC)
                    {
                        ValidationResult result = firstTrack.Parameters.GetValue("FilePath").Validate();

                        if (!result.IsValid)
                        {
                            message = result.ToString();

                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (component is StreamSoundTrack)
            {
                StreamSound sound = parent as StreamSound;
                StreamSoundTrack track = component as StreamSoundTrack;

                if (AACUtil.IsAACFile(track.FilePath))
                {
                    if (AppConfiguration.EnabledAAC)
                    {
                        // An AAC track may only go into a stream that has no tracks yet. For
                        // example, a stream with one track rejects it with the
                        // CanNotAddAACFileTrack message, before any file path check.
                        if (sound.Children.Count > 0)
                        {
                            message = MessageResource.Message_CanNotAddAACFileTrack;
                            return false;
                        }

                        ValidationResult result = track.Parameters.GetValue("FilePath").Validate();

                        if (!result.IsValid)
                        {
                            message = result.ToString();

                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (component is WaveSound)
            {
                WaveSound sound = component as WaveSound;

                if (AACUtil.IsAACFile(sound.FilePath))
                {
                    if (AppConfiguration.EnabledAAC)
                    {
                        ValidationResult result = sound.Parameters.GetValue("FilePath").Validate();

                        if (!result.IsValid)
                        {
                            message = result.ToString();

                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        void IParameterPanelKeyPreviewListener.KeyDown(KeyEventArgs e)
        {
            // Play is triggered on key down and stop on key up, each by its own key, so the two
            // never fire from the same event.
            if (e.KeyCode == Keys.F9)
            {
                Play();
            }
        }

        void IParameterPanelKeyPreviewListener.KeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F10)
            {
                StopAll();
            }
        }

        private FormsApplicationCafe Application
        {
            get
            {
                // Null when the running application is not a FormsApplicationCafe.
                return FormsApplication.Instance as FormsApplicationCafe;
            }
        }

        private Component[] PreviewTargetComponents
        {
            get
            {
                // The flag is raised only for this one read, so every other caller of
                // TargetComponents gets the plain base result.
                readonlyPreviewPlayFlag = true;
                Component[] targets = TargetComponents;
                readonlyPreviewPlayFlag = false;

                return targets;
            }
        }

        #region Commands

        #region Play/Stop

        private CommandStatus QueryStatusPlay(Command command)
        {
            // Enabled only when a preview player is selected and there is exactly one preview
            // target that is a Sound or a StreamSoundTrack. Each check reads
            // PreviewTargetComponents again.
            if (PreviewPlayerOperator.SelectedPreviewPlayer == null)
            {
                return CommandStatus.Disabled;
            }
            if (PreviewTargetComponents.Length != 1)
            {
                return CommandStatus.Disabled;
            }

            if (!(PreviewTargetComponents[0] is Sound || PreviewTargetComponents[0] is StreamSoundTrack))
            {
                return CommandStatus.Disabled;
            }

            return CommandStatus.Enabled;
        }

        private bool ExecutePlay(Command command)
        {
            // If the Space toggle option is on and the player is already playing, the command
            // stops everything instead. Otherwise it plays the single target that QueryStatusPlay
            // accepted.
            if (OptionHelper.FunctionOfKeySpaceIsToggle && PreviewPlayerOperator.SelectedPreviewPlayer.Playing)
            {
                StopAll();
            }
            else
            {
                Play(PreviewTargetComponents[0]);
            }
            return true;
        }

        private bool ExecutePlayKeySpaceWithShift(Command command)
        {
            // Same behaviour as ExecutePlay, but controlled by the separate Shift+Space toggle
            // option.
            if (OptionHelper.FunctionOfKeySpaceWithShiftIsToggle && PreviewPlayerOperator.SelectedPreviewPlayer.Playing)
            {
                StopAll();
            }
            else
            {
                Play(PreviewTargetComponents[0]);
            }
            return true;
        }

        private void Play(Component component)
        {
            PreviewPlayerOperator.Play(component);
        }

        #endregion

        #region RegisterOnPreviewBank

        private CommandStatus QueryStatusRegisterOnPreviewBank(Command command)
        {
            // Needs exactly one target, and that target must be a SequenceSound or a SoundSetBank.
            Component[] components = TargetComponents;

            if (components.Length != 1)
            {
                return CommandStatus.Disabled;
            }

            if (components[0] is SequenceSound || components[0] is SoundSetBank)
            {
                return CommandStatus.Enabled;
            }

            return CommandStatus.Disabled;
        }

        private bool ExecuteRegisterOnPreviewBank(Command command)
        {
            Component[] components = TargetComponents;

            if (components.Length != 1)
            {
                return false;
            }

            // A bank is attached to the panel's first item, while a sequence sound is attached to
            // the panel itself. The tool page is brought forward only after a successful attach.
            PreviewBankPanel panel = base.MainWindow.ToolPages["PreviewBank"] as PreviewBankPanel;

            if (components[0] is SoundSetBank)
            {
                panel.GetItem(0).Attach(components[0] as SoundSetBank);
            }
            else if (components[0] is SequenceSound)
            {
                panel.Attach(components[0] as SequenceSound);
            }
            else
            {
                return false;
            }

            base.MainWindow.ActivateToolPage(panel);

            return true;
        }
        #endregion

        private bool IsTextSequenceToWaveFileEnabled()
        {
            // Returns true when a file with that name exists in the entry assembly's folder. The
            // file is never opened or read.
            string filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), EnableTextSequenceToWaveFileName);
            return System.IO.File.Exists(filename);
        }

        private void NotifyToPreview(string message)
        {
            // Both notify methods only write the message to the main window's status text.
            base.MainWindow.UpdateStatusText(message);
        }

        private void NotifyError(string message)
        {
            base.MainWindow.UpdateStatusText(message);
        }

        #endregion
    }
}
