using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Conversion;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Core.Reflection;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Preview.Service;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The Windows Forms application: its services, its commands and its main window.
    /// </summary>
    public abstract class FormsApplication : ApplicationBase, ICommandTarget
    {
        private readonly CommandBindingCollection commandBindings = new CommandBindingCollection();
        private readonly PresetListColumnsConfiguration presetListColumnsConfiguration;
        private readonly BookmarkConfiguration bookmarkConfiguration;
        private ISoundProjectConvertService convertService;
        private RealtimeEditService realtimeEditService;

        /// <summary>
        /// Initializes the application, makes it the running one and loads its configurations,
        /// each made by its Create method; a missing file gives the defaults.
        /// </summary>
        protected FormsApplication(IApplicationTraits traits)
            : base(traits)
        {
            this.AppConfiguration = this.CreateAppConfiguration();
            this.AppConfiguration.Load();
            this.ProjectConfiguration = this.CreateProjectConfiguration();
            this.ProjectConfiguration.LoadDefaults();
            this.presetListColumnsConfiguration = this.CreatePresetListColumnsConfiguration();
            this.presetListColumnsConfiguration.Load();
            this.bookmarkConfiguration = this.CreateBookmarkConfiguration();
            this.bookmarkConfiguration.Load();

            this.DocumentService = new DocumentService(this.CreateDocumentServiceTraits());
            this.DocumentImportService = new DocumentImportService(this.DocumentService, this.CreateDocumentImportServiceTraits());
            this.ProjectService = new SoundProjectService(this.DocumentService);
            this.ProjectService.Opened += this.OnProjectOpened;
            this.ProjectService.Closing += delegate { this.SaveProjectConfiguration(); };
            this.ProjectService.Closed += delegate { this.ProjectConfiguration.LoadDefaults(); };
            this.BankServices = new BankServiceDictionary(this.DocumentService);
            this.BankServices.Added += this.OnBankAdded;
            this.BankServices.Removed += this.OnBankRemoved;
        }

        /// <summary>
        /// Raised when the application's main window becomes active.
        /// </summary>
        public event EventHandler AppActivated;

        /// <summary>
        /// Raised when the application's main window stops being active.
        /// </summary>
        public event EventHandler AppDeactivated;

        /// <summary>Gets the running application.</summary>
        public static new FormsApplication Instance
        {
            get { return ApplicationBase.Instance as FormsApplication; }
        }

        /// <summary>Gets the service that shows the user interface.</summary>
        public new FormsUIService UIService
        {
            get { return base.UIService as FormsUIService; }
        }

        /// <summary>Gets the configuration of the open project, or its defaults.</summary>
        public SoundProjectConfiguration ProjectConfiguration { get; private set; }

        /// <summary>Gets the service that reads and writes the documents.</summary>
        public DocumentService DocumentService { get; private set; }

        /// <summary>Gets the service that imports the documents of other platforms.</summary>
        public DocumentImportService DocumentImportService { get; private set; }

        /// <summary>Gets the service that converts the project, made by <see cref="CreateService"/>.</summary>
        public ISoundProjectConvertService ConvertService
        {
            get
            {
                if (this.convertService == null)
                {
                    this.convertService = (ISoundProjectConvertService)this.CreateService(typeof(ISoundProjectConvertService));
                }
                return this.convertService;
            }
        }

        /// <summary>Gets the realtime-edit service, made by <see cref="CreateService"/>.</summary>
        public RealtimeEditService RealtimeEditService
        {
            get
            {
                if (this.realtimeEditService == null)
                {
                    this.realtimeEditService = (RealtimeEditService)this.CreateService(typeof(RealtimeEditService));
                }
                return this.realtimeEditService;
            }
        }

        /// <summary>Gets the main window's parameter panel, or null before the window exists.</summary>
        public ParameterPanel ParameterPanel
        {
            get { return this.UIService == null || this.UIService.MainWindow == null ? null : this.UIService.MainWindow.ParameterPanel; }
        }

        /// <summary>Gets the tool page "InGame", or null before the main window makes it.</summary>
        public InGamePanel InGamePanel
        {
            get { return this.UIService == null || this.UIService.MainWindow == null ? null : this.UIService.MainWindow.ToolPages["InGame"] as InGamePanel; }
        }

        /// <summary>Gets the commands and their shortcut keys.</summary>
        public CommandService CommandService { get; private set; }

        /// <summary>Gets the path of the help file.</summary>
        public string HelpFilePath { get; protected set; }

        /// <summary>Gets the commands the application adds to the framework's.</summary>
        protected virtual IEnumerable<Command> ExtendedCommands
        {
            get { return Enumerable.Empty<Command>(); }
        }

        /// <summary>Gets the folder the converted binaries are installed into.</summary>
        protected virtual string InstallBinaryFilesDirectoryPath
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Handles a command line run; returns true when the arguments asked for one, so that no
        /// window opens. This application offers no command line work.
        /// </summary>
        public static bool ExecuteCommandLine(string appName, string[] args)
        {
            return false;
        }

        /// <summary>
        /// Sets up the commands and the user interface, then runs the application until its main
        /// window closes.
        /// </summary>
        public void Run(string[] args)
        {
            this.CommandService = new CommandService(FrameworkCommands.Concat(this.ExtendedCommands));
            this.InitializeCommandBindings();
            base.UIService = (UIServiceBase)this.CreateService(typeof(UIServiceBase));
            this.UIService.Initialize();
            this.UIService.MainWindow.Activated += delegate { this.OnAppActivated(EventArgs.Empty); };
            this.UIService.MainWindow.Deactivate += delegate { this.OnAppDeactivated(EventArgs.Empty); };
            this.UIService.MainWindow.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                e.Cancel = e.Cancel || !this.ExitApplication();
            };
            this.RunApplication(args);
        }

        /// <summary>
        /// Returns the state of a command for its target.
        /// </summary>
        public CommandStatus QueryCommandStatus(Command command)
        {
            ICommandTarget target = this.FindCommandTarget(command);
            return target == null ? CommandStatus.NotSupported : target.QueryStatus(command);
        }

        /// <summary>
        /// Runs a command on its target if it is enabled; returns whether it ran.
        /// </summary>
        public bool ExecuteCommand(Command command)
        {
            return this.ExecuteCommandInternal(command);
        }

        ICommandTarget ICommandTarget.FindTarget(Command command)
        {
            return this.commandBindings.Contains(GetCommandID(command)) ? this : null;
        }

        CommandStatus ICommandTarget.QueryStatus(Command command)
        {
            string id = GetCommandID(command);
            return this.commandBindings.Contains(id) ? this.commandBindings[id].QueryStatus(command) : CommandStatus.NotSupported;
        }

        bool ICommandTarget.Execute(Command command)
        {
            string id = GetCommandID(command);
            return this.commandBindings.Contains(id) && this.commandBindings[id].Execute(command);
        }

        /// <summary>
        /// Creates the application configuration.
        /// </summary>
        protected abstract AppConfiguration CreateAppConfiguration();

        /// <summary>
        /// Creates the project configuration.
        /// </summary>
        protected abstract SoundProjectConfiguration CreateProjectConfiguration();

        /// <summary>
        /// Creates the configuration of the list column presets.
        /// </summary>
        protected abstract PresetListColumnsConfiguration CreatePresetListColumnsConfiguration();

        /// <summary>
        /// Creates the configuration of the bookmarks.
        /// </summary>
        protected abstract BookmarkConfiguration CreateBookmarkConfiguration();

        /// <summary>
        /// Creates the readers, writers and converters of the documents; an application adds its own.
        /// </summary>
        protected virtual IDocumentServiceTraits CreateDocumentServiceTraits()
        {
            return new DocumentServiceTraits();
        }

        /// <summary>
        /// Creates the importers of the documents of other platforms; an application adds its own.
        /// </summary>
        protected virtual DocumentImportServiceTraits CreateDocumentImportServiceTraits()
        {
            return new DocumentImportServiceTraits()
            {
                ImporterFactory = new ObjectAggregateFactory<DocumentImportServiceTraits.ImporterKey, IDocumentImporter>(),
            };
        }

        /// <summary>
        /// Creates a service of the given type, or returns null for a type it does not know.
        /// </summary>
        protected virtual object CreateService(Type serviceType)
        {
            if (serviceType == typeof(UIServiceBase))
            {
                return new FormsUIService();
            }
            return null;
        }

        /// <summary>
        /// Binds the application's own commands.
        /// </summary>
        protected virtual void InitializeCommandBindings()
        {
            this.BindCommand(FileCommands.OpenProject);
            this.BindCommand(ProjectCommands.Convert);
            this.BindCommand(FileCommands.ImportProject);
            this.BindCommand(FileCommands.ImportSoundSet);
            this.BindCommand(FileCommands.ImportBank);
        }

        /// <summary>
        /// Binds a command on the application, through <see cref="CreateCommandBinding"/>.
        /// </summary>
        protected void BindCommand(Command command)
        {
            CommandBinding binding = this.CreateCommandBinding(command);
            if (binding != null)
            {
                this.commandBindings.Add(binding);
            }
        }

        /// <summary>
        /// Creates the binding of a command on the application, or returns null.
        /// </summary>
        protected virtual CommandBinding CreateCommandBinding(Command command)
        {
            if (command == FileCommands.OpenProject)
            {
                return new CommandBinding(this, command.ID, c => CommandStatus.Enabled, this.ExecuteOpenProject);
            }
            if (command == FileCommands.ImportProject)
            {
                return new CommandBinding(this, command.ID, c => CommandStatus.Enabled, this.ExecuteImportProject);
            }
            if (command == FileCommands.ImportSoundSet)
            {
                return new CommandBinding(this, command.ID, c => CommandStatus.Enabled,
                    c => this.Import(AnotherPlatformSoundSetFileQuester.QueryLoadFilePath(), this.Traits.IntermediateOutputTraits.SoundSetDocumentTypeName) != null);
            }
            if (command == FileCommands.ImportBank)
            {
                return new CommandBinding(this, command.ID, c => CommandStatus.Enabled,
                    c => this.Import(AnotherPlatformBankFileQuester.QueryLoadFilePath(), this.Traits.IntermediateOutputTraits.BankDocumentTypeName) != null);
            }
            if (command == ProjectCommands.Convert)
            {
                return new CommandBinding(this, command.ID, this.QueryStatusConvert, this.ExecuteConvert);
            }
            return null;
        }

        /// <summary>
        /// Runs a command on its target if it is enabled; returns whether it ran.
        /// </summary>
        protected virtual bool ExecuteCommandInternal(Command command)
        {
            ICommandTarget target = this.FindCommandTarget(command);
            if (target == null || !target.QueryStatus(command).IsEnabled())
            {
                return false;
            }
            return target.Execute(command);
        }

        /// <summary>
        /// Opens the project given as first argument, runs the message loop on the main window
        /// and closes the splash window once that window shows.
        /// </summary>
        protected virtual void RunApplication(string[] args)
        {
            if (args.Length > 0)
            {
                this.OpenProject(args[0]);
            }
            this.UIService.MainWindow.Shown += delegate { SplashWindow.CloseWindow(); };
            System.Windows.Forms.Application.Run(this.UIService.MainWindow);
        }

        /// <summary>
        /// Ends the application as its main window closes, saving the application's
        /// configurations; returns false to keep it open.
        /// </summary>
        protected virtual bool ExitApplication()
        {
            if (this.ProjectService.IsOpened)
            {
                this.ProjectService.Close();
            }
            this.AppConfiguration.Save();
            this.presetListColumnsConfiguration.Save();
            this.bookmarkConfiguration.Save();
            return true;
        }

        /// <summary>
        /// Loads the configuration of the project that opened.
        /// </summary>
        protected virtual void OnProjectOpened(object sender, EventArgs e)
        {
            this.ProjectConfiguration.Load(SoundProjectConfiguration.GetFilePath(this.ProjectService.ProjectFilePath));
        }

        /// <summary>
        /// Called before the project configuration is written, to put the application's state in it.
        /// </summary>
        protected virtual void OnProjectConfigurationSaving(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when a bank is opened.
        /// </summary>
        protected virtual void OnBankAdded(object sender, BankServiceEventArgs e)
        {
        }

        /// <summary>
        /// Called when a bank is closed.
        /// </summary>
        protected virtual void OnBankRemoved(object sender, BankServiceEventArgs e)
        {
        }

        /// <summary>
        /// Raises <see cref="AppActivated"/>.
        /// </summary>
        protected virtual void OnAppActivated(EventArgs e)
        {
            if (this.AppActivated != null)
            {
                this.AppActivated(this, e);
            }
        }

        /// <summary>
        /// Raises <see cref="AppDeactivated"/>.
        /// </summary>
        protected virtual void OnAppDeactivated(EventArgs e)
        {
            if (this.AppDeactivated != null)
            {
                this.AppDeactivated(this, e);
            }
        }

        private static IEnumerable<Command> FrameworkCommands
        {
            get
            {
                return new[]
                {
                    typeof(FileCommands), typeof(EditCommands), typeof(PreviewCommands), typeof(ProjectCommands),
                    typeof(ToolCommands), typeof(ViewCommands), typeof(HelpCommands),
                }.SelectMany(type => ObjectFinder.FindStaticValues<Command>(type, BindingFlags.GetField));
            }
        }

        /// <summary>
        /// Opens a project in place of the open one; a project that cannot be read is reported.
        /// </summary>
        internal bool OpenProject(string filePath)
        {
            try
            {
                this.ProjectService.Open(filePath);
                return true;
            }
            catch (Exception exception)
            {
                this.UIService.ShowMessageBox(exception.Message);
                return false;
            }
        }

        private void SaveProjectConfiguration()
        {
            this.OnProjectConfigurationSaving(this, EventArgs.Empty);
            this.ProjectConfiguration.Save();
        }

        private bool ExecuteOpenProject(Command command)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "*.fspj|*.fspj|*.*|*.*";
                if (dialog.ShowDialog(this.UIService.MainWindow) != DialogResult.OK)
                {
                    return false;
                }
                return this.OpenProject(dialog.FileName);
            }
        }

        /// <summary>
        /// Imports a project of another platform and opens the project made.
        /// </summary>
        private bool ExecuteImportProject(Command command)
        {
            Document[] documents = this.Import(AnotherPlatformProjectFileQuester.QueryLoadFilePath(), this.Traits.IntermediateOutputTraits.SoundProjectDocumentTypeName);
            if (documents == null)
            {
                return false;
            }
            if (this.ProjectService.IsOpened)
            {
                this.ProjectService.Close();
            }
            this.ProjectService.Open(documents[0].Resource.Key);
            return true;
        }

        /// <summary>
        /// Imports the file, beside which the documents made are saved; returns them, or null when
        /// no file was given, the import was cancelled or the file could not be imported.
        /// </summary>
        private Document[] Import(string filePath, string documentTypeName)
        {
            if (filePath == null)
            {
                return null;
            }
            try
            {
                return this.DocumentImportService.Import(filePath, documentTypeName);
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is InvalidOperationException || e is UnauthorizedAccessException)
            {
                this.UIService.ShowMessageBox(e.Message);
                return null;
            }
        }

        private CommandStatus QueryStatusConvert(Command command)
        {
            if (!this.ProjectService.IsOpened || this.ConvertService.IsConverting)
            {
                return CommandStatus.Supported | CommandStatus.Visible;
            }
            return CommandStatus.Supported | CommandStatus.Visible | CommandStatus.Enabled;
        }

        /// <summary>
        /// Converts the open project. The command's URI may carry parameters, as the install
        /// folder of the sound player; the binaries stay in the project's output folder.
        /// </summary>
        private bool ExecuteConvert(Command command)
        {
            this.ConvertService.Convert(this.ProjectService.ProjectDocument);
            return true;
        }

        private static string GetCommandID(Command command)
        {
            return CommandUri.Parse(command.ID).CommandID;
        }

        private ICommandTarget FindCommandTarget(Command command)
        {
            ICommandTarget target = null;
            if (this.UIService != null && this.UIService.MainWindow != null)
            {
                target = ((ICommandTarget)this.UIService.MainWindow).FindTarget(command);
            }
            return target ?? ((ICommandTarget)this).FindTarget(command);
        }
    }
}
