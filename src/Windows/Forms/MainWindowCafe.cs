/*
 * Adds the preview side of the main window on top of the base MainWindow. Two output mode combos
 * store their choice in the project configuration and send it through MCSSound. A connect strip's
 * target combo (app or sound player) decides which PC ports MCSManager uses and which menu and
 * tooltip texts are shown. Two lamps are refreshed by a 33 ms timer, and extra tool pages and
 * command bindings let a bank be registered on the preview bank. The constructor builds the strips
 * and wires the handlers; OnLoad loads the lamp images, subscribes to player and connection
 * events, then starts the timer. Opening a project restores the combos and reapplies the connect
 * target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.CommandBars;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Configurations;
using BraraTia.SoundMaker.Configurations.Schemas;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.CommandHandlers;
using static BraraTia.SoundMaker.Framework.Commands.EditCommands;
using static BraraTia.SoundMaker.Framework.Commands.HelpCommands;
using static BraraTia.SoundMaker.Framework.Commands.PreviewCommands;
using static BraraTia.SoundMaker.Framework.Commands.ToolCommands;
using static BraraTia.SoundMaker.Framework.Commands.ViewCommands;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Framework.Windows.Forms.CommandHandlers;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Resources;
using BraraTia.SoundMaker.Windows.Forms.CommandHandlers;
using BraraTia.ToolDevelopmentKit.FileHandling;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class MainWindowCafe : MainWindow
    {
        #region Constants

        /// <summary>
        /// Timer period in milliseconds for the lamp refresh; 33 ms gives roughly 30 refreshes a
        /// second.
        /// </summary>
        private const int PreviewStatusUpdateInterval = 33;

        /// <summary>
        /// Keys under which Initialize stores the lamp bitmaps and UpdatePreviewStatus reads them
        /// back, so the two places must use the same strings.
        /// </summary>
        private const string ImageKeyPreviewLampOn = "LampOn";
        private const string ImageKeyPreviewLampOff = "LampOff";

        #endregion

        #region Fields

        /// <summary>
        /// Player index handed to Application.Play by PlayItem, so every play started through the
        /// base window's PlayItem goes to this one preview player.
        /// </summary>
        private uint CommandOptionPlayPreviewPlayerIndex = 3;

        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread. It is started at the end of
        /// OnLoad and stopped at the start of OnFormClosed.
        /// </summary>
        private Timer _previewStatusUpdateTimer = new Timer();

        /// <summary>
        /// Holds the on and off lamp bitmaps. It stays empty until Initialize runs from OnLoad.
        /// </summary>
        private ImageList _previewLampImages = new ImageList();

        /// <summary>
        /// Table walked by UpdateConnectMenuText: each entry names a Preview menu command and gives
        /// its text for the App target and for the SoundPlayer target.
        /// </summary>
        private MenuTextData[] MenuTextDatas =
        {
            new MenuTextData()
            {
                // The name is looked up under the Preview popup; if no menu item has this name,
                // the entry is skipped and nothing fails.
                Name = "Preview.ConnectToViewer",
                AppText = MessageResource.Command_Preview_ConnectToApp_Text,
                SoundPlayerText = MessageResource.Command_Preview_ConnectToSoundPlayer_Text
            },
            new MenuTextData()
            {
                Name = "Preview.DisconnectFromViewer",
                AppText = MessageResource.Command_Preview_DisconnectFromApp_Text,
                SoundPlayerText = MessageResource.Command_Preview_DisconnectFromSoundPlayer_Text
            },
            new MenuTextData()
            {
                Name = "Preview.ConnectToPCViewer",
                AppText = MessageResource.Command_Preview_ConnectToAppPC_Text,
                SoundPlayerText = MessageResource.Command_Preview_ConnectToSoundPlayerPC_Text
            },
            new MenuTextData()
            {
                Name = "Preview.DisconnectFromPCViewer",
                AppText = MessageResource.Command_Preview_DisconnectFromAppPC_Text,
                SoundPlayerText = MessageResource.Command_Preview_DisconnectFromSoundPlayerPC_Text
            },
        };
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the combos and the connect strip, replaces the standard run and connect buttons
        /// with ConnectTool, and wires the timer and project-open handlers.
        /// </summary>
        public MainWindowCafe()
        {
            // Suspends the top panel before InitializeComponent, so that the strips added and
            // rejoined below are laid out once, at the ResumeLayout call further down.
            TopToolStripPanel.SuspendLayout();
            InitializeComponent();

            // Items are added in the order Monoral, Stereo, Surround, and SelectedIndex values and
            // the OnProjectOpened search rely on this list. Dpl2 is not offered here even though
            // OutputModeItem can convert it.
            cmb_MainOutputMode.Items.Add(new OutputModeItem(XmlPreviewOutputMode.Monoral));
            cmb_MainOutputMode.Items.Add(new OutputModeItem(XmlPreviewOutputMode.Stereo));
            cmb_MainOutputMode.Items.Add(new OutputModeItem(XmlPreviewOutputMode.Surround));

            cmb_DrcOutputMode.Items.Add(new OutputModeItem(XmlPreviewOutputMode.Monoral));
            cmb_DrcOutputMode.Items.Add(new OutputModeItem(XmlPreviewOutputMode.Stereo));
            cmb_DrcOutputMode.Items.Add(new OutputModeItem(XmlPreviewOutputMode.Surround));

            // Index 1 selects Stereo in both combos. Because InitializeComponent already wired
            // SelectedIndexChanged, these assignments run the output mode handlers too.
            cmb_MainOutputMode.SelectedIndex = 1;
            cmb_DrcOutputMode.SelectedIndex = 1;

            ConnectTool.Enabled = true;
            ConnectTool.Visible = true;
            // The handler is attached before SelectedIndex is set to 0, so this first selection
            // already runs OnConnectTargetChanged and applies the App target's ports, menu texts
            // and tooltips.
            cmb_ConnectTarget.SelectedIndexChanged += OnConnectTargetChanged;
            cmb_ConnectTarget.SelectedIndex = 0;
            tsb_RunViewer.Image = ImageResource.BitmapIconRunSoundPlayer;
            tsb_RunPCViewer.Image = ImageResource.BitmapIconRunPCSoundPlayer;
            tsb_ConnectToViewer.Image = ImageResource.BitmapIconConnectToWiiUApp;
            tsb_DisconnectFromViewer.Image = ImageResource.BitmapIconDisconnectFromWiiUApp;
            tsb_ConnectToPCViewer.Image = ImageResource.BitmapIconConnectToSoundPlayer;
            tsb_DisconnectFromPCViewer.Image = ImageResource.BitmapIconDisconnectFromSoundPlayer;
            // Each button only forwards to Application. Whether it is enabled or visible is
            // decided later in UpdateConnectToolBar.
            this.tsb_RunViewer.Click += delegate(object sender, EventArgs e) { Application.RunConsoleSoundPlayer(); };
            this.tsb_RunPCViewer.Click += delegate(object sender, EventArgs e) { Application.RunPCSoundPlayer(); };
            this.tsb_ConnectToViewer.Click += delegate(object sender, EventArgs e) { Application.ConnectToSoundPlayer(); };
            this.tsb_DisconnectFromViewer.Click += delegate(object sender, EventArgs e) { Application.DisconnectFromSoundPlayer(); };
            this.tsb_ConnectToPCViewer.Click += delegate(object sender, EventArgs e) { Application.ConnectToPCViewer(); };
            this.tsb_DisconnectFromPCViewer.Click += delegate(object sender, EventArgs e) { Application.DisconnectFromPCViewer(); };
            // The target combo is locked while a viewer connection is up, so the ports chosen by
            // UpdateConnectTarget cannot change under a live connection. A Connecting state leaves
            // the combo as it is.
            MCSSound.Instance.ViewerConnectionChanged += delegate(object sender, ConnectionChangedEventArgs e)
            {
                switch (e.State)
                {
                    case ConnectionState.Connecting:
                        break;
                    case ConnectionState.Connected:
                        cmb_ConnectTarget.Enabled = false;
                        break;
                    case ConnectionState.Disconnected:
                        cmb_ConnectTarget.Enabled = true;
                        break;
                }
            };

            // The standard strip's own run, connect and disconnect items are removed, because
            // ConnectTool now provides the same six actions.
            StandardTool.Items.Remove(standardToolItem_RunSoundPlayer);
            StandardTool.Items.Remove(standardToolItem_RunPCSoundPlayer);
            StandardTool.Items.Remove(standardToolItem_ConnectToViewer);
            StandardTool.Items.Remove(standardToolItem_DisconnectFromViewer);
            StandardTool.Items.Remove(standardToolItem_ConnectToPCViewer);
            StandardTool.Items.Remove(standardToolItem_DisconnectFromPCViewer);
            // Empties the top panel and joins the strips back one by one, so the strips set up by
            // the base window and the two added here all end up in a fixed sequence.
            this.TopToolStripPanel.Controls.Clear();
            this.TopToolStripPanel.Join(this._previewStatusTool);
            this.TopToolStripPanel.Join(this.ToolWindowTool);
            this.TopToolStripPanel.Join(this.OtherTool);
            this.TopToolStripPanel.Join(this.ConnectTool);
            this.TopToolStripPanel.Join(this.StandardTool);
            this.TopToolStripPanel.ResumeLayout();
            // The timer is only configured here. It is started in OnLoad, after the lamp images
            // exist.
            this._previewStatusUpdateTimer.Interval = PreviewStatusUpdateInterval;
            this._previewStatusUpdateTimer.Tick += OnPreviewStatusUpdateTimer;
            // When a project opens, the saved output modes are loaded into the combos and the
            // connect ports are read again from the new project.
            this.ProjectService.Opened += OnProjectOpened;

            // MakeTransparent changes the bitmap it is given before it is assigned to the warning
            // picture.
            var image = ImageResource.BitmapIconWarning;
            image.MakeTransparent();
            pictureBoxWarning.Image = image;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Index 1 is the second entry of cmb_ConnectTarget, the same index UpdateConnectTarget
        /// maps to ConnectTarget.SoundPlayer. Index 0 or no selection counts as false.
        /// </summary>
        public bool IsConnectTargetSoundPlayer { get { return cmb_ConnectTarget.SelectedIndex == 1; } }

        /// <summary>
        /// The as cast gives null when the base application is not a FormsApplicationCafe.
        /// </summary>
        private FormsApplicationCafe Application { get { return base.Application as FormsApplicationCafe; } }

        /// <summary>
        /// Returns the page registered under the "PreviewBank" key in InitializeToolPages, or null
        /// if that page is not a PreviewBankPanel.
        /// </summary>
        private PreviewBankPanel PreviewBankPanel { get { return this.ToolPages["PreviewBank"] as PreviewBankPanel; } }

        private PreviewPlayerManagerCafe PreviewPlayerManager { get { return PreviewManagerCafe.Instance.PreviewPlayerManager; } }

        private SoundProjectConfigurationCafe ProjectConfiguration { get { return this.Application.ProjectConfiguration; } }

        private XmlOptionsCafe OptionsCafe { get { return this.Application.AppConfiguration.OptionsCafe; } }
        #endregion

        #region Methods

        #region Initializing

        /// <summary>
        /// Adds the preview commands to the base bindings. Each ShowToolPageHandler key must match
        /// a page key used in InitializeToolPages and ValidateToolPageBindings.
        /// </summary>
        protected override void InitializeCommandBindings(CommandBindingCollection commandBindings)
        {
            base.InitializeCommandBindings(commandBindings);

            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new ShowToolPageHandler(ShowPreviewPlayerWindow.ID, "PreviewPlayer")));

            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new ShowToolPageHandler(ShowPreviewBankWindow.ID, "PreviewBank")));

            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new ShowToolPageHandler(ShowPreviewPlayerParameterWindow.ID, "PreviewPlayerParameter")));

            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new ShowToolPageHandler(ShowSequenceVariableWindow.ID, "SequenceVariable")));

            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new ShowToolPageHandler(ShowEffectWindow.ID, "Effect")));

            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new ShowToolPageHandler(ShowInGameWindow.ID, "InGame")));

            // The handler calls this static delegate to do the measuring, so it is set before the
            // handler is bound. ExecuteMeasureWaveReferenceCount acts only on sequence sounds.
            BraraTia.SoundMaker.Framework.CommandHandlers.QueryAndMeasureWaveReferenceCountHandler.WaveReferenceCountMeasurer = ExecuteMeasureWaveReferenceCount;
            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new BraraTia.SoundMaker.Framework.CommandHandlers.QueryAndMeasureWaveReferenceCountHandler(this)));

            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new ShowOptionHandlerCafe(ShowOptions.ID)));

            // Window-level binding for the tab menu: both its query and its execute resolve the
            // target bank panel through GetTabMenuTargetBankPanel.
            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    RegisterOnPreviewBankFromPanel.ID,
                    QueryStatusRegisterOnPreviewBank,
                    ExecuteRegisterOnPreviewBank));

            // The help handler is given the viewer help path at binding time.
            commandBindings.Add(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(this,
                    new ShowHelpHandler(ShowViewerHelp.ID, Application.ViewerHelpFilePath)));

            // A second binding for the same command ID is placed on ProjectPanel, so the command
            // uses the panel's selection when the project panel handles it.
            ProjectPanel.BindCommand(new BraraTia.SoundFoundation.CommandHandlers.CommandBinding(ProjectPanel,
                    RegisterOnPreviewBankFromPanel.ID,
                    QueryStatusRegisterOnPreviewBankFromProjectPanel,
                    ExecuteRegisterOnPreviewBankFromProjectPanel));
        }

        /// <summary>
        /// Rejects a null list before the base method adds its own strips, then appends the two
        /// strips defined in this window.
        /// </summary>
        protected override void QueryToolStrips(IList<ToolStrip> result)
        {
            if (result == null)
            {
                throw new ArgumentNullException("result");
            }

            base.QueryToolStrips(result);

            result.Add(_previewStatusTool);
            result.Add(ConnectTool);
        }

        protected override void InitializeToolPages()
        {
            base.InitializeToolPages();

            // Each page's key is used by the command bindings and the docking checks, for example
            // "PreviewBank" is read by the PreviewBankPanel property.
            base.AddToolPage(new PreviewPlayerPanel());
            base.AddToolPage(new PreviewBankPanel());
            base.AddToolPage(new PreviewPlayerParameterPanel());
            base.AddToolPage(new SequenceVariablePanel());
            base.AddToolPage(new EffectPanel());
            base.AddToolPage(new InGamePanelCafe());
            // When the in-game panel's selection changes, the command UI is rebuilt so that
            // command states follow it.
            Application.InGamePanel.SelectChanged += delegate { this.BuildCommandUI(); };

            // The realtime edit service is attached to the parameter panel before its columns are
            // extended in InitializeParameterPanel.
            Application.RealtimeEditService.Attach(Application.ParameterPanel);
            InitializeParameterPanel();
        }

        /// <summary>
        /// Preview player and preview bank pages dock at the bottom of the window; parameter,
        /// variable, effect and in-game pages dock on the right.
        /// </summary>
        protected override void ValidateToolPageBindings()
        {
            base.ValidateToolPageBindings();

            base.ValidateToolPageBinding(base.ToolPages["PreviewPlayer"], base.DockingToolContainers["MainWindowBottom"]);
            base.ValidateToolPageBinding(base.ToolPages["PreviewBank"], base.DockingToolContainers["MainWindowBottom"]);
            base.ValidateToolPageBinding(base.ToolPages["PreviewPlayerParameter"], base.DockingToolContainers["MainWindowRight"]);
            base.ValidateToolPageBinding(base.ToolPages["SequenceVariable"], base.DockingToolContainers["MainWindowRight"]);
            base.ValidateToolPageBinding(base.ToolPages["Effect"], base.DockingToolContainers["MainWindowRight"]);
            base.ValidateToolPageBinding(base.ToolPages["InGame"], base.DockingToolContainers["MainWindowRight"]);
        }
        #endregion

        /// <summary>
        /// Each connect button takes its enabled and visible state from the matching
        /// Application.Can... status. Hiding a button raises VisibleChanged, and that handler lays
        /// ConnectTool out again.
        /// </summary>
        protected override void UpdateConnectToolBar()
        {
            CommandStatus status = Application.CanConnectToSoundPlayer();
            tsb_ConnectToViewer.Enabled = status.IsEnabled();
            tsb_ConnectToViewer.Visible = status.IsVisible();

            status = Application.CanDisconnectFromSoundPlayer();
            tsb_DisconnectFromViewer.Enabled = status.IsEnabled();
            tsb_DisconnectFromViewer.Visible = status.IsVisible();

            status = Application.CanConnectToPCViewer();
            tsb_ConnectToPCViewer.Enabled = status.IsEnabled();
            tsb_ConnectToPCViewer.Visible = status.IsVisible();

            status = Application.CanDisconnectFromPCViewer();
            tsb_DisconnectFromPCViewer.Enabled = status.IsEnabled();
            tsb_DisconnectFromPCViewer.Visible = status.IsVisible();

            status = Application.CanRunSoundPlayer();
            tsb_RunViewer.Enabled = status.IsEnabled();
            tsb_RunViewer.Visible = status.IsVisible();

            status = Application.CanRunPCSoundPlayer();
            tsb_RunPCViewer.Enabled = status.IsEnabled();
            tsb_RunPCViewer.Visible = status.IsVisible();
        }

        /// <summary>
        /// Refreshing the menu texts goes through UpdateConnectTarget, so it also reapplies the
        /// port settings and the tooltips.
        /// </summary>
        protected override void UpdateConnectMenuTexts()
        {
            UpdateConnectTarget();
        }

        /// <summary>
        /// Throws ArgumentNullException for a null reference; otherwise returns the variant sound
        /// set panel.
        /// </summary>
        protected override SoundSetPanel CreateSoundSetPanel(DocumentReference docReference)
        {
            if (docReference == null)
            {
                throw new ArgumentNullException("docReference");
            }

            return new SoundSetPanelCafe(docReference);
        }

        /// <summary>
        /// The path must be neither null nor empty before the variant bank panel is built.
        /// </summary>
        protected override BankPanel CreateBankPanel(string filePath)
        {
            BraraTia.ToolDevelopmentKit.Ensure.Argument.NotNull(filePath);
            BraraTia.ToolDevelopmentKit.Ensure.Argument.StringNotEmpty(filePath);

            return new BankPanelCafe(filePath);
        }

        /// <summary>
        /// The find-result panel from the base is given preview play, mute and solo handlers before
        /// it is returned.
        /// </summary>
        protected override FindResultPanel2 CreateFindResultPanel()
        {
            var panel = base.CreateFindResultPanel();

            panel.PreviewPlay += PreviewPlayEventListener.OnPreviewPlay;
            panel.PreviewMute += PreviewPlayEventListener.OnPreviewMute;
            panel.PreviewSoloPlay += PreviewPlayEventListener.OnPreviewSoloPlay;

            return panel;
        }

        protected override void Disconnect()
        {
            MCSSound.Instance.Disconnect();
        }

        /// <summary>
        /// Order matters here: the lamp images are loaded and subscriptions made before the timer
        /// starts, so the first tick already finds both lamp images.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Initialize();
            PreviewPlayerManager.PreviewPlayerSelectChanged += OnPreviewPlayerSelectChanged;
            PreviewPlayerManager.SelectedPreviewPlayerStateChanged += OnSelectedPreviewPlayerStateChanged;
            MCSSound.Instance.ViewerConnectionChanged += OnViewerConnectionChanged;
            MCSSound.Instance.SndEditConnectionChanged += OnSreConnectionChanged;
            _previewStatusUpdateTimer.Start();
        }

        /// <summary>
        /// The realtime edit service is disposed only when no handler cancelled the close. A
        /// cancelled close keeps it alive for the window that stays open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (!e.Cancel)
            {
                Application.RealtimeEditService.Dispose();
            }
        }

        /// <summary>
        /// The timer is stopped before the base close runs, so no tick refreshes lamps on a closed
        /// form.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _previewStatusUpdateTimer.Stop();
            base.OnFormClosed(e);
        }

        protected override void PlayItem(BraraTia.SoundFoundation.Projects.Component component)
        {
            Application.Play(component, CommandOptionPlayPreviewPlayerIndex);
        }

        protected override void StopAllItem()
        {
            Application.StopAll();
        }

        #region Privates

        /// <summary>
        /// Fills the lamp image list using the shared transparent color, then draws the lamps once
        /// instead of waiting for the first tick.
        /// </summary>
        private void Initialize()
        {
            this._previewLampImages.TransparentColor = UIServiceBase.TransparentColor;
            this._previewLampImages.Images.Add(ImageKeyPreviewLampOn, BraraTia.SoundMaker.Framework.Resources.ImageResource.BitmapIconLampOn);
            this._previewLampImages.Images.Add(ImageKeyPreviewLampOff, BraraTia.SoundMaker.Framework.Resources.ImageResource.BitmapIconLampOff);
            UpdatePreviewStatus();
        }

        /// <summary>
        /// For each listed sound type, adds a parameter to the sound parameter panel's list. The
        /// second argument names an existing parameter and the third the one added, with its header
        /// text.
        /// </summary>
        private void InitializeParameterPanel()
        {
            var panel = this.Application.ParameterPanel.SoundParameterPanel;
            base.InitializeParameterPanel(panel);
            panel.InsertParameterName(typeof(StreamSound), "PlayerPriority", "RemoteFilter", MessageResource.HeaderText_RemoteFilter);
            panel.InsertParameterName(typeof(StreamSound), "Sends/AuxBSend", "Sends/AuxCSend", MessageResource.HeaderText_AuxCSend);
            panel.InsertParameterName(typeof(StreamSoundTrack), "Sends/AuxBSend", "Sends/AuxCSend", MessageResource.HeaderText_AuxCSend);
            panel.InsertParameterName(typeof(WaveSound), "Sends/AuxBSend", "Sends/AuxCSend", MessageResource.HeaderText_AuxCSend);
            panel.InsertParameterName(typeof(WaveSound), "Sends/MainSend", "RemoteFilter", MessageResource.HeaderText_RemoteFilter);
            panel.InsertParameterName(typeof(SequenceSound), "PlayerPriority", "RemoteFilter", MessageResource.HeaderText_RemoteFilter);
        }

        /// <summary>
        /// Each lamp shows the on image when its Application query returns true and the off image
        /// otherwise. Layout is suspended so that both changes cause a single layout pass.
        /// </summary>
        private void UpdatePreviewStatus()
        {
            this._previewStatusTool.SuspendLayout();
            this._soundLamp.Image = this.Application.IsOutputSounds()
                    ? this._previewLampImages.Images[ImageKeyPreviewLampOn]
                    : this._previewLampImages.Images[ImageKeyPreviewLampOff];
            this._midiLamp.Image = this.Application.IsReceiveMidiSignal(53)
                    ? this._previewLampImages.Images[ImageKeyPreviewLampOn]
                    : this._previewLampImages.Images[ImageKeyPreviewLampOff];
            this._previewStatusTool.ResumeLayout();
        }

        /// <summary>
        /// Reads the modes stored in the project configuration, not the combos, so a caller must
        /// store the selection first. Both modes go to MCSSound in one call.
        /// </summary>
        private void SendOutputMode()
        {
            var system = ProjectConfiguration.PreviewCafe.System;
            MCSSound.Instance.SetOutputMode(
                    new OutputModeItem(system.OutputMode).PreviewOutputMode,
                    new OutputModeItem(system.DrcOutputMode).PreviewOutputMode);
        }

        #region Event Listeners

        /// <summary>
        /// Refreshes the lamps on every timer tick.
        /// </summary>
        private void OnPreviewStatusUpdateTimer(object sender, EventArgs e)
        {
            if (!this.InvokeRequired)
            {
                this.UpdatePreviewStatus();
            }
            this.Invoke(new MethodInvoker(this.UpdatePreviewStatus));
        }

        private void OnPreviewPlayerSelectChanged(object sender, EventArgs e)
        {
            this.BuildCommandUI();
        }

        private void OnSelectedPreviewPlayerStateChanged(PreviewPlayerCafe sender, EventArgs e)
        {
            this.BuildCommandUI();
        }

        /// <summary>
        /// When the viewer connects, the output combos are enabled and the stored modes are sent so
        /// the viewer matches the configuration. Any other state disables the combos.
        /// </summary>
        private void OnViewerConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            this.BuildCommandUI();

            if (ConnectionState.Connected == e.State)
            {
                cmb_MainOutputMode.Enabled = true;
                cmb_DrcOutputMode.Enabled = true;
                SendOutputMode();
            }
            else
            {
                cmb_MainOutputMode.Enabled = false;
                cmb_DrcOutputMode.Enabled = false;
            }
        }

        private void OnSreConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            this.BuildCommandUI();
        }

        /// <summary>
        /// A new target in the combo reapplies ports, menu texts and tooltips, then rebuilds the
        /// command UI.
        /// </summary>
        private void OnConnectTargetChanged(object sender, EventArgs e)
        {
            UpdateConnectTarget();
            this.BuildCommandUI();
        }

        /// <summary>
        /// Selection index 1 maps to SoundPlayer; index 0 or no selection (-1) maps to App.
        /// </summary>
        private void UpdateConnectTarget()
        {
            var connectTarget = ConnectTarget.App;
            if (cmb_ConnectTarget.SelectedIndex == 1)
            {
                connectTarget = ConnectTarget.SoundPlayer;
            }
            UpdateConnectTarget(connectTarget);
        }

        /// <summary>
        /// Nothing is done before the main menu adapter exists. After that, each MenuTextData entry
        /// gets its App or SoundPlayer text.
        /// </summary>
        private void UpdateConnectMenuText(ConnectTarget connectTarget)
        {
            if (MainMenuAdapter == null)
            {
                return;
            }

            var popup = MainMenuAdapter.CommandBar.FindFirstItem("Preview@PopupItem") as CommandBarPopupItem;

            foreach (var data in this.MenuTextDatas)
            {

                // Only the first menu item with the entry's name is renamed.
                var item = popup.FindItems(data.Name).Cast<CommandBarMenuItem>().FirstOrDefault();

                if (item != null)
                {
                    item.Text = connectTarget == ConnectTarget.App ? data.AppText : data.SoundPlayerText;
                }
            }
        }

        /// <summary>
        /// Sets the four connect and disconnect tooltips to the texts of the chosen target. The run
        /// buttons keep their tooltips.
        /// </summary>
        private void UpdateToolStripButton(ConnectTarget connectTarget)
        {
            switch (connectTarget)
            {
                case ConnectTarget.App:
                    tsb_ConnectToViewer.ToolTipText = MessageResource.Command_Preview_ConnectToApp_ToolTipText;
                    tsb_DisconnectFromViewer.ToolTipText = MessageResource.Command_Preview_DisconnectFromApp_ToolTipText;
                    tsb_ConnectToPCViewer.ToolTipText = MessageResource.Command_Preview_ConnectToAppPC_ToolTipText;
                    tsb_DisconnectFromPCViewer.ToolTipText = MessageResource.Command_Preview_DisconnectFromAppPC_ToolTipText;
                    break;
                case ConnectTarget.SoundPlayer:
                    tsb_ConnectToViewer.ToolTipText = MessageResource.Command_Preview_ConnectToSoundPlayer_ToolTipText;
                    tsb_DisconnectFromViewer.ToolTipText = MessageResource.Command_Preview_DisconnectFromSoundPlayer_ToolTipText;
                    tsb_ConnectToPCViewer.ToolTipText = MessageResource.Command_Preview_ConnectToSoundPlayerPC_ToolTipText;
                    tsb_DisconnectFromPCViewer.ToolTipText = MessageResource.Command_Preview_DisconnectFromSoundPlayerPC_ToolTipText;
                    break;
            }
        }

        /// <summary>
        /// App takes the sync, func and ctrl ports from the open project, or 0 without one, and
        /// always zeroes the tool, viewer and ping ports. SoundPlayer takes all six ports from the
        /// options, Port0 to Port5 in that order. Menu texts and tooltips are updated afterwards.
        /// </summary>
        private void UpdateConnectTarget(ConnectTarget connectTarget)
        {
            var comm = CommManager.Instance as MCSManager;
            switch (connectTarget)
            {
                case ConnectTarget.App:
                    if (this.ProjectService != null && this.ProjectService.Project != null)
                    {
                        comm.SyncPortPC = this.ProjectService.Project.SyncPort;
                        comm.FuncPortPC = this.ProjectService.Project.FuncPort;
                        comm.CtrlPortPC = this.ProjectService.Project.CtrlPort;
                    }
                    else
                    {
                        comm.SyncPortPC = 0;
                        comm.FuncPortPC = 0;
                        comm.CtrlPortPC = 0;
                    }
                    comm.ToolPortPC = 0;
                    comm.ViewerPortPC = 0;
                    comm.PingPortPC = 0;
                    break;
                case ConnectTarget.SoundPlayer:
                    var options = this.Application.AppConfiguration.OptionsCafe;
                    comm.SyncPortPC = options.Application.SoundPlayer.Port0;
                    comm.FuncPortPC = options.Application.SoundPlayer.Port1;
                    comm.CtrlPortPC = options.Application.SoundPlayer.Port2;
                    comm.ToolPortPC = options.Application.SoundPlayer.Port3;
                    comm.ViewerPortPC = options.Application.SoundPlayer.Port4;
                    comm.PingPortPC = options.Application.SoundPlayer.Port5;
                    break;
            }
            UpdateConnectMenuText(connectTarget);
            UpdateToolStripButton(connectTarget);
        }

        /// <summary>
        /// Stores the chosen mode in the project configuration before sending, because
        /// SendOutputMode reads from there.
        /// </summary>
        private void OnMainOutputModeChanged(object sender, EventArgs e)
        {
            var item = cmb_MainOutputMode.SelectedItem as OutputModeItem;
            ProjectConfiguration.PreviewCafe.System.OutputMode = item.XmlOutputMode;
            SendOutputMode();
        }

        private void OnDrcOutputModeChanged(object sender, EventArgs e)
        {
            var item = cmb_DrcOutputMode.SelectedItem as OutputModeItem;
            ProjectConfiguration.PreviewCafe.System.DrcOutputMode = item.XmlOutputMode;
            SendOutputMode();
        }

        /// <summary>
        /// Selects the combo item whose mode equals the stored value. Setting SelectedItem runs the
        /// change handler, which writes the same value back and sends it. When no item matches, the
        /// old selection stays.
        /// </summary>
        private void OnProjectOpened(object sender, EventArgs e)
        {
            var system = ProjectConfiguration.PreviewCafe.System;
            var outputMode = system.OutputMode;
            var drcOutputMode = system.DrcOutputMode;
            foreach (OutputModeItem item in cmb_MainOutputMode.Items)
            {
                if (item.XmlOutputMode == outputMode)
                {
                    cmb_MainOutputMode.SelectedItem = item;
                    break;
                }
            }
            foreach (OutputModeItem item in cmb_DrcOutputMode.Items)
            {
                if (item.XmlOutputMode == drcOutputMode)
                {
                    cmb_DrcOutputMode.SelectedItem = item;
                    break;
                }
            }
            // The new project's ports are applied, then the command states are rebuilt.
            this.UpdateConnectTarget();
            this.BuildCommandUI();
        }

        /// <summary>
        /// Returns null when TabMenuTargetIndex is below 0 or not below the tab count. Otherwise
        /// the panel of that tab page is returned, or null if it is not a BankPanel.
        /// </summary>
        private BankPanel GetTabMenuTargetBankPanel()
        {
            if (0 > this.TabMenuTargetIndex ||
                    this.TabMenuTargetIndex >= this.TabMenuTargetCtrl.TabPages.Count)
            {
                return null;
            }

            var tabPage = this.TabMenuTargetCtrl.TabPages[this.TabMenuTargetIndex] as CommonTabPage;
            return tabPage.Panel as BankPanel;
        }

        #region Measure Wave Reference Count

        /// <summary>
        /// Only sequence sounds are measured: a preview sound is built from the sound, and the
        /// count over measureTime goes into data. Other sounds are left as they are.
        /// </summary>
        private void ExecuteMeasureWaveReferenceCount(Sound sound, int measureTime, BraraTia.SoundMaker.Profile.ProjectProfileService.MeasureWaveReferenceCount.Data data)
        {
            if (sound is SequenceSound)
            {
                var previewSound = PreviewPlayerCafe.CreatePreviewSound(sound) as PreviewSequenceSoundCafe;

                previewSound.MeasureWaveReferenceCount(measureTime, data);
            }
        }

        #endregion

        #region Preview

        /// <summary>
        /// When the tab menu target is no bank panel, the command is reported as not supported;
        /// otherwise it is supported, enabled and visible.
        /// </summary>
        private BraraTia.SoundFoundation.Commands.CommandStatus QueryStatusRegisterOnPreviewBank(
                BraraTia.SoundFoundation.Commands.Command command)
        {
            var bankPanel = GetTabMenuTargetBankPanel();
            if (bankPanel == null)
            {
                return CommandStatus.NotSupported;
            }
            return CommandStatus.Supported | CommandStatus.Enabled | CommandStatus.Visible;
        }

        /// <summary>
        /// Returns false when there is no bank panel or it has no sound set bank. Otherwise that
        /// bank is attached to item 0 of the preview bank panel, replacing whatever it showed.
        /// </summary>
        private bool ExecuteRegisterOnPreviewBank(
                BraraTia.SoundFoundation.Commands.Command command)
        {
            var bankPanel = GetTabMenuTargetBankPanel();
            if (bankPanel == null ||
                    bankPanel.SoundSetBank == null)
            {
                return false;
            }

            this.PreviewBankPanel.GetItem(0).Attach(bankPanel.SoundSetBank);
            return true;
        }

        /// <summary>
        /// A bank is returned only when exactly one component is selected and it is a SoundSetBank.
        /// No selection or more than one selection gives null.
        /// </summary>
        private SoundSetBank GetProjectPanelSelectedSoundSetBank()
        {
            var components = ProjectPanel.TargetComponents;
            if (components == null ||
                    components.Length != 1)
            {
                return null;
            }
            return components[0] as SoundSetBank;
        }

        /// <summary>
        /// Same status rule as the tab menu version, but based on the project panel's single
        /// selected bank.
        /// </summary>
        private BraraTia.SoundFoundation.Commands.CommandStatus QueryStatusRegisterOnPreviewBankFromProjectPanel(
                BraraTia.SoundFoundation.Commands.Command command)
        {
            if (GetProjectPanelSelectedSoundSetBank() == null)
            {
                return CommandStatus.NotSupported;
            }
            return CommandStatus.Supported | CommandStatus.Enabled | CommandStatus.Visible;
        }

        /// <summary>
        /// Attaches the selected bank to preview bank item 0, as the tab menu version does, and
        /// returns false when none is selected.
        /// </summary>
        private bool ExecuteRegisterOnPreviewBankFromProjectPanel(
                BraraTia.SoundFoundation.Commands.Command command)
        {
            var bank = GetProjectPanelSelectedSoundSetBank();
            if (bank == null)
            {
                return false;
            }

            this.PreviewBankPanel.GetItem(0).Attach(bank);
            return true;
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region enums

        /// <summary>
        /// Which side the connect strip talks to. It is chosen by the cmb_ConnectTarget index and
        /// decides ports and texts in UpdateConnectTarget.
        /// </summary>
        private enum ConnectTarget
        {
            App,
            SoundPlayer,
        }
        #endregion enums

        /// <summary>
        /// A command name with the menu text for the app target and for the sound player target.
        /// </summary>
        private class MenuTextData
        {
            public string Name { get; set; }
            public string AppText { get; set; }
            public string SoundPlayerText { get; set; }
        }

        #region OutputModeItem

        /// <summary>
        /// Combo item wrapping one XmlPreviewOutputMode. Its ToString gives the shown text, and
        /// PreviewOutputMode converts the value for MCSSound.
        /// </summary>
        private class OutputModeItem
        {
            #region Fields

            private XmlPreviewOutputMode _outputMode;
            private string _text;

            #endregion Fields

            #region Constructors

            public OutputModeItem(XmlPreviewOutputMode outputMode)
            {
                _outputMode = outputMode;
                // The display text is computed once here and returned by every ToString call.
                _text = _outputMode.ToText();
            }

            #endregion Constructors

            #region Properties

            public XmlPreviewOutputMode XmlOutputMode { get { return _outputMode; } }

            public OutputMode PreviewOutputMode { get { return this.ConvertSystemOutputMode(_outputMode); } }

            #endregion Properties

            #region Public methods

            public override string ToString()
            {
                return _text;
            }

            #endregion Public methods

            #region Privates

            /// <summary>
            /// Maps each XML mode to the preview mode of the same name. Any other value falls back
            /// to Stereo.
            /// </summary>
            private OutputMode ConvertSystemOutputMode(XmlPreviewOutputMode xmlData)
            {
                switch (xmlData)
                {
                    case XmlPreviewOutputMode.Monoral: return OutputMode.Monoral;
                    case XmlPreviewOutputMode.Stereo: return OutputMode.Stereo;
                    case XmlPreviewOutputMode.Surround: return OutputMode.Surround;
                    case XmlPreviewOutputMode.Dpl2: return OutputMode.Dpl2;
                }
                return OutputMode.Stereo;
            }

            #endregion Privates
        }
        #endregion OutputModeItem
    }
}
