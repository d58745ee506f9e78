/*
 * Binds one command ID to one named tool page of the main window. The command is enabled only
 * while the main window has a tool page under that name; running it activates that page. The main
 * window is looked up again on every call, never stored in the handler.
 */
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;

namespace BraraTia.SoundMaker.Framework.Windows.Forms.CommandHandlers
{
    /// <summary>
    /// Shows a tool page of the main window.
    /// </summary>
    public class ShowToolPageHandler : CommandHandler
    {
        /// <summary>
        /// The ID this handler answers to, returned as TargetCommandID.
        /// </summary>
        private readonly string commandId;
        /// <summary>
        /// The key looked up in MainWindow.ToolPages on each status query and each execution.
        /// </summary>
        private readonly string toolPageName;

        /// <summary>
        /// Creates the handler of a command that shows the named tool page.
        /// </summary>
        public ShowToolPageHandler(string commandId, string toolPageName)
            : base(null)
        {
            this.commandId = commandId;
            this.toolPageName = toolPageName;
        }

        /// <inheritdoc/>
        public override string TargetCommandID
        {
            get { return this.commandId; }
        }

        /// <inheritdoc/>
        protected override CommandStatus QueryStatusInternal(Command command, IQueryCommandParameter parameters)
        {
            // A missing page gives NotSupported rather than Disabled.
            return MainWindow.ToolPages[this.toolPageName] != null ? CommandStatus.Enabled : CommandStatus.NotSupported;
        }

        /// <inheritdoc/>
        protected override bool ExecuteInternal(Command command, IQueryCommandParameter parameters)
        {
            // The page is looked up again here, so a page added or removed after the status query
            // is seen as it is now.
            MainWindow.ActivateToolPage(MainWindow.ToolPages[this.toolPageName]);
            return true;
        }

        private static MainWindow MainWindow
        {
            // Reached through the application's UI service each time, so the handler follows
            // whatever window that service gives at the moment of the call.
            get { return FormsApplication.Instance.UIService.MainWindow; }
        }
    }
}
