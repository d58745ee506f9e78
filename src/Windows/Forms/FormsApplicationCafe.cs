/*
 * Specializes the forms application for the Cafe document and component types. The constructor
 * rewrites shared registries: clipboard type maps, the file path validator, dialog hooks and
 * find-result columns. CreateTraits and the Create* overrides supply file formats, readers,
 * writers, converters, importers and services. RunApplication wraps the base UI loop with audio,
 * sound system and MIDI startup, and its finally block tears them down in reverse order. MIDI
 * note-on callbacks are routed by matching the calling sequence player handle against handles
 * recorded when the devices were opened. Running a sound player takes two steps: a command sets a
 * run flag and launches Convert, then OnEndConvert copies the archive, starts the flagged player,
 * transfers the archive and clears the flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BraraTia.SoundFoundation;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Conversion.BraraTiaBinary;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Core.IO;
using BraraTia.SoundFoundation.Core.Midi;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Core.Reflection;
using BraraTia.SoundFoundation.Core.Wave;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.FileFormats.Audio;
using BraraTia.SoundFoundation.FileFormats.BraraTiaBinary;
using BraraTia.SoundFoundation.FileFormats.BraraTiaIntermediate;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Commands;
using BraraTia.SoundMaker.Configurations;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.CommandHandlers;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Configurations;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.FileFormats;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Preview.Communications.Sync;
using BraraTia.SoundMaker.Framework.Preview.Communications.Tool;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Preview.MCS.Viewer;
using BraraTia.SoundMaker.Preview.Service;
using BraraTia.SoundMaker.Resources;
using BraraTia.SoundRuntime;
using BraraTia.ToolDevelopmentKit.Collections;

namespace BraraTia.SoundMaker.Windows.Forms
{
    /// <summary>
    /// Holds the shared preview state: the bank document and instrument chosen for keyboard
    /// playback, the open MIDI manager, and the sequence player handles OnNoteOn uses to tell input
    /// sources apart.
    /// </summary>
    public class FormsApplicationCafe : FormsApplication
    {
        /// <summary>
        /// Tracks at most one sounding key, so each new Play releases the previous note first;
        /// _playingKey of -1 means silent. All notes go through the application singleton's
        /// channel-0 NoteOn and NoteOff, so the application's MIDI manager must already be started.
        /// </summary>
        public class PreviewNotePlayer
        {
            /// <summary>
            /// Any non-negative key counts as playing, so key 0 is a real note and not "off".
            /// </summary>
            public bool IsPlaying
            {
                get { return 0 <= _playingKey; }
            }

            private FormsApplicationCafe Application
            {
                get { return FormsApplicationCafe.Instance; }
            }

            public void Play(int key, int velocity)
            {
                // Stopping before the new key is stored means Play(60, v) followed by Play(62, v)
                // sends note-off for 60 first. Otherwise the earlier note would keep sounding with
                // no key left to release it.
                Stop();

                _playingKey = key;
                Application.NoteOn(key, velocity);
            }

            public void Stop()
            {
                // A negative key means nothing is sounding, so repeated Stop calls send no
                // note-off for -1.
                if (0 > _playingKey)
                {
                    return;
                }

                Application.NoteOff(_playingKey);
                // Reset only after the note-off is sent, so IsPlaying turns false and a second
                // Stop returns early.
                _playingKey = -1;
            }

            private int _playingKey = -1;
        }

        /// <summary>
        /// The Bfsar Extension
        /// </summary>
        private const string BinarySoundArchiveExtension = ".bfsar";

        /// <summary>
        /// The Bfstm Extension
        /// </summary>
        private const string BinaryStreamSoundExtension = ".bfstm";

        /// <summary>
        /// The Aac Extension
        /// </summary>
        private const string BinaryAACExtension = ".aac";

        /// <summary>
        /// The base constructor runs first with the traits from CreateTraits. The body then patches
        /// static registries of the shared framework, so it must finish before any clipboard,
        /// dialog, find or conversion code reads them.
        /// </summary>
        private FormsApplicationCafe()
            : base(CreateTraits())
        {
            // These are static project-wide values, so any project object that reads them after
            // construction gets these stream buffer sizes instead of the framework's.
            SoundProject.SoundArchivePlayerStreamBufferDefalutSize = 40960;
            SoundProject.SoundArchivePlayerStreamBufferExtensionSize = 11520;

            // The splash shows the executing assembly's file version. RunApplication later gives
            // it the main window as its owner.
            SplashWindow.BackgroundBitmapImage = ImageResource.Logo;
            Assembly assembly = Assembly.GetExecutingAssembly();
            SplashWindow.VersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            SplashWindow.ShowWindow();

            // The preview manager must be initialized before ApplyProjectConfiguration and
            // ExtractProjectConfiguration read its PreviewPlayerManager settings.
            PreviewManagerCafe.Instance.Initialize();
            ComponentConfigurationCafe.Instance.Initialize();

            // Each clipboard key is removed and then re-added with the Cafe type. Dictionary.Add
            // throws on a key that is already present, and Remove just returns false for a missing
            // key, so the pair works whether or not the framework registered the key.
            Dictionary<string, Type[]> textTypeTable = ClipboardService.TextTypeTable;
            textTypeTable.Remove("StreamSound");
            textTypeTable.Remove("StreamSoundTrack");
            textTypeTable.Remove("SequenceSound");
            textTypeTable.Remove("WaveSound");
            textTypeTable.Remove("Bank");
            textTypeTable.Add("StreamSound", new Type[] { typeof(StreamSoundCafe) });
            textTypeTable.Add("StreamSoundTrack", new Type[] { typeof(StreamSoundTrackCafe) });
            textTypeTable.Add("SequenceSound", new Type[] { typeof(SequenceSoundCafe) });
            textTypeTable.Add("WaveSound", new Type[] { typeof(WaveSoundCafe) });
            textTypeTable.Add("Bank", new Type[] { typeof(SoundSetBankCafe) });

            // The parent-to-child type map uses the same remove-then-add pattern. For example,
            // pasting into a StreamSoundPack now yields StreamSoundCafe children. The StreamSound
            // entry is dropped, and StreamSoundTrackCafe is registered under StreamSoundCafe
            // instead.
            Dictionary<Type, Type> typeChildrenTypeTable = ClipboardService.TypeChildrenTypeTable;
            typeChildrenTypeTable.Remove(typeof(StreamSoundPack));
            typeChildrenTypeTable.Remove(typeof(SequenceSoundPack));
            typeChildrenTypeTable.Remove(typeof(SoundSetBankPack));
            typeChildrenTypeTable.Remove(typeof(StreamSound));
            typeChildrenTypeTable.Remove(typeof(SequenceSoundSet));
            typeChildrenTypeTable.Remove(typeof(WaveSoundSet));
            typeChildrenTypeTable.Add(typeof(StreamSoundPack), typeof(StreamSoundCafe));
            typeChildrenTypeTable.Add(typeof(SequenceSoundPack), typeof(SequenceSoundCafe));
            typeChildrenTypeTable.Add(typeof(SoundSetBankPack), typeof(SoundSetBankCafe));
            typeChildrenTypeTable.Add(typeof(StreamSoundCafe), typeof(StreamSoundTrackCafe));
            typeChildrenTypeTable.Add(typeof(SequenceSoundSet), typeof(SequenceSoundCafe));
            typeChildrenTypeTable.Add(typeof(WaveSoundSet), typeof(WaveSoundCafe));

            // Adds an ADTS header check to the shared path validation. It runs only when AAC is
            // enabled, the base checks passed, AACUtil recognizes the path as AAC and the file
            // exists. A null header leaves the result unchanged, while a parsed header that fails
            // IsValid turns the result into a failure with the not-AAC message.
            FilePathParameterValue.Validator = new FilePathParameterValue.FilePathParamenterValueValidator(
                (value) =>
                {
                    ValidationResult result = FilePathValidator.ValidateFilePath(value);
                    if (BraraTia.SoundMaker.Framework.AppConfiguration.EnabledAAC &&
                        result.IsValid &&
                        AACUtil.IsAACFile(value) &&
                        File.Exists(value))
                    {
                        // The using block closes the file even if Parse throws; such an exception
                        // is not caught here and leaves the validator.
                        using (Stream stream = File.OpenRead(value))
                        {
                            AdtsHeader header = AdtsHeader.Parse(stream);
                            if (header != null && !header.IsValid())
                            {
                                result = new ValidationResult(false, MessageResource.Message_NotAACFileFormat);
                            }
                        }
                    }
                    return result;
                });

            // A new ListCtrlCafe is returned on every call to the creator.
            FindResultPanel2.ListControlCreator = new FindResultPanel2.ListControlCreateHandler(
                () =>
                {
                    return new ListCtrlCafe();
                });

            // Whenever a project settings dialog invokes this hook, the SndEdit channel tab is
            // hidden unconditionally. The stream buffer time controls are hidden unless prefetch
            // is enabled in the framework configuration.
            ProjectSettingsDialog.InitializeInternal = new ProjectSettingsDialog.ProjectSettingsDialogInitialize(
                (dialog) =>
                {
                    dialog.HideSndEditChannelTab();
                    if (!BraraTia.SoundMaker.Framework.AppConfiguration.EnabledPrefetch)
                    {
                        dialog.HideStreamBufferTimes();
                    }
                });

            // The sampling rate panel is shown only when Enabled48kHz is set; otherwise the dialog
            // is left as it is.
            OutputWaveFileDialog.InitializeInternal = new OutputWaveFileDialog.OutputWaveFileDialogInitialize(
                (dialog) =>
                {
                    if (BraraTia.SoundMaker.Framework.AppConfiguration.Enabled48kHz)
                    {
                        dialog.ShowSamplingRatePanel();
                    }
                });

            // RemoteFilter and Sends/AuxCSend are added to ReferenceParentParameterNames. A new
            // find-result column TrackSends/AuxCSend is then placed right after
            // TrackSends/AuxBSend, 80 wide and visible.
            FindResultSettings.ReferenceParentParameterNames.Add("RemoteFilter");
            FindResultSettings.ReferenceParentParameterNames.Add("Sends/AuxCSend");
            FindResultSettings.ExtendHeaderColumnDatas.Add(new FindResultSettings.ExtendHeaderColumnData()
            {
                PreviousColumnName = "TrackSends/AuxBSend",
                HeaderColumnData = new HeaderColumnData()
                {
                    Name = "TrackSends/AuxCSend",
                    Text = MessageResource.HeaderText_TrackAuxCSend,
                    Length = 80,
                    Visible = true,
                },
            });
            // The track-level column name is mapped to Sends/AuxCSend for replacement, and its
            // values are styled as Integer with type int.
            FindResultSettings.ReplacedParameterNames.Add("TrackSends/AuxCSend", "Sends/AuxCSend");
            FindResultSettings.ExtendListColumnStyles.Add(new ListColumnStyle("TrackSends/AuxCSend", "Integer", typeof(int)));

            // Each RequestFilter handler overwrites args.Filter with a file-dialog filter string.
            // The string is display text and semicolon-separated patterns joined by '|', followed
            // by an All Files pair.
            AnotherPlatformProjectFileQuester.RequestFilter += new RequestFilterHandler(
                (args) =>
                {
                    args.Filter = MessageResource.FileFilter_ProjectFilesforOtherPlatforms + " (*.cspj;*.rspj;*.sprj;*.sarc)|*.cspj;*.rspj;*.sprj;*.sarc|All Files (*.*)|*.*";
                });

            // Replaces the whole array of parameter names translated for SndEdit with these three
            // port names.
            SoundProjectParameterTranslateSndEdit.SndEditParamNames = new string[] { "SyncPort", "FuncPort", "CtrlPort" };

            // Hooks realtime editing to the project, conversion and bank services. ExitApplication
            // calls Detach, so the two calls stay paired.
            RealtimeEditService.Attach(ProjectService, ConvertService, BankServices);

            // Converts the generic sends object into the protocol struct by casting it to
            // SendsCafe. MainSend goes to mainSend, and AuxA, AuxB and AuxC fill fxSends[0] to
            // fxSends[2]. Each value is cast to byte; for a wider integer an unchecked cast keeps
            // the low 8 bits, so 300 would become 44. An argument that is not a SendsCafe makes
            // the as-cast give null, and the next line then throws.
            SoundEditInfoCreator.SendsGetter = new SoundEditInfoCreator.SendsGetterHandler(
                (sends) =>
                {
                    MELRATRO.ProtocolSound.SendsParam sendsParam = new MELRATRO.ProtocolSound.SendsParam();
                    SendsCafe sendsCafe = sends as SendsCafe;
                    sendsParam.mainSend = (byte)sendsCafe.MainSend;
                    sendsParam.fxSends[0] = (byte)sendsCafe.AuxASend;
                    sendsParam.fxSends[1] = (byte)sendsCafe.AuxBSend;
                    sendsParam.fxSends[2] = (byte)sendsCafe.AuxCSend;
                    return sendsParam;
                });

            AnotherPlatformBankFileQuester.RequestFilter += new RequestFilterHandler(
                (args) =>
                {
                    args.Filter = BraraTia.SoundMaker.Framework.Resources.MessageResource.FileFilter_BankFilesforOtherPlatforms + " (*.cbnk;*.rbnk;*.bnk)|*.cbnk;*.rbnk;*.bnk|All Files (*.*)|*.*";
                });

            AnotherPlatformSoundSetFileQuester.RequestFilter += new RequestFilterHandler(
                (args) =>
                {
                    args.Filter = BraraTia.SoundMaker.Framework.Resources.MessageResource.FileFilter_SoundSetFilesforOtherPlatforms + " (*.csst;*.rsst)|*.csst;*.rsst|All Files (*.*)|*.*";
                });

            UnhandleExceptionHelper.Initialize();
        }

        /// <summary>
        /// Gets SoundMaker application instance.
        /// </summary>
        public static new FormsApplicationCafe Instance
        {
            // Builds the application on first access and discards the new object. The return below
            // therefore works only if construction registers itself as FormsApplication.Instance.
            // The as-cast yields null if a different FormsApplication subclass was registered
            // first.
            get
            {
                if (FormsApplication.Instance == null)
                {
                    new FormsApplicationCafe();
                }
                return FormsApplication.Instance as FormsApplicationCafe;
            }
        }

        /// <summary>
        /// These typed views cast the base configurations that CreateAppConfiguration and
        /// CreateProjectConfiguration produce, so they stay non-null only while those overrides
        /// return the Cafe types.
        /// </summary>
        public AppConfigurationCafe AppConfiguration
        {
            get { return base.AppConfiguration as AppConfigurationCafe; }
        }

        public SoundProjectConfigurationCafe ProjectConfiguration
        {
            get { return base.ProjectConfiguration as SoundProjectConfigurationCafe; }
        }

        public PresetConfigurationCafe PresetConfiguration
        {
            get { return _presetConfiguration; }
        }

        public string ViewerHelpFilePath
        {
            get
            {
                try
                {
                    // If LORVELIN_ROOT is unset, Path.Combine throws on the null value and an
                    // empty path is returned.
                    return Path.Combine(Environment.GetEnvironmentVariable("LORVELIN_ROOT"), @"documents\Viewer\Viewer.chm");
                }
                catch
                {
                    // XXX: Avoid failing to retrieve process environmental variables.
                    return string.Empty;
                }
            }
        }

        public BankDocument PreviewBankDocument
        {
            get { return _previewBankDocument; }
        }

        public Instrument PreviewInstrument
        {
            get { return _previewInstrument; }
        }

        public PreviewNotePlayer NotePlayer
        {
            get { return _notePlayer; }
        }

        /// <summary>
        /// Preview commands come first, then SndEdit commands, then the base commands. ToArray
        /// produces a new array on every get.
        /// </summary>
        protected override IEnumerable<Command> ExtendedCommands
        {
            get
            {
                return PreviewCafeCommands.Commands.Concat(SndEditCafeCommands.Commands).Concat(base.ExtendedCommands).ToArray();
            }
        }

        /// <summary>
        /// Temporary install folder under the content root. CopySoundArchiveFile mirrors converter
        /// output into it, and both run commands pass it to Convert as InstallDirectory. It is
        /// recomputed on every access, so it follows ContentDirectory's lookup each time.
        /// </summary>
        protected override string InstallBinaryFilesDirectoryPath
        {
            get { return Path.Combine(ContentDirectory, "SoundPlayer\\snd\\SoundMakerTemporary"); }
        }

        private string ContentDirectory
        {
            get
            {
                // Example: an entry assembly at A\Tools\Sound\bin\App.exe gives binPath
                // A\Tools\Sound. That matches the suffix, so the result is A\DiscRoot\.
                string entryAssemblyPath = Assembly.GetEntryAssembly().Location;
                string binPath = Path.GetDirectoryName(Path.GetDirectoryName(entryAssemblyPath));
                // When the executable sits two folders below a path ending in "Tools\Sound", the
                // content root is DiscRoot two levels above that path. Otherwise it comes from
                // LORVELIN_ROOT.
                if (binPath.EndsWith("Tools\\Sound"))
                {
                    return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(binPath)), "DiscRoot\\");
                }
                else
                {
                    // If LORVELIN_ROOT is unset, Path.Combine receives null and throws
                    // ArgumentNullException, and this getter does not catch it.
                    return Path.Combine(Environment.GetEnvironmentVariable("LORVELIN_ROOT"), "DiscRoot\\");
                }
            }
        }

        /// <summary>
        /// Both panels are looked up by key in the main window's tool pages on every access. The
        /// as-cast gives null for a missing or different page, and callers such as StopAll and
        /// StartChannelFromPreviewBank dereference the result directly.
        /// </summary>
        private PreviewPlayerPanel PreviewPlayerPanel
        {
            get { return UIService.MainWindow.ToolPages["PreviewPlayer"] as PreviewPlayerPanel; }
        }

        private PreviewBankPanel PreviewBankPanel
        {
            get { return UIService.MainWindow.ToolPages["PreviewBank"] as PreviewBankPanel; }
        }

        /// <summary>
        /// Returns null when no project is open, and LoadPresetConfiguration throws on null.
        /// Example: a project at P\game.fspj gives P\game.fspj.presets.
        /// </summary>
        private string PresetConfigurationFilePath
        {
            get
            {
                if (ProjectService.ProjectDocument == null)
                {
                    return null;
                }

                return ProjectService.ProjectFilePath + ".presets";
            }
        }

        /// <summary>
        /// Assumes CommManager.Instance is an MCSManager; any other manager makes the as-cast null
        /// and the property access throw.
        /// </summary>
        private bool IsTargetPC
        {
            get
            {
                MCSManager commManager = CommManager.Instance as MCSManager;
                return commManager.IsTargetPC;
            }
        }

        /// <summary>
        /// Requires the main window to be a MainWindowCafe; the as-cast would otherwise give null
        /// and throw.
        /// </summary>
        private bool IsTargetSoundPlayer
        {
            get { return (UIService.MainWindow as MainWindowCafe).IsConnectTargetSoundPlayer; }
        }

        /// <summary>
        /// Raised by ProgramChange only when the stored bank document or instrument reference
        /// actually changes.
        /// </summary>
        public event EventHandler ProgramChanged;

        /// <summary>
        /// Restarts rather than only starts, because any running output is reset first so AIInit is
        /// never called twice without an AIReset in between.
        /// </summary>
        public void StartupWaveOutput()
        {
            ShutdownWaveOutput();

            uint deviceID = 0;
            // An empty configured name keeps device 0. A name that GetDeviceID cannot resolve
            // comes back as uint.MaxValue and also falls back to device 0.
            if (0 < AppConfiguration.Options.Application.Sound.WaveOutDeviceName.Length)
            {
                deviceID = WaveDeviceManager.GetDeviceID(AppConfiguration.Options.Application.Sound.WaveOutDeviceName);
                if (uint.MaxValue == deviceID)
                {
                    deviceID = 0;
                }
            }

            Global.AIInit(deviceID);

            // The flag lets ShutdownWaveOutput skip AIReset when AIInit never ran, and makes a
            // second shutdown do nothing.
            _isWaveOutStartuped = true;
        }

        public void ShutdownWaveOutput()
        {
            if (!_isWaveOutStartuped)
            {
                return;
            }

            Global.AIReset();

            _isWaveOutStartuped = false;
        }

        /// <summary>
        /// Rebuilds MIDI input from scratch. The previous manager is shut down, and a new one is
        /// created with OnNoteOn as its note-on callback. Then the keyboard device and each
        /// sequencer device are opened, and their sequence player handles are recorded so OnNoteOn
        /// can tell which source a callback came from.
        /// </summary>
        public void StartupMidiInputDevices()
        {
            ShutdownMidiInputDevices();

            _midiManager = new MidiManagerCafe();
            _midiManager.Setup(OnNoteOn, null);

            // Cleared before opening, so a keyboard open that fails leaves no handle from the
            // earlier manager.
            sequencePlayerForMidiKeyboard = IntPtr.Zero;

            XmlMidiDevice keyboardInputDevice = AppConfiguration.Options.Application.Midi.MidiKeyboardInputDevice;
            if (keyboardInputDevice != null)
            {
                if (_midiManager.OpenMidiIn((uint)keyboardInputDevice.DeviceID))
                {
                    sequencePlayerForMidiKeyboard = _midiManager.GetSequenceSoundPlayerHandle((uint)keyboardInputDevice.DeviceID);
                }

                // Re-sends the stored preview program to the new manager, which starts without it.
                // This happens whenever a keyboard device is configured, even if opening that
                // device failed.
                ProgramChange(_previewBankDocument, _previewInstrument);
            }

            XmlMidiDevice[] sequencerInputDevices = AppConfiguration.Options.Application.Midi.MidiSequencerInputDevices;
            if (sequencerInputDevices != null)
            {
                foreach (XmlMidiDevice xmlInputDevice in sequencerInputDevices)
                {
                    // A sequencer entry with the keyboard's device ID is not opened a second time,
                    // but its handle is still added to the sequencer set. OnNoteOn checks the
                    // keyboard handle first, so notes from such a shared device are handled as
                    // keyboard notes.
                    if ((keyboardInputDevice != null && keyboardInputDevice.DeviceID == xmlInputDevice.DeviceID) ||
                        _midiManager.OpenMidiIn((uint)xmlInputDevice.DeviceID))
                    {
                        sequencePlayerForMidiSequencer.Add(_midiManager.GetSequenceSoundPlayerHandle((uint)xmlInputDevice.DeviceID));
                    }
                }
            }
        }

        /// <summary>
        /// Handles are cleared before the manager shuts down, so note-on routing no longer matches
        /// players of the old manager. A repeated call with no manager only clears the already
        /// empty handle state.
        /// </summary>
        public void ShutdownMidiInputDevices()
        {
            sequencePlayerForMidiKeyboard = IntPtr.Zero;
            sequencePlayerForMidiSequencer.Clear();

            if (_midiManager != null)
            {
                _midiManager.Shutdown();
                _midiManager = null;
            }
        }

        /// <summary>
        /// The selection is stored even when either argument is null, but program changes are sent
        /// only when both are set. Channel 0 gets the instrument's program number, and the
        /// configured keyboard device gets it too. The change is detected by reference before
        /// assignment, so passing the same pair again raises no event. When both arguments are set,
        /// the MIDI manager must already exist.
        /// </summary>
        public void ProgramChange(BankDocument bankDocument, Instrument instrument)
        {
            bool changed = (_previewBankDocument != bankDocument || _previewInstrument != instrument);
            _previewBankDocument = bankDocument;
            _previewInstrument = instrument;

            if (bankDocument != null && instrument != null)
            {
                _midiManager.ProgramChange(0, instrument.ProgramNo);

                XmlOptionsApplicationMidi midi = AppConfiguration.Options.Application.Midi;
                if (midi.MidiKeyboardInputDevice != null)
                {
                    _midiManager.ProgramChange((uint)midi.MidiKeyboardInputDevice.DeviceID, 0, instrument.ProgramNo);
                }
            }

            if (changed && ProgramChanged != null)
            {
                ProgramChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Switches channel 0 to programNo just before the note. The stored preview instrument is
        /// not updated, so a later ProgramChange call or keyboard note uses the stored selection
        /// again.
        /// </summary>
        public void NoteOn(int programNo, int key, int velocity)
        {
            _midiManager.ProgramChange(0, programNo);
            NoteOn(key, velocity);
        }

        /// <summary>
        /// 0x90 is the MIDI note-on status byte for channel 0. NoteOff uses 0x80, the channel-0
        /// note-off status, with velocity 0.
        /// </summary>
        public void NoteOn(int key, int velocity)
        {
            _midiManager.SendMidiMessage(0x90, key, velocity);
        }

        public void NoteOff(int key)
        {
            _midiManager.SendMidiMessage(0x80, key, 0);
        }

        /// <summary>
        /// True while the sound system reports at least one active voice.
        /// </summary>
        public bool IsOutputSounds()
        {
            return 0 < SoundSystemCafe.GetActiveVoiceCount();
        }

        /// <summary>
        /// The int duration is cast to uint, so a negative value wraps: -1 becomes 4294967295.
        /// </summary>
        public bool IsReceiveMidiSignal(int duration)
        {
            return _midiManager.IsActive((uint)duration);
        }

        /// <summary>
        /// Stops both the preview player panel and any key held by NotePlayer; ExecuteStopAll
        /// routes here.
        /// </summary>
        public void StopAll()
        {
            PreviewPlayerPanel.StopAll();
            _notePlayer.Stop();
        }

        /// <summary>
        /// playerIndex goes straight to the panel with no range check here, and the component is
        /// played after that slot is selected.
        /// </summary>
        public void Play(Component component, uint playerIndex)
        {
            PreviewPlayerPanel.SelectItem(playerIndex);
            PreviewPlayerOperator.Play(component);
        }

        /// <summary>
        /// Disabled in three cases: no project, Convert not enabled, or a made or pending
        /// connection to a non-PC target while the main window reports a connected sound player.
        /// Supported and Visible are always set, so the command stays shown when disabled.
        /// IsTargetPC is read only while a connection exists or is pending.
        /// </summary>
        public CommandStatus CanRunSoundPlayer()
        {
            if (null == ProjectService.ProjectDocument)
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            CommandStatus convert = QueryCommandStatus(ProjectCommands.Convert);
            if (!convert.IsEnabled())
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            if (MCSSound.Instance.IsConnected || MCSSound.Instance.IsConnecting)
            {
                if (false == IsTargetPC && IsTargetSoundPlayer)
                {
                    return CommandStatus.Supported | CommandStatus.Visible;
                }
            }

            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        /// <summary>
        /// Same rules as CanRunSoundPlayer, except the connection case that disables it is a PC
        /// target with a connected sound player.
        /// </summary>
        public CommandStatus CanRunPCSoundPlayer()
        {
            if (null == ProjectService.ProjectDocument)
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            CommandStatus convert = QueryCommandStatus(ProjectCommands.Convert);
            if (!convert.IsEnabled())
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            if (MCSSound.Instance.IsConnected || MCSSound.Instance.IsConnecting)
            {
                if (IsTargetPC && IsTargetSoundPlayer)
                {
                    return CommandStatus.Supported | CommandStatus.Visible;
                }
            }

            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        /// <summary>
        /// Connected (regular or Sre) to a PC target gives Supported|Visible. Connected to a
        /// console target gives Supported only, which hides the command. A connection in progress
        /// gives Supported|Visible, and no connection gives all three flags.
        /// </summary>
        public CommandStatus CanConnectToSoundPlayer()
        {
            if (MCSSound.Instance.IsConnected || MCSSound.Instance.IsConnectedSre)
            {
                MCSManager commManager = CommManager.Instance as MCSManager;
                if (commManager.IsTargetPC)
                {
                    return CommandStatus.Supported | CommandStatus.Visible;
                }
                else
                {
                    return CommandStatus.Supported;
                }
            }
            else if (MCSSound.Instance.IsConnecting || MCSSound.Instance.IsConnectingSre)
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        /// <summary>
        /// Enabled only while connected to a non-PC target. A PC target, a pending connection or no
        /// connection all give Supported only.
        /// </summary>
        public CommandStatus CanDisconnectFromSoundPlayer()
        {
            if (MCSSound.Instance.IsConnected || MCSSound.Instance.IsConnectedSre)
            {
                MCSManager commManager = CommManager.Instance as MCSManager;
                if (commManager.IsTargetPC)
                {
                    return CommandStatus.Supported;
                }
                else
                {
                    return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
                }
            }

            return CommandStatus.Supported;
        }

        /// <summary>
        /// Selects the console target, then tries Connect up to twice and sleeps one second after
        /// each failure, so two failures block the caller about two seconds. An exception ends the
        /// attempts and counts as failure. A failure shows a message box and returns false.
        /// </summary>
        public bool ConnectToSoundPlayer()
        {
            bool result = false;
            try
            {
                MCSManager commManager = CommManager.Instance as MCSManager;
                commManager.TargetIsConsole();
                int waitCount = 2;
                while (waitCount > 0)
                {
                    result = MCSSound.Instance.Connect();
                    if (result)
                    {
                        break;
                    }
                    waitCount--;
                    Thread.Sleep(1000);
                }
            }
            catch
            {
            }

            if (false == result)
            {
                UIService.ShowMessageBox(MessageResource.Message_FailedToConnectApp);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true without checking the outcome of Disconnect.
        /// </summary>
        public bool DisconnectFromSoundPlayer()
        {
            MCSSound.Instance.Disconnect();
            return true;
        }

        /// <summary>
        /// On OK, sets the PC run flag and launches Convert with InstallDirectory set to the
        /// temporary install folder. OnEndConvert reads the flag to start the PC player and clears
        /// it in its finally block. Cancel returns false and leaves the flags untouched.
        /// </summary>
        public bool RunPCSoundPlayer()
        {
            string caption = MessageResource.Command_Preview_RunPCSoundPlayer_Name;
            string message =  MessageResource.Message_RunPCSoundPlayer;
            if (DialogResult.OK == MessageBox.Show(message, caption, MessageBoxButtons.OKCancel))
            {
                _isRunPCSoundPlayer = true;

                CommandUri uri = CommandUri.Create(ProjectCommands.Convert.ID, new[] { new KeyValuePair<string, string>("InstallDirectory", InstallBinaryFilesDirectoryPath), });
                return ExecuteCommand(new Command(uri.Uri, string.Empty));
            }

            return false;
        }

        /// <summary>
        /// Like RunPCSoundPlayer, but stops the running console player before converting and sets
        /// the console flag. If both flags are ever set, RunSoundPlayer takes the console branch.
        /// </summary>
        public bool RunConsoleSoundPlayer()
        {
            string caption = MessageResource.Command_Preview_RunSoundPlayer_Name;
            string message =  MessageResource.Message_RunSoundPlayer;
            if (DialogResult.OK == MessageBox.Show(message, caption, MessageBoxButtons.OKCancel))
            {
                SoundPlayerCafe.Stop();
                _isRunSoundPlayer = true;

                CommandUri uri = CommandUri.Create(ProjectCommands.Convert.ID, new[] { new KeyValuePair<string, string>("InstallDirectory", InstallBinaryFilesDirectoryPath), });
                return ExecuteCommand(new Command(uri.Uri, string.Empty));
            }

            return false;
        }

        /// <summary>
        /// Same two-attempt loop and failure message as ConnectToSoundPlayer, but TargetIsPC
        /// selects the PC target first.
        /// </summary>
        public bool ConnectToPCViewer()
        {
            bool result = false;
            try
            {
                MCSManager commManager = CommManager.Instance as MCSManager;
                commManager.TargetIsPC();
                int waitCount = 2;
                while (waitCount > 0)
                {
                    result = MCSSound.Instance.Connect();
                    if (result)
                    {
                        break;
                    }
                    waitCount--;
                    Thread.Sleep(1000);
                }
            }
            catch
            {
            }

            if (false == result)
            {
                UIService.ShowMessageBox(MessageResource.Message_FailedToConnectApp);
                return false;
            }

            return true;
        }

        /// <summary>
        /// For an existing connection this is the reverse of CanConnectToSoundPlayer: a PC target
        /// hides the command (Supported only), and a console target shows it disabled.
        /// </summary>
        public CommandStatus CanConnectToPCViewer()
        {
            if (MCSSound.Instance.IsConnected || MCSSound.Instance.IsConnectedSre)
            {
                MCSManager commManager = CommManager.Instance as MCSManager;
                if (commManager.IsTargetPC)
                {
                    return CommandStatus.Supported;
                }
                else
                {
                    return CommandStatus.Supported | CommandStatus.Visible;
                }
            }
            else if (MCSSound.Instance.IsConnecting || MCSSound.Instance.IsConnectingSre)
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        /// <summary>
        /// Enabled only while connected to a PC target; every other state gives Supported only.
        /// </summary>
        public CommandStatus CanDisconnectFromPCViewer()
        {
            if (MCSSound.Instance.IsConnected || MCSSound.Instance.IsConnectedSre)
            {
                MCSManager commManager = CommManager.Instance as MCSManager;
                if(commManager.IsTargetPC)
                {
                    return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
                }
                else
                {
                    return CommandStatus.Supported;
                }
            }

            return CommandStatus.Supported;
        }

        public bool DisconnectFromPCViewer()
        {
            MCSSound.Instance.Disconnect();
            return true;
        }


        /// <summary>
        /// The base class calls these factories; the typed AppConfiguration and
        /// ProjectConfiguration properties cast the objects returned here.
        /// </summary>
        protected override BraraTia.SoundMaker.Framework.AppConfiguration CreateAppConfiguration()
        {
            return new AppConfigurationCafe();
        }

        protected override BraraTia.SoundMaker.Framework.SoundProjectConfiguration CreateProjectConfiguration()
        {
            return new SoundProjectConfigurationCafe();
        }

        protected override PresetListColumnsConfiguration CreatePresetListColumnsConfiguration()
        {
            return new PresetListColumnsConfigurationCafe();
        }

        protected override BookmarkConfiguration CreateBookmarkConfiguration()
        {
            return new BookmarkConfigurationCafe();
        }

        /// <summary>
        /// Registers factories and readers for four document families (Cafe, Ctr, Rvl, Ntr), three
        /// each, but writers only for the three Cafe types. The other families can therefore be
        /// read and converted but not written. The nine converters turn each other family's
        /// project, sound set and bank into current documents described by
        /// IntermediateOutputTraits.
        /// </summary>
        protected override IDocumentServiceTraits CreateDocumentServiceTraits()
        {
            DocumentServiceTraits traits = new DocumentServiceTraits();

            // Add Document Factories.
            traits.DocumentFactorys.Add(new SoundProjectDocumentFactoryCafe());
            traits.DocumentFactorys.Add(new SoundSetDocumentFactoryCafe());
            traits.DocumentFactorys.Add(new BankDocumentFactoryCafe());
            traits.DocumentFactorys.Add(new SoundProjectDocumentFactoryCtr());
            traits.DocumentFactorys.Add(new SoundSetDocumentFactoryCtr());
            traits.DocumentFactorys.Add(new BankDocumentFactoryCtr());
            traits.DocumentFactorys.Add(new SoundProjectRvlDocumentFactory());
            traits.DocumentFactorys.Add(new SoundSetRvlDocumentFactory());
            traits.DocumentFactorys.Add(new BankRvlDocumentFactory());
            traits.DocumentFactorys.Add(new SoundProjectNtrDocumentFactory());
            traits.DocumentFactorys.Add(new SoundSetNtrDocumentFactory());
            traits.DocumentFactorys.Add(new BankNtrDocumentFactory());

            // Add Document Readers.
            traits.DocumentReaders.Add(new SoundProjectDocumentReaderCafe());
            // The Cafe sound set reader uses the application's component factory, while the Ctr
            // reader gets its own SoundSetComponentFactoryCtr.
            traits.DocumentReaders.Add(new SoundSetDocumentReaderCafe(ApplicationBase.Instance.Traits.ComponentTraits.SoundSetComponentFactory));
            traits.DocumentReaders.Add(new BankDocumentReaderCafe());
            traits.DocumentReaders.Add(new SoundProjectDocumentReaderCtr());
            traits.DocumentReaders.Add(new SoundSetDocumentReaderCtr(new SoundSetComponentFactoryCtr()));
            traits.DocumentReaders.Add(new BankDocumentReaderCtr());
            traits.DocumentReaders.Add(new SoundProjectRvlDocumentReader());
            traits.DocumentReaders.Add(new SoundSetRvlDocumentReader());
            traits.DocumentReaders.Add(new BankRvlDocumentReader());
            traits.DocumentReaders.Add(new SoundProjectNtrDocumentReader());
            traits.DocumentReaders.Add(new SoundSetNtrDocumentReader());
            traits.DocumentReaders.Add(new BankNtrDocumentReader());

            // Document Writer Create
            traits.DocumentWriters.Add(new SoundProjectDocumentWriterCafe()
            {
                ProductName = Traits.ProductName,
                ProductVersion = Traits.ProductVersion,
            });
            // Each writer receives the product name and version from Traits, as the project writer
            // above does.
            traits.DocumentWriters.Add(new SoundSetDocumentWriterCafe()
            {
                ProductName = Traits.ProductName,
                ProductVersion = Traits.ProductVersion,
            });
            traits.DocumentWriters.Add(new BankDocumentWriterCafe()
            {
                ProductName = Traits.ProductName,
                ProductVersion = Traits.ProductVersion,
            });

            // Add Document Converters.
            traits.DocumentConverters.Add(new SoundProjectCtrToSoundProjectDocumentConverter(Traits.IntermediateOutputTraits));
            // Sound set converters also receive the application's sound set component factory, and
            // bank converters receive only the bank type name and extension.
            traits.DocumentConverters.Add(new SoundSetCtrToSoundSetDocumentConverter(Traits.IntermediateOutputTraits, ApplicationBase.Instance.Traits.ComponentTraits.SoundSetComponentFactory));
            traits.DocumentConverters.Add(new BankCtrToBankDocumentConverter(Traits.IntermediateOutputTraits.BankDocumentTypeName, Traits.IntermediateOutputTraits.BankFileExtension));
            traits.DocumentConverters.Add(new SoundProjectRvlToSoundProjectDocumentConverter(Traits.IntermediateOutputTraits));
            traits.DocumentConverters.Add(new SoundSetRvlToSoundSetDocumentConverterCafe(Traits.IntermediateOutputTraits, ApplicationBase.Instance.Traits.ComponentTraits.SoundSetComponentFactory));
            traits.DocumentConverters.Add(new BankRvlLegacyToBankDocumentConverterCafe());
            traits.DocumentConverters.Add(new SoundProjectNtrToSoundProjectDocumentConverter(Traits.IntermediateOutputTraits));
            traits.DocumentConverters.Add(new SoundSetNtrToSoundSetDocumentConverter(Traits.IntermediateOutputTraits, ApplicationBase.Instance.Traits.ComponentTraits.SoundSetComponentFactory));
            traits.DocumentConverters.Add(new BankNtrToBankDocumentConverter(Traits.IntermediateOutputTraits.BankDocumentTypeName, Traits.IntermediateOutputTraits.BankFileExtension));

            return traits;
        }

        /// <summary>
        /// Maps keys of (source document name, target document type name) to delegates that build a
        /// new importer, with the current DocumentService, only when asked. The Ctr keys read the
        /// PlatformCafe names assigned in CreateTraits, which runs during base construction before
        /// this. The other keys use literal names.
        /// </summary>
        protected override DocumentImportServiceTraits CreateDocumentImportServiceTraits()
        {
            ObjectAggregateFactory<DocumentImportServiceTraits.ImporterKey, IDocumentImporter> importerFactory = new ObjectAggregateFactory<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>();
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey(PlatformCafe.SoundProjectCtrLegacyDocument, Traits.IntermediateOutputTraits.SoundProjectDocumentTypeName),
                                            new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                            { return new SoundDocumentImporterCtr(DocumentService, Traits.IntermediateOutputTraits); }));
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey(PlatformCafe.SoundSetCtrLegacyDocument, Traits.IntermediateOutputTraits.SoundSetDocumentTypeName),
                                        new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                        { return new SoundSetDocumentImporterCtr(DocumentService, Traits.IntermediateOutputTraits); }));
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey(PlatformCafe.BankCtrLegacyDocument, Traits.IntermediateOutputTraits.BankDocumentTypeName),
                                        new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                        { return new BankDocumentImporterCtr(DocumentService, Traits.IntermediateOutputTraits); }));
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey("MELRATRO SoundProject LegacyDocument", Traits.IntermediateOutputTraits.SoundProjectDocumentTypeName),
                                            new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                            { return new SoundRvlDocumentImporter(DocumentService, Traits.IntermediateOutputTraits); }));
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey("MELRATRO SoundSet LegacyDocument", Traits.IntermediateOutputTraits.SoundSetDocumentTypeName),
                                        new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                        { return new SoundSetRvlDocumentImporter(DocumentService, Traits.IntermediateOutputTraits); }));
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey("MELRATRO Bank LegacyDocument", Traits.IntermediateOutputTraits.BankDocumentTypeName),
                                        new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                        { return new BankRvlDocumentImporter(DocumentService, Traits.IntermediateOutputTraits); }));
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey("Nitro SoundProject LegacyDocument", Traits.IntermediateOutputTraits.SoundProjectDocumentTypeName),
                                            new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                            { return new SoundNtrDocumentImporter(DocumentService, Traits.IntermediateOutputTraits); }));
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey("Nitro SoundSet LegacyDocument", Traits.IntermediateOutputTraits.SoundProjectDocumentTypeName),
                                        new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                        { return new SoundNtrDocumentImporter(DocumentService, Traits.IntermediateOutputTraits); }));
            importerFactory.Factories.Add(new DocumentImportServiceTraits.ImporterKey("Nitro Bank LegacyDocument",Traits.IntermediateOutputTraits.BankDocumentTypeName),
                                        new ObjectFactoryDelegation<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>((key) =>
                                        { return new BankNtrDocumentImporter(DocumentService, Traits.IntermediateOutputTraits); }));


            return new DocumentImportServiceTraits()
            {
                ImporterFactory = importerFactory,
            };
        }

        /// <summary>
        /// Supplies Cafe implementations for four service types and leaves every other type to the
        /// base. The convert service and the realtime edit service each get their own
        /// FormsBasedInvoker(null), and the convert service also receives BankServices.
        /// </summary>
        protected override object CreateService(Type serviceType)
        {
            if (serviceType == typeof(UIServiceBase))
            {
                return new FormsUIServiceCafe();
            }

            if (serviceType == typeof(ISoundProjectConvertService))
            {
                return new SoundProjectConvertService(Traits.ConversionTraits, new FormsBasedInvoker(null), BankServices);
            }

            if (serviceType == typeof(ISoundProjectConvertDependencyService))
            {
                return new SoundProjectConvertDependencyService();
            }

            if (serviceType == typeof(RealtimeEditService))
            {
                return new SndEditServiceCafe(new FormsBasedInvoker(null));
            }

            return base.CreateService(serviceType);
        }

        /// <summary>
        /// Each command bound here has a matching branch in CreateCommandBinding that pairs it with
        /// its status and execute methods.
        /// </summary>
        protected override void InitializeCommandBindings()
        {
            base.InitializeCommandBindings();

            // PreviewCafeCommands
            BindCommand(PreviewCafeCommands.RunSoundPlayer);
            BindCommand(PreviewCafeCommands.ShutdownSoundPlayer);
            BindCommand(PreviewCafeCommands.RunPCSoundPlayer);
            BindCommand(PreviewCafeCommands.ConnectToSoundPlayer);
            BindCommand(PreviewCafeCommands.DisconnectFromSoundPlayer);
            BindCommand(PreviewCafeCommands.ConnectToPCViewer);
            BindCommand(PreviewCafeCommands.DisconnectFromPCViewer);
            BindCommand(PreviewCommands.PauseAll);
            BindCommand(PreviewCommands.StopAll);

            BindCommand(ToolCommands.StopAllSounds);
            BindCommand(ToolCommands.ResetMidi);
        }

        /// <summary>
        /// Matching is by command object. Anything without a branch here falls through to the base
        /// binding.
        /// </summary>
        protected override CommandBinding CreateCommandBinding(Command command)
        {
            // PreviewCafeCommands
            if (command == PreviewCafeCommands.RunSoundPlayer)
            {
                return new CommandBinding(this, PreviewCafeCommands.RunSoundPlayer.ID, QueryStatusRunSoundPlayer, ExecuteRunSoundPlayer);
            }
            else if (command == PreviewCafeCommands.ShutdownSoundPlayer)
            {
                return new CommandBinding(this, PreviewCafeCommands.ShutdownSoundPlayer.ID, QueryStatusShutdownSoundPlayer, ExecuteShutdownSoundPlayer);
            }
            else if (command == PreviewCafeCommands.RunPCSoundPlayer)
            {
                return new CommandBinding(this, PreviewCafeCommands.RunPCSoundPlayer.ID, QueryStatusRunPCSoundPlayer, ExecuteRunPCSoundPlayer);
            }
            else if (command == PreviewCafeCommands.ConnectToSoundPlayer)
            {
                return new CommandBinding(this, PreviewCafeCommands.ConnectToSoundPlayer.ID, QueryStatusConnectToSoundPlayer, ExecuteConnectToSoundPlayer);
            }
            else if (command == PreviewCafeCommands.DisconnectFromSoundPlayer)
            {
                return new CommandBinding(this, PreviewCafeCommands.DisconnectFromSoundPlayer.ID, QueryStatusDisconnectFromSoundPlayer, ExecuteDisconnectFromSoundPlayer);
            }
            else if (command == PreviewCafeCommands.ConnectToPCViewer)
            {
                return new CommandBinding(this, PreviewCafeCommands.ConnectToPCViewer.ID, QueryStatusConnectToPCViewer, ExecuteConnectToPCViewer);
            }
            else if (command == PreviewCafeCommands.DisconnectFromPCViewer)
            {
                return new CommandBinding(this, PreviewCafeCommands.DisconnectFromPCViewer.ID, QueryStatusDisconnectFromPCViewer, ExecuteDisconnectFromPCViewer);
            }

            if (command == PreviewCommands.PauseAll)
            {
                return new CommandBinding(this, PreviewCommands.PauseAll.ID, QueryStatusPauseAll, ExecutePauseAll);
            }
            if (command == PreviewCommands.StopAll)
            {
                return new CommandBinding(this, PreviewCommands.StopAll.ID, QueryStatusStopAll, ExecuteStopAll);
            }

            if (command == ToolCommands.StopAllSounds)
            {
                return new CommandBinding(this, ToolCommands.StopAllSounds.ID, QueryStatusStopAllSounds, ExecuteStopAllSounds);
            }
            if (command == ToolCommands.ResetMidi)
            {
                return new CommandBinding(this, ToolCommands.ResetMidi.ID, QueryStatusResetMidi, ExecuteResetMidi);
            }

            return base.CreateCommandBinding(command);
        }

        /// <summary>
        /// Blocks command execution while an IME composition is active in a focused TextBox or
        /// ComboBox, so keys typed during composition do not trigger commands. It returns false in
        /// that case and otherwise defers to the base.
        /// </summary>
        protected override bool ExecuteCommandInternal(Command command)
        {
            if (Form.ActiveForm != null)
            {
                // Searches the active form's active control depth-first for the innermost focused
                // control.
                Control control = GetActiveControl(Form.ActiveForm.ActiveControl);
                if (control != null)
                {
                    if (IsUsingIME(control.Handle) && (control is TextBox || control is ComboBox))
                    {
                        return false;
                    }
                }
            }
            return base.ExecuteCommandInternal(command);
        }

        /// <summary>
        /// Event subscriptions are made before the try, so they are in place for the whole UI loop.
        /// The finally shuts MIDI, the sound system and wave output down in reverse order even when
        /// the loop throws.
        /// </summary>
        protected override void RunApplication(string[] args)
        {
            SplashWindow.SetOwner(UIService.MainWindow as Form);
            SetHelpFilePath();
            ConvertService.Generator = string.Format("{0} {1}",
                AssemblyEx.GetTitle(Traits.ApplicationAssembly), Traits.ApplicationAssembly.GetName().Version.ToString(3));
            ConvertService.EndConvert += OnEndConvert;
            AppConfiguration.Options.WaveOutDeviceNameUpdate += OnWaveOutDeviceNameUpdate;
            AppConfiguration.Options.MidiInputDeviceUpdate += OnMidiInputDeviceUpdate;
            MCSSound.Instance.ViewerConnectionChanged += OnViewerConnectionChanged;
            MCSSound.Instance.SndEditConnectionChanged += OnSndEditConnectionChanged;
            MCSSound.Instance.SoundArchiveSending += OnSoundArchiveSending;

            try
            {
                // InitializeMidiInputDevices refreshes the stored device IDs from the system list
                // before StartupMidiInputDevices opens devices by those IDs.
                Global.AXInit();
                StartupWaveOutput();
                SoundSystemCafe.InitSoundSystem(3, 4);
                InitializeMidiInputDevices();
                StartupMidiInputDevices();
                base.RunApplication(args);
            }
            finally
            {
                ShutdownMidiInputDevices();
                SoundSystemCafe.ShutdownSoundSystem();
                ShutdownWaveOutput();
                Global.AXQuit();
            }
        }

        /// <summary>
        /// Loads presets from the .presets file beside the project, falling back to defaults if
        /// loading fails. Then the project's sequence variable settings are pushed into the preview
        /// player manager.
        /// </summary>
        protected override void OnProjectOpened(object sender, EventArgs e)
        {
            base.OnProjectOpened(sender, e);

            LoadPresetConfiguration(PresetConfigurationFilePath);
            ApplyProjectConfiguration();
        }

        /// <summary>
        /// Copies the live preview settings back into the project configuration before it is
        /// written; this is the inverse of ApplyProjectConfiguration.
        /// </summary>
        protected override void OnProjectConfigurationSaving(object sender, EventArgs e)
        {
            base.OnProjectConfigurationSaving(sender, e);
            ExtractProjectConfiguration();
        }

        /// <summary>
        /// Disconnect and Detach run before the base exit logic, so they happen even when the base
        /// then declines to exit.
        /// </summary>
        protected override bool ExitApplication()
        {
            MCSSound.Instance.Disconnect();

            RealtimeEditService.Detach();

            return base.ExitApplication();
        }

        /// <summary>
        /// Each added bank has None interpolation turned into Linear right away and again after
        /// every reload. OnBankRemoved unsubscribes the same handler.
        /// </summary>
        protected override void OnBankAdded(object sender, BankServiceEventArgs e)
        {
            base.OnBankAdded(sender, e);

            ChangeInterpolationType(e.BankService);

            e.BankService.Reloaded += ReloadedChangeInterpolationType;
        }

        protected override void OnBankRemoved(object sender, BankServiceEventArgs e)
        {
            base.OnBankRemoved(sender, e);

            e.BankService.Reloaded -= ReloadedChangeInterpolationType;
        }

        /// <summary>
        /// Static because it runs as the base constructor argument, before any instance members are
        /// usable. It also assigns the PlatformCafe legacy document names that the importer keys
        /// read later.
        /// </summary>
        private static BraraTia.SoundMaker.Framework.IApplicationTraits CreateTraits()
        {
            PlatformCafe.SoundProjectCtrLegacyDocument = "VALLELIO SoundProject Document 1.6.0.0";
            PlatformCafe.SoundSetCtrLegacyDocument = "VALLELIO SoundSet Document 1.2.0.0";
            PlatformCafe.BankCtrLegacyDocument = "VALLELIO Bank Document 1.0.0.0";

            ApplicationTraits traits = new ApplicationTraits()
            {
                ProductName = Application.ProductName,
                ProductVersion = Application.ProductVersion,
                ApplicationAssembly = Assembly.GetEntryAssembly(),
                ApplicationIcon = BraraTia.SoundMaker.Resources.ImageResource.AppIcon,
                IntermediateOutputTraits = new SoundIntermediateOutputTraits()
                {
                    SoundProjectDocumentTypeName = "LORVELIN SoundProject Document 1.4.0.0",
                    SoundSetDocumentTypeName = "LORVELIN SoundSet Document 1.3.0.0",
                    BankDocumentTypeName = "LORVELIN Bank Document 1.0.0.0",
                    SoundProjectFileExtension = "fspj",
                    SoundSetFileExtension = "fsst",
                    BankFileExtension = "fbnk",
                    BankIncludeFileExtension = "finl",
                    TextSequenceSoundFileExtension = "fseq",
                    SoundIDCppHeaderFileExtension = "fsid",
                },
                BinaryOutputTraits = new SoundBinaryOutputTraits()
                {
                    BankBinaryFileExtension = "bfbnk",
                    SequenceSoundBinaryFileExtension = "bfseq",
                    SoundArchiveBinaryFileExtension = "bfsar",
                    StreamSoundBinaryFileExtension = "bfstm",
                    StreamSoundPrefetchBinaryFileExtension = "bfstp",
                    WaveArchiveBinaryFileExtension = "bfwar",
                    WaveBinaryFileExtension = "bfwav",
                    WaveSoundBinaryFileExtension = "bfwsd",
                    GroupBinaryFileExtension = "bfgrp",
                },
                ListTraits = new ListTraitsCafe(),
                ComponentTraits = new SoundComponentTraitsCafe(),
            };

            // Both converter executables are resolved in the entry assembly's directory.
            string binPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            SequenceSoundTextConverter sequenceSoundTextConverter = new SequenceSoundTextConverter(Path.Combine(binPath, "LORVELIN_SequenceConverter.exe"));
            SmfConverter smfConverter = new SmfConverter(Path.Combine(binPath, "LORVELIN_SmfConverter.exe"));

            // Conversion reuses the intermediate and binary output traits built above, plus both
            // converter objects, whose exe paths are also passed separately.
            traits.ConversionTraits = new SoundProjectConversionTraits(false)
            {
                IntermediateOutputTraits = traits.IntermediateOutputTraits,
                BinaryOutputTraits = traits.BinaryOutputTraits,
                BinaryFileInfo = new BinaryFileInfo()
                {
                    BankSignature = "FBNK",
                    GroupSignature = "FGRP",
                    SequenceSoundSignature = "FSEQ",
                    SoundArchiveSignature = "FSAR",
                    StreamSoundSignature = "FSTM",
                    StreamSoundPrefetchSignature = "FSTP",
                    WaveArchiveSignature = "FWAR",
                    WaveSignature = "FWAV",
                    WaveSoundSignature = "FWSD",

                    BankVersion = new BinaryVersion(0x00, 0x01, 0x00, 0x00),
                    GroupVersion = new BinaryVersion(0x00, 0x01, 0x00, 0x00),
                    SequenceSoundVersion = new BinaryVersion(0x00, 0x01, 0x00, 0x00),
                    SoundArchiveVersion = new BinaryVersion(0x00, 0x02, 0x02, 0x00),
                    StreamSoundVersion = new BinaryVersion(0x00, 0x04, 0x00, 0x00),
                    StreamSoundPrefetchVersion = new BinaryVersion(0x00, 0x02, 0x01, 0x00),
                    WaveArchiveVersion = new BinaryVersion(0x00, 0x01, 0x00, 0x00),
                    WaveVersion = new BinaryVersion(0x00, 0x01, 0x02, 0x00),
                    WaveSoundVersion = new BinaryVersion(0x00, 0x01, 0x01, 0x00),
                },
                SequenceSoundTextConverterPath = sequenceSoundTextConverter.ConverterExePath,
                SmfConverterPath = smfConverter.ConverterExePath,
                SequenceSoundTextConverter = sequenceSoundTextConverter,
                SmfConverter = smfConverter,
                SequenceSoundBinaryReader = new SequenceSoundBinaryReader(),
            };

            return traits;
        }

        /// <summary>
        /// Depth-first over the child controls: the first focused control found in child order
        /// wins. Only when no descendant is focused is the control itself returned, and only if it
        /// has focus. Null input, or a subtree with no focus, gives null.
        /// </summary>
        private Control GetActiveControl(Control control)
        {
            if (control == null)
            {
                return null;
            }

            foreach (Control sub in control.Controls)
            {
                Control result = GetActiveControl(sub);
                if (result != null)
                {
                    return result;
                }
            }

            if (control.Focused == false)
            {
                return null;
            }

            return control;
        }

        /// <summary>
        /// Asks the window's input context for its current composition string. With no CharSet on
        /// the imports, ANSI marshaling applies and size is a byte count, 0 when nothing is being
        /// composed. The context is released before returning.
        /// </summary>
        private bool IsUsingIME(IntPtr handle)
        {
            bool ret = false;
            IntPtr hIme = ImmGetContext(handle);
            int size = ImmGetCompositionString(hIme, GCS_COMPSTR, null, 0);
            // A non-zero size fetches the string, which is then re-encoded with the system default
            // code page, cut to size bytes and decoded again. A non-empty result means a
            // composition is in progress.
            if (0 < size)
            {
                StringBuilder sb = new StringBuilder(size);
                ImmGetCompositionString(hIme, GCS_COMPSTR, sb, size);
                string str = sb.ToString();
                if (str != string.Empty)
                {
                    byte[] bytes = Encoding.Default.GetBytes(str);
                    byte[] cutBytes = new byte[size];
                    Array.Copy(bytes, 0, cutBytes, 0, size);
                    str = Encoding.Default.GetString(cutBytes);
                    if (0 < str.Length)
                    {
                        ret = true;
                    }
                }
            }
            ImmReleaseContext(handle, hIme);
            return ret;
        }

        /// <summary>
        /// The sync interval is stored as an int in the project configuration and cast to
        /// SeqVariableSyncType. ExtractProjectConfiguration casts it back, so the enum's numeric
        /// values are what get saved.
        /// </summary>
        private void ApplyProjectConfiguration()
        {
            PreviewManagerCafe.Instance.PreviewPlayerManager.Settings.AutoWriteVariables = ProjectConfiguration.PreviewCafe.SequenceVariable.SequenceVariableAutoSync;
            PreviewManagerCafe.Instance.PreviewPlayerManager.Settings.VariablesSyncType = (SeqVariableSyncType)ProjectConfiguration.PreviewCafe.SequenceVariable.SequenceVariableAutoSyncInterval;
        }

        private void ExtractProjectConfiguration()
        {
            ProjectConfiguration.PreviewCafe.SequenceVariable.SequenceVariableAutoSync = PreviewManagerCafe.Instance.PreviewPlayerManager.Settings.AutoWriteVariables;
            ProjectConfiguration.PreviewCafe.SequenceVariable.SequenceVariableAutoSyncInterval = (int)PreviewManagerCafe.Instance.PreviewPlayerManager.Settings.VariablesSyncType;
        }

        /// <summary>
        /// Reconciles the saved MIDI settings with the devices present now, matching by name and
        /// taking IDs from the system. With no saved sequencer list, every system input becomes a
        /// sequencer input; otherwise only system devices named in the list remain. Example: saved
        /// A and B, system has B with ID 3 and C, giving [B(3)].
        /// </summary>
        private void InitializeMidiInputDevices()
        {
            // NOTE: Read MidiInputDevices of Xml file.
            XmlOptionsApplicationMidi option = AppConfiguration.Options.Application.Midi;
            IDictionary<string, XmlMidiDevice> sequencerDevices = XmlMidiDeviceEx.CreateDictionary(option.MidiSequencerInputDevices);

            // NOTE: Read MidiInputDevices of system.
            IKeyedList<string, MidiInputDevice> deviceFromSystem = MidiDeviceManager.InputDevices;

            // NOTE: Collect avairable MidiInputDevices.
            List<XmlMidiDevice> availableSequencerDevices = new List<XmlMidiDevice>();

            // NOTE: If MidiSequencerInputDevices is null, setting all normakl devices at first.
            if (option.MidiSequencerInputDevices == null)
            {
                foreach (MidiInputDevice device in deviceFromSystem)
                {
                    availableSequencerDevices.Add(new XmlMidiDevice()
                    {
                        DeviceID = device.ID,
                        Name = device.Name,
                    });
                }
            }
            else
            {
                // NOTE: If MidiSequencerInputDevices is not null, setting enable device.
                foreach (MidiInputDevice device in deviceFromSystem)
                {
                    if (sequencerDevices.ContainsKey(device.Name))
                    {
                        availableSequencerDevices.Add(new XmlMidiDevice()
                        {
                            DeviceID = device.ID,
                            Name = device.Name,
                        });
                    }
                }
            }

            // NOTE: Update ID of MidiInputDevices.
            option.MidiSequencerInputDevices = availableSequencerDevices.ToArray();

            // NOTE: Update ID of MidiKeyboardInputDevice.
            if (option.MidiKeyboardInputDevice != null && deviceFromSystem.ContainsKey(option.MidiKeyboardInputDevice.Name))
            {
                // The keyboard entry is kept even when no device with its name exists; only its ID
                // is refreshed when one does.
                option.MidiKeyboardInputDevice.DeviceID = deviceFromSystem.GetValue(option.MidiKeyboardInputDevice.Name).ID;
            }
        }

        /// <summary>
        /// Throws for a null path, meaning no project is open. If Load fails, LoadDefaults runs
        /// through OnPresetConfigurationDefaultLoad.
        /// </summary>
        private void LoadPresetConfiguration(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            bool ret = _presetConfiguration.Load(filePath);
            if (ret)
            {
                return;
            }

            OnPresetConfigurationDefaultLoad(EventArgs.Empty);
        }

        private void OnPresetConfigurationDefaultLoad(EventArgs e)
        {
            _presetConfiguration.LoadDefaults();
        }

        /// <summary>
        /// The help file is SoundMaker.chm in the executable's directory; any exception leaves an
        /// empty path.
        /// </summary>
        private void SetHelpFilePath()
        {
            try
            {
                string executePath = Path.GetDirectoryName(Application.ExecutablePath);
                HelpFilePath = Path.Combine(executePath, "SoundMaker.chm");
            }
            catch
            {
                // XXX: Avoid failing to retrieve process environmental variables.
                HelpFilePath = string.Empty;
            }
        }

        /// <summary>
        /// Starts whichever player the pending flag names. The console player gets the DVD root and
        /// the project; the PC player gets the DVD root, the six configured ports and the project.
        /// With neither flag set, nothing starts. A start failure becomes a message box, so
        /// OnEndConvert still goes on to transfer the archive.
        /// </summary>
        private void RunSoundPlayer()
        {
            try
            {
                if (_isRunSoundPlayer)
                {
                    SoundPlayerCafe.Start(AppConfiguration.OptionsCafe.Application.SoundPlayer.DvdRootPath, ProjectService.ProjectDocument);
                }
                else if (_isRunPCSoundPlayer)
                {
                    SoundPlayerWin.Start(AppConfiguration.OptionsCafe.Application.SoundPlayer.DvdRootPath
                            , AppConfiguration.OptionsCafe.Application.SoundPlayer.Port0
                            , AppConfiguration.OptionsCafe.Application.SoundPlayer.Port1
                            , AppConfiguration.OptionsCafe.Application.SoundPlayer.Port2
                            , AppConfiguration.OptionsCafe.Application.SoundPlayer.Port3
                            , AppConfiguration.OptionsCafe.Application.SoundPlayer.Port4
                            , AppConfiguration.OptionsCafe.Application.SoundPlayer.Port5
                            , ProjectService.ProjectDocument);
                }
            }
            catch (Exception exception)
            {
                UIService.ShowMessageBox(exception.Message);
            }
        }

        /// <summary>
        /// Does nothing unless connected, and throws when no project is open.
        /// </summary>
        private void TransferSoundArchive(string path)
        {
            if (MCSSound.Instance.IsConnected == false)
            {
                return;
            }


            if (ProjectService.ProjectDocument == null)
            {
                throw new Exception("unexpected error");
            }

            // Both paths are made full before PathEx.MakeRelative expresses the archive relative
            // to the content root, and that relative path is what gets sent.
            string fullPath = PathUtility.GetFullPath(path);
            string rootPath = PathUtility.GetFullPath(ContentDirectory);
            string relativePath = PathEx.MakeRelative(fullPath, rootPath);

            MCSSound.Instance.TransferSoundArchive(relativePath);
        }

        /// <summary>
        /// Mirrors the converter's output folder into the install folder, renames the copied
        /// archive to temp.bfsar and returns that path. An empty result, when copying is off or any
        /// step throws, makes OnEndConvert stop before starting the player.
        /// </summary>
        private string CopySoundArchiveFile()
        {
            string installBinaryFilesDirectoryPath = string.Empty;

            if (!_isCopySoundArchiveFile)
            {
                return installBinaryFilesDirectoryPath;
            }

            try
            {
                string outputFolder = ConvertService.OutputDirectoryPath;
                // ChangeExtension forces .bfsar on the converter's archive path; only its file
                // name is then used to locate the copy.
                string soundArchiveFile = Path.ChangeExtension(ConvertService.BinarySoundArchiveFilePath, BinarySoundArchiveExtension);

                string copyFile = Path.Combine(InstallBinaryFilesDirectoryPath, "temp" + BinarySoundArchiveExtension);
                string copiedArchiveFile = Path.Combine(InstallBinaryFilesDirectoryPath, Path.GetFileName(soundArchiveFile));

                // A file sitting where the install folder should be is deleted so CreateDirectory
                // can create the folder.
                if (File.Exists(InstallBinaryFilesDirectoryPath))
                {
                    File.Delete(InstallBinaryFilesDirectoryPath);
                }
                Directory.CreateDirectory(InstallBinaryFilesDirectoryPath);

                CopyFiles(outputFolder, InstallBinaryFilesDirectoryPath);

                // A temp.bfsar left by an earlier run has no same-named file in the output folder,
                // so the sync deletes it and the move can succeed. Because the archive is renamed,
                // every later sync copies it again. If no archive was copied, the temp path is
                // still returned.
                if (File.Exists(copiedArchiveFile))
                {
                    File.Move(copiedArchiveFile, copyFile);
                }

                // すでに移動しているので、移動後の物をパスとして保持。
                installBinaryFilesDirectoryPath = copyFile;
            }
            catch
            {
                // エラーは無視
            }

            return installBinaryFilesDirectoryPath;
        }

        /// <summary>
        /// A missing file gives false. An existing file that cannot be opened for writing, for
        /// example because another process holds it, gives true. The probe handle is closed in
        /// finally.
        /// </summary>
        private bool IsUseFile(string filePath)
        {
            FileStream fs = null;
            try
            {
                if (File.Exists(filePath) == false)
                {
                    return false;
                }
                // ファイルが存在する場合は、多重起動（連打を防ぐ）
                fs = File.OpenWrite(filePath);
            }
            catch
            {
                return true;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the parent folder if needed and writes the local time as 19 ASCII characters in
        /// the form yyyy-MM-dd HH:mm:ss. OpenWrite does not truncate, so bytes past those 19 in an
        /// existing longer file remain.
        /// </summary>
        private void CreateLockFile(string latestCopy)
        {
            string dir = Path.GetDirectoryName(latestCopy);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // The using block closes the stream even when Write throws.
            using (FileStream fs = File.OpenWrite(latestCopy))
            {
                DateTime time = DateTime.Now;
                string writeText = time.ToString("yyyy-MM-dd HH:mm:ss");
                fs.Write(Encoding.ASCII.GetBytes(writeText), 0, Encoding.ASCII.GetByteCount(writeText));
            }
        }

        private void CopyFiles(string srcPath, string dstPath)
        {
            SynchronizeDirectory(srcPath, dstPath);
        }

        /// <summary>
        /// Lists only the top level of the folder and keeps .bfstm, .bfsar and .aac files, with
        /// extensions lowercased first. Other files are never copied or deleted by the sync.
        /// </summary>
        private string[] GetTargetFiles(string directory)
        {
            List<string> ret = new List<string>();
            string[] filePaths = Directory.GetFiles(directory);
            foreach (string filePath in filePaths)
            {
                string extension = Path.GetExtension(filePath).ToLower();
                if (BinaryStreamSoundExtension == extension ||
                    BinarySoundArchiveExtension == extension ||
                    BinaryAACExtension == extension)
                {
                    ret.Add(filePath);
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Copies changed target files, deletes destination files and folders that no longer exist
        /// in the source, then recurses into source subfolders.
        /// </summary>
        private void SynchronizeDirectory(string srcDirectory, string dstDirectory)
        {
            // (1)srcDirectoryにあってdstDirectoryにないもの、あるいは変更されているものはコピーする
            string[] filePaths = GetTargetFiles(srcDirectory);
            foreach (string srcFilePath in filePaths)
            {
                string dstFilePath = Path.Combine(dstDirectory, Path.GetFileName(srcFilePath));
                // A file is copied when it is absent or its last write time differs in either
                // direction. File.Copy keeps the source's last write time, so an unchanged file
                // matches next time and is skipped.
                if (File.Exists(dstFilePath) == false || File.GetLastWriteTime(dstFilePath) != File.GetLastWriteTime(srcFilePath))
                {
                    // The destination folder is created only once a file needs copying, and it
                    // takes the source folder's attributes.
                    if (Directory.Exists(dstDirectory) == false)
                    {
                        Directory.CreateDirectory(dstDirectory);
                        File.SetAttributes(dstDirectory, File.GetAttributes(srcDirectory));
                    }
                    File.Copy(srcFilePath, dstFilePath, true); // allowOverwrite : ファイルが存在する場合に上書きを許可
                }
            }

            // (2)dstDirectoryにあってsrcDirectoryにないものは削除する
            if (Directory.Exists(dstDirectory))
            {
                DeleteNotExistFiles(srcDirectory, dstDirectory);
            }

            // (3)srcDirectoryにあるディレクトリに関して再帰的に処理する
            string[] subSrcDirectoryPaths = Directory.GetDirectories(srcDirectory);
            // Every source subfolder is visited even without target files. Its destination is then
            // never created, and step (2) skips it because it does not exist.
            foreach (string subSrcDirectoryPath in subSrcDirectoryPaths)
            {
                SynchronizeDirectory(subSrcDirectoryPath, Path.Combine(dstDirectory, Path.GetFileName(subSrcDirectoryPath)));
            }
        }

        /// <summary>
        /// Deletes target-type files in the destination that have no same-named source file. Then
        /// it removes whole destination subfolders that have no source counterpart; subfolders
        /// present on both sides are left for SynchronizeDirectory's recursion.
        /// </summary>
        private void DeleteNotExistFiles(string targetSrcDirectory, string targetDstDirectory)
        {
            string[] filePaths = GetTargetFiles(targetDstDirectory);
            foreach (string dstFilePath in filePaths)
            {
                string srcFilePath = Path.Combine(targetSrcDirectory, Path.GetFileName(dstFilePath));
                if (File.Exists(srcFilePath) == false)
                {
                    File.Delete(dstFilePath);
                }
            }
            string[] subDstDirectoryPaths = Directory.GetDirectories(targetDstDirectory);
            foreach (string subDstDirectoryPath in subDstDirectoryPaths)
            {
                string subSrcDirectoryPath = Path.Combine(targetSrcDirectory, Path.GetFileName(subDstDirectoryPath));
                // A subfolder that cannot be deleted is left in place and the loop continues.
                if (Directory.Exists(subSrcDirectoryPath) == false)
                {
                    try
                    {
                        Directory.Delete(subDstDirectoryPath, true);
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Creates lock file A only when neither A nor B exists; if either exists, nothing changes.
        /// </summary>
        private void InitLockFiles(string latestCopyA, string latestCopyB)
        {
            if (File.Exists(latestCopyA) == false && File.Exists(latestCopyB) == false)
            {
                CreateLockFile(latestCopyA);
            }
        }

        /// <summary>
        /// Runs later on the UI thread through BeginInvoke from OnSoundArchiveSending. ShowDialog
        /// blocks until the dialog closes; only then is the field cleared and command keys
        /// re-enabled, matching the disable in OnSoundArchiveSending.
        /// </summary>
        private void ShowConvertDialog()
        {
            _communiatingDialog.Message = BraraTia.SoundMaker.Framework.Resources.MessageResource.Message_SendingSoundArchive;
            _communiatingDialog.ShowDialog(UIService.MainWindow);
            _communiatingDialog = null;

            ApplicationBase.Instance.EnableCommandKeyProcess();
        }

        /// <summary>
        /// Acts only on a successful full conversion. Then the archive is copied into the install
        /// folder, the flagged player is started and the archive is transferred. The finally clears
        /// both run flags at every conversion end, including partial and failed ones, so a flag
        /// never carries over to a later conversion.
        /// </summary>
        private void OnEndConvert(object sender, SoundProjectConvertEventArgs e)
        {
            try
            {
                if (false == e.IsPartsConvert && e.Succeeded)
                {
                    // With no connection the close step is skipped. When connected, a failed
                    // CloseSarSoundPacket send stops before anything is copied.
                    if (MCSSound.Instance.IsConnected &&
                        false == CloseSarSoundPacket.Send())
                    {
                        return;
                    }

                    string installBinaryFilesDirectoryPath = CopySoundArchiveFile();

                    if (string.IsNullOrEmpty(installBinaryFilesDirectoryPath))
                    {
                        return;
                    }

                    RunSoundPlayer();
                    TransferSoundArchive(installBinaryFilesDirectoryPath);
                }
            }
            finally
            {
                // Runs even after the early returns above, so a canceled or failed hand-off still
                // clears the pending run.
                _isRunSoundPlayer = false;
                _isRunPCSoundPlayer = false;
            }
        }

        /// <summary>
        /// Errors reported while Receiving are ignored. Any other error marks the three packet
        /// types as received, shows the failure message and records the viewer link as down.
        /// Connected and Disconnected set the flag; other states leave it unchanged.
        /// </summary>
        private void OnViewerConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            if (e.IsError)
            {
                if (e.State == ConnectionState.Receiving)
                {
                    return;
                }

                GetSoundInformationPacket.Received = true;
                SetPreviewPlayerParameterPacket.Received = true;
                SetEffectParametersPacket.Received = true;
                UIService.ShowMessageBox(MessageResource.Message_FailedToConnectApp);
                _connectedToSoundPlayer = false;
                return;
            }

            switch (e.State)
            {
                case ConnectionState.Connected:
                    _connectedToSoundPlayer = true;
                    break;
                case ConnectionState.Disconnected:
                    _connectedToSoundPlayer = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// On error, realtime editing is disabled and the connect query flag is cleared. The
        /// failure message appears only when the viewer link is not marked connected. Connected
        /// enables editing and converts all monitored targets; Receiving or Disconnected disable
        /// it.
        /// </summary>
        private void OnSndEditConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            if (e.IsError)
            {
                SndEditSyncPacket.QueryConnectToSoundPlayer = false;
                if (!_connectedToSoundPlayer)
                {
                    UIService.ShowMessageBox(MessageResource.Message_FailedToConnectApp);
                }
                RealtimeEditService.Enabled = false;

                SndEditSyncPacket.QueryConnectToSoundPlayer = false;
                return;
            }

            switch (e.State)
            {
                case ConnectionState.Connected:
                    RealtimeEditService.Enabled = true;
                    RealtimeEditService.ConvertAllMonitoringTargets();
                    break;
                case ConnectionState.Receiving:
                case ConnectionState.Disconnected:
                    RealtimeEditService.Enabled = false;
                    SndEditSyncPacket.QueryConnectToSoundPlayer = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates the dialog and disables command keys right away, then posts ShowConvertDialog
        /// with BeginInvoke so this handler returns without waiting for the dialog.
        /// </summary>
        private void OnSoundArchiveSending(object sender, EventArgs e)
        {
            _communiatingDialog = new CommunicatingDialogCafe();

            ApplicationBase.Instance.DisableCommandKeyProcess();

            UIService.MainWindow.BeginInvoke(new MethodInvoker(ShowConvertDialog));
        }

        /// <summary>
        /// Native note-on callback that picks the channel source by sequence player handle. The
        /// keyboard player uses the selected bank and links the sample map; sequencer players use
        /// preview bank slot bankNo; any other player uses the selected bank without linking. Null
        /// is returned whenever no channel starts.
        /// </summary>
        private ChannelCafe OnNoteOn(IntPtr seqPlayer, int bankNo, ref NoteOnInfo noteOnInfo, object userData)
        {
            if (sequencePlayerForMidiKeyboard == seqPlayer)
            {
                return StartChannelFromSelectedBank(ref noteOnInfo, true);
            }
            else if (sequencePlayerForMidiSequencer.Contains(seqPlayer))
            {
                return StartChannelFromPreviewBank(bankNo, ref noteOnInfo);
            }

            return StartChannelFromSelectedBank(ref noteOnInfo, false);
        }

        /// <summary>
        /// Needs an active BankPanel page and a stored preview bank and instrument; otherwise it
        /// returns null.
        /// </summary>
        private ChannelCafe StartChannelFromSelectedBank(ref NoteOnInfo noteOnInfo, bool linkSampleMapEnable)
        {
            if (UIService.MainWindow.ActivePage == null)
            {
                return null;
            }

            if (false == (UIService.MainWindow.ActivePage.Panel is BankPanel))
            {
                return null;
            }

            if (null == _previewBankDocument || null == _previewInstrument)
            {
                return null;
            }

            PreviewSequenceChannelCafe channel = null;
            try
            {
                // Any exception while building or starting the channel is swallowed and gives
                // null.
                channel = new PreviewSequenceChannelCafe(_previewBankDocument.Resource.Key, _previewInstrument, ref noteOnInfo);
                channel.Start();
            }
            catch
            {
                channel = null;
                return null;
            }

            // Key and velocity are posted to the main window with BeginInvoke, so OnLinkSampleMap
            // runs later on the UI thread.
            if (linkSampleMapEnable)
            {
                UIService.MainWindow.BeginInvoke(new LinkSampleMapHandler(OnLinkSampleMap), noteOnInfo);
            }
            return channel.Channel;
        }

        /// <summary>
        /// bankNo picks a preview bank slot. An index at or past ItemCount, an empty slot or a
        /// program number with no instrument gives null. For example, ItemCount 4 and bankNo 4
        /// returns null. Exceptions from building or starting the channel are not caught here.
        /// </summary>
        private ChannelCafe StartChannelFromPreviewBank(int bankNo, ref NoteOnInfo noteOnInfo)
        {
            if (PreviewBankPanel.ItemCount <= bankNo)
            {
                return null;
            }

            PreviewBankCafe previewBank = PreviewBankPanel.GetItem((uint)bankNo).PreviewBank;
            if (previewBank == null || previewBank.Item == null)
            {
                return null;
            }

            Instrument instrument = previewBank.GetInstrument(noteOnInfo.prgNo);
            if (null == instrument)
            {
                return null;
            }

            PreviewSequenceChannelCafe channel = new PreviewSequenceChannelCafe(previewBank.Item.FilePath, instrument, ref noteOnInfo);
            channel.Start();

            return channel.Channel;
        }

        /// <summary>
        /// Rechecks the active page, which can change between the note callback and this UI-thread
        /// call, then moves the bank panel's keyboard selection to the played key and velocity.
        /// </summary>
        private void OnLinkSampleMap(ref NoteOnInfo noteOnInfo)
        {
            if (UIService.MainWindow.ActivePage == null)
            {
                return;
            }

            if (false == (UIService.MainWindow.ActivePage.Panel is BankPanel))
            {
                return;
            }

            BankPanel bankPanel = UIService.MainWindow.ActivePage.Panel as BankPanel;
            if (null == bankPanel.BankDocument)
            {
                return;
            }

            bankPanel.SelectedKeyboardKey = noteOnInfo.key;
            bankPanel.SelectedVelocity = noteOnInfo.velocity;
        }

        /// <summary>
        /// Configuration change handlers restart output with the new settings; both startup methods
        /// shut down the previous setup first.
        /// </summary>
        private void OnWaveOutDeviceNameUpdate(object sender, EventArgs e)
        {
            StartupWaveOutput();
        }

        private void OnMidiInputDeviceUpdate(object sender, EventArgs e)
        {
            StartupMidiInputDevices();
        }

        /// <summary>
        /// Besides reporting status, adds the command's shortcut to the key binding manager
        /// whenever the command is supported, enabled and visible, so Add is called on every such
        /// query. CommandService.KeyBindings must be a KeyBindingManager for the cast.
        /// </summary>
        private CommandStatus QueryStatusConnectToSoundPlayer(Command command)
        {
            CommandStatus status = CanConnectToSoundPlayer();
            if (true == status.IsSupported() && true == status.IsEnabled() && true == status.IsVisible())
            {
                KeyStroke shortcutKey = command.ShortcutKeyText.ParseKey().ToKeyStroke();
                ((KeyBindingManager)CommandService.KeyBindings).Add(KeyStroke.NullKeyStroke, shortcutKey, command);
            }

            return status;
        }

        /// <summary>
        /// Returns true even when connecting fails, because ConnectToSoundPlayer has already shown
        /// the failure message.
        /// </summary>
        private bool ExecuteConnectToSoundPlayer(Command command)
        {
            ConnectToSoundPlayer();
            return true;
        }

        /// <summary>
        /// Same shortcut registration as QueryStatusConnectToSoundPlayer, driven by
        /// CanConnectToPCViewer.
        /// </summary>
        private CommandStatus QueryStatusConnectToPCViewer(Command command)
        {
            CommandStatus status = CanConnectToPCViewer();
            if (status.IsSupported() && status.IsEnabled() && status.IsVisible())
            {
                KeyStroke shortcutKey = command.ShortcutKeyText.ParseKey().ToKeyStroke();
                ((KeyBindingManager)CommandService.KeyBindings).Add(KeyStroke.NullKeyStroke, shortcutKey, command);
            }

            return status;
        }

        private bool ExecuteConnectToPCViewer(Command command)
        {
            ConnectToPCViewer();
            return true;
        }

        /// <summary>
        /// Same shortcut registration, driven by CanDisconnectFromPCViewer.
        /// </summary>
        private CommandStatus QueryStatusDisconnectFromPCViewer(Command command)
        {
            CommandStatus status = CanDisconnectFromPCViewer();
            if (status.IsSupported() && status.IsEnabled() && status.IsVisible())
            {
                KeyStroke shortcutKey = command.ShortcutKeyText.ParseKey().ToKeyStroke();
                ((KeyBindingManager)CommandService.KeyBindings).Add(KeyStroke.NullKeyStroke, shortcutKey, command);
            }

            return status;
        }

        private bool ExecuteDisconnectFromPCViewer(Command command)
        {
            return DisconnectFromPCViewer();
        }

        /// <summary>
        /// Generic form of the two-attempt retry: func is called up to twice, with a one-second
        /// sleep after each false result. An exception ends the loop and gives false.
        /// </summary>
        private delegate bool ConnectDelegate();
        private bool Connect(ConnectDelegate func)
        {
            bool result = false;
            try
            {
                int waitCount = 2;
                while (waitCount > 0)
                {
                    result = func();
                    if (result)
                    {
                        break;
                    }
                    waitCount--;
                    Thread.Sleep(1000);
                }
            }
            catch
            {
            }

            return result;
        }

        private bool ExecuteMcsServer()
        {
            try
            {
                // The variable is looked up in the full environment table, and McsServer.exe is
                // started from its Tool\McsServer folder with --connect.
                string envKey = "LORVELIN_ROOT";
                IDictionary dic = Environment.GetEnvironmentVariables();
                if (false == dic.Contains(envKey))
                {
                    return false;
                }

                string executePath = dic[envKey] as string;
                string mcsPath = Path.Combine(executePath, "Tool\\McsServer\\McsServer.exe");
                Process p = Process.Start(mcsPath, "--connect");
                // Success means McsServer reached an input-idle state within 10 seconds. A missing
                // LORVELIN_ROOT variable or any exception gives false.
                if (false == p.WaitForInputIdle(10000))
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same shortcut registration, driven by CanDisconnectFromSoundPlayer.
        /// </summary>
        private CommandStatus QueryStatusDisconnectFromSoundPlayer(Command command)
        {
            CommandStatus status = CanDisconnectFromSoundPlayer();
            if (status.IsSupported() && status.IsEnabled() && status.IsVisible())
            {
                KeyStroke shortcutKey = command.ShortcutKeyText.ParseKey().ToKeyStroke();
                ((KeyBindingManager)CommandService.KeyBindings).Add(KeyStroke.NullKeyStroke, shortcutKey, command);
            }

            return status;
        }

        private bool ExecuteDisconnectFromSoundPlayer(Command command)
        {
            return DisconnectFromSoundPlayer();
        }

        /// <summary>
        /// These status and execute handlers pass straight through to the public Can* and Run*
        /// methods.
        /// </summary>
        private CommandStatus QueryStatusRunPCSoundPlayer(Command command)
        {
            return CanRunPCSoundPlayer();
        }

        private bool ExecuteRunPCSoundPlayer(Command command)
        {
            return RunPCSoundPlayer();
        }

        private CommandStatus QueryStatusRunSoundPlayer(Command command)
        {
            return CanRunSoundPlayer();
        }

        private bool ExecuteRunSoundPlayer(Command command)
        {
            return RunConsoleSoundPlayer();
        }

        /// <summary>
        /// The TEG2 variants return exactly what the regular run-sound-player status and execute
        /// handlers return.
        /// </summary>
        private CommandStatus QueryStatusRunSoundPlayerTEG2(Command command)
        {
            return QueryStatusRunSoundPlayer(command);
        }

        private bool ExecuteRunSoundPlayerTEG2(Command command)
        {
            return ExecuteRunSoundPlayer(command);
        }

        /// <summary>
        /// Disabled with no project, or while connected or connecting to a non-PC target whose main
        /// window reports no sound player connection. Every other case is enabled, including having
        /// no connection at all.
        /// </summary>
        private CommandStatus QueryStatusShutdownSoundPlayer(Command command)
        {
            if (null == ProjectService.ProjectDocument)
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            if (MCSSound.Instance.IsConnected || MCSSound.Instance.IsConnecting)
            {
                if (false == IsTargetPC && false == IsTargetSoundPlayer)
                {
                    return CommandStatus.Supported | CommandStatus.Visible;
                }
            }

            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        /// <summary>
        /// Stops the console player directly and returns true.
        /// </summary>
        private bool ExecuteShutdownSoundPlayer(Command command)
        {
            SoundPlayerCafe.Stop();
            return true;
        }

        /// <summary>
        /// Enablement follows only the panel's CanPauseAll, but executing also stops any key
        /// NotePlayer holds.
        /// </summary>
        private CommandStatus QueryStatusPauseAll(Command command)
        {
            if (!PreviewPlayerPanel.CanPauseAll)
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        private bool ExecutePauseAll(Command command)
        {
            PreviewPlayerPanel.PauseAll();
            _notePlayer.Stop();
            return true;
        }

        /// <summary>
        /// Enabled when either the panel can stop or NotePlayer holds a key, which are the two
        /// things StopAll stops.
        /// </summary>
        private CommandStatus QueryStatusStopAll(Command command)
        {
            if (!PreviewPlayerPanel.CanStopAll && !_notePlayer.IsPlaying)
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }

            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        private bool ExecuteStopAll(Command command)
        {
            StopAll();
            return true;
        }

        private CommandStatus QueryStatusStopAllSounds(Command command)
        {
            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        /// <summary>
        /// Always enabled. It stops every preview player through the manager, the held key and all
        /// sound system voices, which is broader than StopAll.
        /// </summary>
        private bool ExecuteStopAllSounds(Command command)
        {
            PreviewManagerCafe.Instance.PreviewPlayerManager.StopAll();
            _notePlayer.Stop();
            SoundSystemCafe.StopAllVoices();

            return true;
        }

        private CommandStatus QueryStatusResetMidi(Command command)
        {
            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        /// <summary>
        /// Requires the MIDI manager that StartupMidiInputDevices creates during RunApplication.
        /// </summary>
        private bool ExecuteResetMidi(Command command)
        {
            _midiManager.Reset();
            return true;
        }

        /// <summary>
        /// After a reload the document is marked clean first, then marked dirty again only if the
        /// reloaded bank still had None interpolation to convert. Senders that are not a
        /// BankService are ignored.
        /// </summary>
        void ReloadedChangeInterpolationType(object sender, EventArgs e)
        {
            if (sender is BankService)
            {
                BankService bankService = sender as BankService;
                bankService.BankDocument.Dirty = false;

                ChangeInterpolationType(bankService);
            }
        }

        void ChangeInterpolationType(BankService bankService)
        {
            if (bankService == null)
            {
                return;
            }

            if (ChangeInterpolationTypeNoneToLinear(bankService.Bank))
            {
                bankService.BankDocument.Dirty = true;
            }
        }

        /// <summary>
        /// A VelocityRegion is treated as a leaf whose None type becomes Linear; any other
        /// component recurses into its children. Regions None, Linear and None under one instrument
        /// give two changes and return true. A null component returns false.
        /// </summary>
        bool ChangeInterpolationTypeNoneToLinear(Component component)
        {
            bool isChanged = false;

            if (component == null)
            {
                return isChanged;
            }

            if (component is VelocityRegion)
            {
                VelocityRegion velocityRegion = component as VelocityRegion;
                if (velocityRegion.InterpolationType == InterpolationType.None)
                {
                    velocityRegion.InterpolationType = InterpolationType.Linear;
                    isChanged = true;
                }
            }
            else
            {
                foreach (Component subComponent in component.Children)
                {
                    // |= calls the method for every child even after one has reported a change, so
                    // all regions in the subtree are converted.
                    isChanged |= ChangeInterpolationTypeNoneToLinear(subComponent);
                }
            }

            return isChanged;
        }

        /// <summary>
        /// IMM flag that requests the current composition string from ImmGetCompositionString.
        /// </summary>
        private const int GCS_COMPSTR = 0x0008;

        [DllImport("Imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hWnd);

        [DllImport("Imm32.dll")]
        public static extern bool ImmGetOpenStatus(IntPtr hIMC);

        /// <summary>
        /// Without a CharSet, the ANSI form is used, so return values and buffer lengths are byte
        /// counts, as IsUsingIME expects.
        /// </summary>
        [DllImport("Imm32.dll")]
        public static extern int ImmGetCompositionString(IntPtr hIMC, int dwIndex, StringBuilder lpBuf, int dwBufLen);

        [DllImport("Imm32.dll")]
        public static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

        /// <summary>
        /// Matches OnLinkSampleMap's ref parameter so the method can be posted with BeginInvoke.
        /// </summary>
        private delegate void LinkSampleMapHandler(ref NoteOnInfo noteOnInfo);

        /// <summary>
        /// One preset object is reused across projects; each project open loads into it.
        /// </summary>
        private PresetConfigurationCafe _presetConfiguration = new PresetConfigurationCafe();

        /// <summary>
        /// True between StartupWaveOutput and ShutdownWaveOutput.
        /// </summary>
        private bool _isWaveOutStartuped;
        /// <summary>
        /// Null until StartupMidiInputDevices and again after ShutdownMidiInputDevices. NoteOn,
        /// NoteOff, IsReceiveMidiSignal, ResetMidi and ProgramChange with a full selection use it
        /// without checking.
        /// </summary>
        private MidiManagerCafe _midiManager;
        /// <summary>
        /// Sequence player handle of the keyboard device, or IntPtr.Zero when it was not opened.
        /// </summary>
        private IntPtr sequencePlayerForMidiKeyboard;
        /// <summary>
        /// Handles of the sequencer devices; the set gives OnNoteOn a constant-time lookup and
        /// stores a repeated handle only once.
        /// </summary>
        private HashSet<IntPtr> sequencePlayerForMidiSequencer = new HashSet<IntPtr>();

        /// <summary>
        /// Current preview selection, set by ProgramChange and read by keyboard note-on and
        /// StartupMidiInputDevices.
        /// </summary>
        private BankDocument _previewBankDocument;
        private Instrument _previewInstrument;
        /// <summary>
        /// Run flags set by RunConsoleSoundPlayer and RunPCSoundPlayer, read by RunSoundPlayer and
        /// cleared at every conversion end.
        /// </summary>
        private bool _isRunSoundPlayer = false;
        private bool _isRunPCSoundPlayer = false;

        /// <summary>
        /// Nothing in this class assigns it afterwards, so CopySoundArchiveFile always copies.
        /// </summary>
        private bool _isCopySoundArchiveFile = true;

        /// <summary>
        /// Created with the application; the nested player reaches back through
        /// FormsApplicationCafe.Instance.
        /// </summary>
        private PreviewNotePlayer _notePlayer = new PreviewNotePlayer();

        /// <summary>
        /// Set by OnSoundArchiveSending and cleared in ShowConvertDialog after the dialog closes.
        /// </summary>
        private CommunicatingDialogCafe _communiatingDialog = null;
        /// <summary>
        /// Viewer link state, written by OnViewerConnectionChanged and read by
        /// OnSndEditConnectionChanged.
        /// </summary>
        private bool _connectedToSoundPlayer = false;
        }
}
