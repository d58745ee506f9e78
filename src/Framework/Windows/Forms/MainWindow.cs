using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation.Windows.CommandBars;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Windows.Forms.CommandHandlers;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The main window: the menus and tool strips made from the commands, the document area and
    /// the tool pages in their docking containers. Its command parameters are those of the
    /// focused panel that gives them ("TargetComponents" ...), and the project service.
    /// </summary>
    public partial class MainWindow : Form, ICommandTarget, IQueryCommandParameter
    {
        private static readonly string[] MenuCategories = { "File", "Edit", "View", "Project", "Preview", "Tool", "Help" };

        private readonly ToolStripContainer toolStripContainer = new ToolStripContainer();
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
        private readonly NTabControl documentTabs = new NTabControl { Dock = DockStyle.Fill };
        private readonly ContextMenuStrip tabMenu = new ContextMenuStrip();
        private readonly CommandBindingCollection commandBindings = new CommandBindingCollection();
        private readonly ToolPageDictionary toolPages = new ToolPageDictionary();
        private readonly Dictionary<string, DockingToolContainer> dockingToolContainers = new Dictionary<string, DockingToolContainer>();
        private DockingPage activeToolPage;
        private bool initialized;

        #region Tool strip items

        /// <summary>The standard strip's button of Preview.RunSoundPlayer.</summary>
        protected ToolStripItem standardToolItem_RunSoundPlayer;

        /// <summary>The standard strip's button of Preview.RunPCSoundPlayer.</summary>
        protected ToolStripItem standardToolItem_RunPCSoundPlayer;

        /// <summary>The standard strip's button of Preview.ConnectToViewer.</summary>
        protected ToolStripItem standardToolItem_ConnectToViewer;

        /// <summary>The standard strip's button of Preview.DisconnectFromViewer.</summary>
        protected ToolStripItem standardToolItem_DisconnectFromViewer;

        /// <summary>The standard strip's button of Preview.ConnectToPCViewer.</summary>
        protected ToolStripItem standardToolItem_ConnectToPCViewer;

        /// <summary>The standard strip's button of Preview.DisconnectFromPCViewer.</summary>
        protected ToolStripItem standardToolItem_DisconnectFromPCViewer;

        #endregion

        /// <summary>
        /// Creates the window with its tool strips, document area and docking containers.
        /// </summary>
        public MainWindow()
        {
            this.Application = FormsApplication.Instance;
            this.KeyPreview = true;
            this.Size = new System.Drawing.Size(1200, 860);
            if (this.Application != null && this.Application.Traits != null)
            {
                this.Text = this.Application.Traits.ProductName;
                this.Icon = this.Application.Traits.ApplicationIcon;
            }

            SplitContainer outer = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical, FixedPanel = FixedPanel.Panel2 };
            SplitContainer inner = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel2 };
            this.Load += delegate
            {
                outer.SplitterDistance = Math.Max(outer.Panel1MinSize, outer.Width - 380);
                inner.SplitterDistance = Math.Max(inner.Panel1MinSize, inner.Height - 220);
            };
            this.DocumentArea = inner.Panel1;
            this.DocumentArea.Controls.Add(this.documentTabs);
            this.documentTabs.SelectedIndexChanged += delegate { this.OnDocumentActivated(); };
            this.documentTabs.MouseUp += this.OnDocumentTabsMouseUp;
            this.TabMenuTargetIndex = -1;
            this.InitializeProjectPanel();
            this.AddDockingToolContainer("MainWindowBottom", inner.Panel2);
            this.AddDockingToolContainer("MainWindowRight", outer.Panel2);
            outer.Panel1.Controls.Add(inner);
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.toolStripContainer.ContentPanel.Controls.Add(outer);

            Command[] commands = this.Commands.ToArray();
            this.StandardTool = CreateToolStrip("StandardTool", commands.Where(c => c.ID.StartsWith("Preview.") || c.ID.StartsWith("Project.")));
            this.ToolWindowTool = CreateToolStrip("ToolWindowTool", commands.Where(c => c.ID.StartsWith("View.")));
            this.OtherTool = CreateToolStrip("OtherTool", commands.Where(c => c.ID.StartsWith("Tool.") || c.ID.StartsWith("Help.")));
            this.standardToolItem_RunSoundPlayer = this.FindStandardToolItem("Preview.RunSoundPlayer");
            this.standardToolItem_RunPCSoundPlayer = this.FindStandardToolItem("Preview.RunPCSoundPlayer");
            this.standardToolItem_ConnectToViewer = this.FindStandardToolItem("Preview.ConnectToViewer");
            this.standardToolItem_DisconnectFromViewer = this.FindStandardToolItem("Preview.DisconnectFromViewer");
            this.standardToolItem_ConnectToPCViewer = this.FindStandardToolItem("Preview.ConnectToPCViewer");
            this.standardToolItem_DisconnectFromPCViewer = this.FindStandardToolItem("Preview.DisconnectFromPCViewer");
            this.TopToolStripPanel.Join(this.OtherTool);
            this.TopToolStripPanel.Join(this.ToolWindowTool);
            this.TopToolStripPanel.Join(this.StandardTool);

            CommandBar commandBar = new CommandBar();
            foreach (string category in MenuCategories)
            {
                CommandBarPopupItem popup = new CommandBarPopupItem(category + "@PopupItem", category);
                foreach (Command command in commands.Where(c => c.ID.StartsWith(category + ".")))
                {
                    CommandBarMenuItem item = new CommandBarMenuItem(command);
                    item.MenuItem.Click += delegate { ExecuteCommand(command); };
                    popup.Add(item);
                }
                if (popup.Items.Any())
                {
                    popup.MenuItem.DropDownOpening += delegate { this.UpdateMenuItems(popup); };
                    commandBar.Add(popup);
                }
            }
            this.MainMenuAdapter = new MainMenuAdapter(commandBar);
            this.MainMenuStrip = this.MainMenuAdapter.MenuStrip;

            this.tabMenu.Items.AddRange(commands.Where(c => c.ID == PreviewCommands.RegisterOnPreviewBankFromPanel.ID)
                .Select(c => (ToolStripItem)new ToolStripMenuItem(c.Text, c.Image, delegate { ((ICommandTarget)this).Execute(c); }) { Tag = c }).ToArray());
            if (this.ProjectService != null)
            {
                this.ProjectService.Opened += delegate
                {
                    this.OpenSoundSetPanels();
                    this.OnProjectReloaded(EventArgs.Empty);
                };
                this.ProjectService.Closed += delegate { this.CloseDocumentPages(); };
            }
            this.AllowDrop = true;
            this.DragEnter += delegate(object sender, DragEventArgs e) { e.Effect = this.CanDropFiles(e) ? DragDropEffects.Copy : DragDropEffects.None; };
            this.DragDrop += delegate(object sender, DragEventArgs e) { this.DropFiles(e.Data.GetData(DataFormats.FileDrop) as string[]); };

            this.statusStrip.Items.Add(this.statusLabel);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.MainMenuStrip);
            this.Controls.Add(this.statusStrip);
        }

        /// <summary>
        /// Raised when a project has been read from its files as it opens.
        /// </summary>
        public event EventHandler ProjectReloaded;

        /// <summary>Gets the application.</summary>
        public FormsApplication Application { get; private set; }

        /// <summary>Gets the service of the open project.</summary>
        public SoundProjectService ProjectService
        {
            get { return this.Application == null ? null : this.Application.ProjectService; }
        }

        /// <summary>Gets the tool pages by name.</summary>
        public ToolPageDictionary ToolPages
        {
            get { return this.toolPages; }
        }

        /// <summary>Gets the docking containers by name: "MainWindowBottom" and "MainWindowRight".</summary>
        public IDictionary<string, DockingToolContainer> DockingToolContainers
        {
            get { return this.dockingToolContainers; }
        }

        /// <summary>Gets the menu bar, or null before it is made.</summary>
        public MainMenuAdapter MainMenuAdapter { get; private set; }

        /// <summary>Gets the tool page that holds the focus, or null.</summary>
        public DockingPage ActiveToolPage
        {
            get { return this.activeToolPage; }
        }

        /// <summary>Gets the tab of the active document, or null.</summary>
        public CommonTabPage ActivePage
        {
            get { return this.documentTabs.SelectedTab as CommonTabPage; }
        }

        /// <summary>Gets the tab control whose tab menu was opened: the document tabs.</summary>
        protected TabControl TabMenuTargetCtrl
        {
            get { return this.documentTabs; }
        }

        /// <summary>Gets the index of the tab whose menu was opened, or -1.</summary>
        protected int TabMenuTargetIndex { get; private set; }

        /// <summary>Gets the strip of the run, connect and preview commands.</summary>
        protected ToolStrip StandardTool { get; private set; }

        /// <summary>Gets the strip of the commands that show tool pages.</summary>
        protected ToolStrip ToolWindowTool { get; private set; }

        /// <summary>Gets the strip of the tool and help commands.</summary>
        protected ToolStrip OtherTool { get; private set; }

        /// <summary>Gets the tool strip panel at the top.</summary>
        protected ToolStripPanel TopToolStripPanel
        {
            get { return this.toolStripContainer.TopToolStripPanel; }
        }

        /// <summary>Gets the tool strip panel at the left.</summary>
        protected ToolStripPanel LeftToolStripPanel
        {
            get { return this.toolStripContainer.LeftToolStripPanel; }
        }

        /// <summary>Gets the tool strip panel at the bottom.</summary>
        protected ToolStripPanel BottomToolStripPanel
        {
            get { return this.toolStripContainer.BottomToolStripPanel; }
        }

        /// <summary>Gets the tool strip panel at the right.</summary>
        protected ToolStripPanel RightToolStripPanel
        {
            get { return this.toolStripContainer.RightToolStripPanel; }
        }

        /// <summary>Gets the area that shows the documents.</summary>
        protected Control DocumentArea { get; private set; }

        /// <summary>
        /// Gets the focused control and its containers, inner first, short of the window.
        /// </summary>
        private IEnumerable<Control> FocusedControls
        {
            get
            {
                Control control = this.ActiveControl;
                while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                {
                    control = ((ContainerControl)control).ActiveControl;
                }
                for (; control != null && control != this; control = control.Parent)
                {
                    yield return control;
                }
            }
        }

        private IEnumerable<Command> Commands
        {
            get
            {
                if (this.Application == null || this.Application.CommandService == null)
                {
                    return Enumerable.Empty<Command>();
                }
                return this.Application.CommandService.Commands;
            }
        }

        /// <summary>
        /// Updates the menus and tool strips from the state of the commands, once the window has
        /// its tool pages; the connect strip and menu texts at any time.
        /// </summary>
        public void BuildCommandUI()
        {
            if (this.initialized)
            {
                this.UpdateCommandItems();
            }
            this.UpdateConnectToolBar();
            this.UpdateConnectMenuTexts();
        }

        /// <summary>
        /// Shows a tool page (putting a hidden one's tab back in its container), selects its tab
        /// and gives it the focus.
        /// </summary>
        public void ActivateToolPage(DockingPage page)
        {
            TabPage tabPage = page.Parent as TabPage;
            if (tabPage != null && !page.DockVisible)
            {
                ((TabControl)tabPage.Tag).TabPages.Add(tabPage);
                page.DockVisible = true;
            }
            if (tabPage != null && tabPage.Parent is TabControl)
            {
                ((TabControl)tabPage.Parent).SelectedTab = tabPage;
            }
            page.Visible = true;
            page.Focus();
        }

        /// <summary>
        /// Whether files are dragged that the window can open.
        /// </summary>
        public bool CanDropFiles(DragEventArgs e)
        {
            string[] fileNames = e.Data.GetDataPresent(DataFormats.FileDrop) ? e.Data.GetData(DataFormats.FileDrop) as string[] : null;
            return fileNames != null && fileNames.Length == 1 && File.Exists(fileNames[0]);
        }

        /// <summary>
        /// Opens the dropped project file.
        /// </summary>
        public void DropFiles(string[] fileNames)
        {
            if (fileNames != null && fileNames.Length > 0)
            {
                this.Application.OpenProject(fileNames[0]);
            }
        }

        /// <summary>
        /// Shows a text in the status bar.
        /// </summary>
        public void UpdateStatusText(string text)
        {
            this.statusLabel.Text = text;
        }

        ICommandTarget ICommandTarget.FindTarget(Command command)
        {
            foreach (Control control in this.FocusedControls)
            {
                ICommandTarget target = control is ICommandTarget ? ((ICommandTarget)control).FindTarget(command) : null;
                if (target != null)
                {
                    return target;
                }
            }
            return this.commandBindings.Contains(command.ID) ? this : null;
        }

        CommandStatus ICommandTarget.QueryStatus(Command command)
        {
            return this.commandBindings.Contains(command.ID)
                ? this.commandBindings[command.ID].QueryStatus(command)
                : CommandStatus.NotSupported;
        }

        bool ICommandTarget.Execute(Command command)
        {
            return this.commandBindings.Contains(command.ID) && this.commandBindings[command.ID].Execute(command);
        }

        /// <summary>
        /// Returns the parameter given by the focused control or the nearest of its containers
        /// that gives command parameters; "TargetComponentService" is otherwise the project service.
        /// </summary>
        object IQueryCommandParameter.GetParameter(string parameterName)
        {
            foreach (Control control in this.FocusedControls)
            {
                IQueryCommandParameter parameters = control as IQueryCommandParameter;
                object value = parameters == null ? null : parameters.GetParameter(parameterName);
                if (value != null)
                {
                    return value;
                }
            }
            return parameterName == "TargetComponentService" ? this.ProjectService : null;
        }

        /// <summary>
        /// Binds the commands, makes the tool pages and puts them and the tool strips in place.
        /// Called once the window is the UI service's main window.
        /// </summary>
        internal void Initialize()
        {
            this.InitializeCommandBindings(this.commandBindings);
            this.InitializeToolPages();
            this.ValidateToolPageBindings();
            List<ToolStrip> toolStrips = new List<ToolStrip>();
            this.QueryToolStrips(toolStrips);
            foreach (ToolStrip toolStrip in toolStrips.Where(t => t.Parent == null))
            {
                this.TopToolStripPanel.Join(toolStrip);
            }
            this.initialized = true;
            this.BuildCommandUI();
        }

        /// <summary>
        /// Binds the commands the window handles.
        /// </summary>
        protected virtual void InitializeCommandBindings(CommandBindingCollection commandBindings)
        {
            commandBindings.Add(new CommandBinding(this, HelpCommands.ShowHelp.ID,
                command => CommandStatus.Enabled,
                command => new ShowHelpHandler(HelpCommands.ShowHelp.ID, this.Application.HelpFilePath).Execute(command)));
        }

        /// <summary>
        /// Adds the tool strips of the window to the list.
        /// </summary>
        protected virtual void QueryToolStrips(IList<ToolStrip> result)
        {
            result.Add(this.StandardTool);
            result.Add(this.ToolWindowTool);
            result.Add(this.OtherTool);
        }

        /// <summary>
        /// Makes the tool pages; a derived window adds its own.
        /// </summary>
        protected virtual void InitializeToolPages()
        {
        }

        /// <summary>
        /// Puts the tool pages in their docking containers.
        /// </summary>
        protected virtual void ValidateToolPageBindings()
        {
        }

        /// <summary>
        /// Adds a tool page, at first in the right container.
        /// </summary>
        protected void AddToolPage(DockingPage page)
        {
            this.toolPages.Add(page.PageName, page);
            page.Enter += delegate { this.SetActiveToolPage(page); };
            page.Leave += delegate
            {
                if (this.activeToolPage == page)
                {
                    this.SetActiveToolPage(null);
                }
            };
            this.dockingToolContainers["MainWindowRight"].AddPage(page);
        }

        /// <summary>
        /// Moves a tool page into the given container, unless it is there.
        /// </summary>
        protected void ValidateToolPageBinding(DockingPage page, DockingToolContainer container)
        {
            if (!container.Contains(page))
            {
                container.AddPage(page);
            }
        }

        /// <summary>
        /// Makes the connect strip follow the state of the commands.
        /// </summary>
        protected virtual void UpdateConnectToolBar()
        {
        }

        /// <summary>
        /// Makes the connect menu texts follow the connect target.
        /// </summary>
        protected virtual void UpdateConnectMenuTexts()
        {
        }

        /// <summary>
        /// Ends the connection to the sound player as the window closes.
        /// </summary>
        protected virtual void Disconnect()
        {
        }

        /// <summary>
        /// Creates the panel of a sound set document.
        /// </summary>
        protected virtual SoundSetPanel CreateSoundSetPanel(DocumentReference docReference)
        {
            return new SoundSetPanel(docReference);
        }

        /// <summary>
        /// Plays a component chosen in a list of the window.
        /// </summary>
        protected virtual void PlayItem(Component component)
        {
        }

        /// <summary>
        /// Stops every sound the items of the window play, as the window closes.
        /// </summary>
        protected virtual void StopAllItem()
        {
        }

        /// <summary>
        /// Raises <see cref="ProjectReloaded"/>.
        /// </summary>
        protected virtual void OnProjectReloaded(EventArgs e)
        {
            if (this.ProjectReloaded != null)
            {
                this.ProjectReloaded(this, e);
            }
        }

        /// <summary>
        /// Runs the enabled command bound to the key, unless command keys are disabled or the key
        /// is typing into a text control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.Application != null && this.Application.CommandService != null && this.Application.IsCommandKeyProcessEnabled
                && !this.IsTextInput(keyData))
            {
                Command command = this.Application.CommandService.KeyBindings.Find(KeyStroke.NullKeyStroke, keyData.ToKeyStroke());
                if (command != null && this.Application.QueryCommandStatus(command).IsEnabled())
                {
                    this.Application.ExecuteCommand(command);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <inheritdoc/>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            IKeyPreviewReceiver receiver = this.activeToolPage as IKeyPreviewReceiver;
            if (receiver != null)
            {
                receiver.KeyDown(e);
            }
            base.OnKeyDown(e);
        }

        /// <inheritdoc/>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            IKeyPreviewReceiver receiver = this.activeToolPage as IKeyPreviewReceiver;
            if (receiver != null)
            {
                receiver.KeyUp(e);
            }
            base.OnKeyUp(e);
        }

        /// <inheritdoc/>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            this.SetActiveToolPage(this.activeToolPage);
        }

        /// <inheritdoc/>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            this.SetActiveToolPage(this.activeToolPage);
        }

        /// <inheritdoc/>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.StopAllItem();
            this.Disconnect();
            base.OnFormClosed(e);
        }

        private static bool ExecuteCommand(Command command)
        {
            return FormsApplication.Instance.ExecuteCommand(command);
        }

        private void OpenSoundSetPanels()
        {
            foreach (DocumentReference docReference in this.ProjectService.SoundSetDocuments)
            {
                SoundSetPanel panel = this.CreateSoundSetPanel(docReference);
                this.documentTabs.TabPages.Add(new CommonTabPage(panel, Path.GetFileNameWithoutExtension(docReference.Document.Resource.Key)));
            }
            this.OnDocumentActivated();
        }

        private void CloseDocumentPages()
        {
            foreach (CommonTabPage page in this.documentTabs.TabPages.OfType<CommonTabPage>().ToArray())
            {
                SoundSetPanel panel = page.Panel as SoundSetPanel;
                if (panel != null)
                {
                    panel.OnClosed();
                }
                this.documentTabs.TabPages.Remove(page);
                page.Dispose();
            }
        }

        private void OnDocumentActivated()
        {
            SoundSetPanel panel = this.ActivePage == null ? null : this.ActivePage.Panel as SoundSetPanel;
            if (panel != null)
            {
                panel.Activated();
            }
            this.BuildCommandUI();
        }

        /// <summary>
        /// Opens the tab menu, whose commands act on the window's own bindings for the tab clicked.
        /// </summary>
        private void OnDocumentTabsMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            this.TabMenuTargetIndex = Enumerable.Range(0, this.documentTabs.TabCount)
                .Where(i => this.documentTabs.GetTabRect(i).Contains(e.Location)).DefaultIfEmpty(-1).First();
            foreach (ToolStripItem item in this.tabMenu.Items)
            {
                CommandStatus status = ((ICommandTarget)this).QueryStatus((Command)item.Tag);
                item.Enabled = status.IsEnabled();
                item.Visible = status.IsVisible();
            }
            this.tabMenu.Show(this.documentTabs, e.Location);
        }

        private bool IsTextInput(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            Control focused = this.FocusedControls.FirstOrDefault();
            return (focused is TextBoxBase || focused is UpDownBase || focused is ComboBox)
                && (keyData & (Keys.Control | Keys.Alt)) == 0 && !(key >= Keys.F1 && key <= Keys.F24);
        }

        private ToolStrip CreateToolStrip(string name, IEnumerable<Command> commands)
        {
            ToolStrip toolStrip = new ToolStrip { Name = name };
            foreach (Command command in commands)
            {
                ToolStripButton button = new ToolStripButton(command.Text, command.Image)
                {
                    Name = command.ID,
                    Tag = command,
                    ToolTipText = command.ToolTipText ?? command.Text,
                    DisplayStyle = command.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image,
                };
                button.Click += delegate { ExecuteCommand(command); };
                toolStrip.Items.Add(button);
            }
            return toolStrip;
        }

        private ToolStripItem FindStandardToolItem(string commandId)
        {
            ToolStripItem item = this.StandardTool.Items[commandId];
            if (item == null)
            {
                item = new ToolStripButton(commandId) { Name = commandId, Visible = false };
                this.StandardTool.Items.Add(item);
            }
            return item;
        }

        private void AddDockingToolContainer(string name, Control parent)
        {
            DockingToolContainer container = new DockingToolContainer { Name = name, Dock = DockStyle.Fill };
            parent.Controls.Add(container);
            this.dockingToolContainers[name] = container;
        }

        private void UpdateCommandItems()
        {
            foreach (ToolStrip toolStrip in new[] { this.StandardTool, this.ToolWindowTool, this.OtherTool })
            {
                foreach (ToolStripItem item in toolStrip.Items)
                {
                    Command command = item.Tag as Command;
                    if (command != null)
                    {
                        CommandStatus status = this.Application.QueryCommandStatus(command);
                        item.Enabled = status.IsEnabled();
                        item.Visible = status.IsVisible();
                    }
                }
                toolStrip.PerformLayout();
            }
            if (this.MainMenuAdapter != null)
            {
                foreach (CommandBarPopupItem popup in this.MainMenuAdapter.CommandBar.Popups)
                {
                    this.UpdateMenuItems(popup);
                }
            }
        }

        private void UpdateMenuItems(CommandBarPopupItem popup)
        {
            foreach (CommandBarMenuItem item in popup.Items.OfType<CommandBarMenuItem>())
            {
                CommandStatus status = this.Application.QueryCommandStatus(item.Command);
                item.MenuItem.Enabled = status.IsEnabled();
                item.MenuItem.Visible = status.IsVisible();
            }
        }

        private void SetActiveToolPage(DockingPage page)
        {
            if (this.activeToolPage != null && this.activeToolPage != page)
            {
                this.activeToolPage.SetActive(false, false);
            }
            this.activeToolPage = page;
            if (page != null)
            {
                page.SetActive(true, Form.ActiveForm == this);
            }
        }
    }
}
