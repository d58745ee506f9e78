using System;
using System.Diagnostics;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;

namespace BraraTia.SoundMaker.Framework.Windows.Forms.CommandHandlers
{
    /// <summary>
    /// Opens a help file in its viewer.
    /// </summary>
    public class ShowHelpHandler : CommandHandler
    {
        private readonly string commandId;
        private readonly string helpFilePath;

        /// <summary>
        /// Creates the handler of a command that opens the given help file.
        /// </summary>
        public ShowHelpHandler(string commandId, string helpFilePath)
            : base(null)
        {
            this.commandId = commandId;
            this.helpFilePath = helpFilePath;
        }

        /// <inheritdoc/>
        public override string TargetCommandID
        {
            get { return this.commandId; }
        }

        /// <inheritdoc/>
        protected override CommandStatus QueryStatusInternal(Command command, IQueryCommandParameter parameters)
        {
            return CommandStatus.Enabled;
        }

        /// <summary>
        /// Starts the viewer of the help file; a file that cannot be opened is reported.
        /// </summary>
        protected override bool ExecuteInternal(Command command, IQueryCommandParameter parameters)
        {
            try
            {
                Process.Start(this.helpFilePath);
                return true;
            }
            catch (Exception exception)
            {
                ApplicationBase.Instance.UIService.ShowMessageBox(exception.Message + Environment.NewLine + this.helpFilePath);
                return false;
            }
        }
    }
}
