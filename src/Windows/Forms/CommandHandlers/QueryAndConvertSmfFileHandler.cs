/*
 * Runs an external SMF converter on selected sequence sounds whose files are MIDI files.
 * QueryStatusInternal enables the command only when there is a target component service and at
 * least one such sound. ExecuteInternal gathers the same sounds, asks for destinations once, then
 * converts them in order, one process per file. Output paths line up with the sounds by index, and
 * the first failure stops the run with a message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Conversion.BraraTiaBinary;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using FrameworkMessageResource = BraraTia.SoundMaker.Framework.Resources.MessageResource;
using OwnMessageResource = BraraTia.SoundMaker.Resources.MessageResource;

namespace BraraTia.SoundMaker.Windows.Forms.CommandHandlers
{
    /// <summary>
    /// Converts the standard MIDI files of the selected sequence sounds into text sequences with
    /// the SMF converter, after asking where to write them (a file for one, a folder for several).
    /// </summary>
    public class QueryAndConvertSmfFileHandler : CommandHandler
    {
        /// <summary>
        /// These are compared against the lower-cased extension, so ".MID" and ".Smf" match too.
        /// </summary>
        private static readonly string[] SmfExtensions = { ".mid", ".midi", ".smf" };

        /// <summary>
        /// Creates the handler acting on what the query parameter gives.
        /// </summary>
        public QueryAndConvertSmfFileHandler(IQueryCommandParameter queryParameter)
            : base(queryParameter)
        {
        }

        /// <summary>Gets or sets the converter program.</summary>
        public SmfConverter SmfConverter { get; set; }

        /// <inheritdoc/>
        public override string TargetCommandID
        {
            get { return ToolCommands.ConvertSmfFile.ID; }
        }

        /// <inheritdoc/>
        protected override CommandStatus QueryStatusInternal(Command command, IQueryCommandParameter parameters)
        {
            // Both conditions must hold. A service with no MIDI-backed sound, or such sounds with
            // no service, is reported as not supported rather than disabled.
            if (parameters.GetParameter("TargetComponentService") == null || GetTargetSounds(parameters).Length == 0)
            {
                return CommandStatus.NotSupported;
            }
            return CommandStatus.Enabled;
        }

        /// <inheritdoc/>
        protected override bool ExecuteInternal(Command command, IQueryCommandParameter parameters)
        {
            SequenceSound[] sounds = GetTargetSounds(parameters);
            string[] outputPaths = AskOutputPaths(sounds);
            if (outputPaths == null)
            {
                // Returning false on a cancelled dialog means nothing was converted.
                return false;
            }

            // outputPaths[i] belongs to sounds[i], because both dialog branches build one path per
            // sound in the same order. Conversion stops at the first failing file; files converted
            // before it stay written, and later ones are not attempted.
            for (int i = 0; i < sounds.Length; i++)
            {
                if (!this.Convert(sounds[i].FilePath, outputPaths[i]))
                {
                    FormsApplication.Instance.UIService.ShowMessageBox(string.Format(FrameworkMessageResource.Message_FailedToConvertSmfFile, sounds[i].FilePath));
                    return false;
                }
            }
            return true;
        }

        private static SequenceSound[] GetTargetSounds(IQueryCommandParameter parameters)
        {
            IEnumerable<Component> components = parameters.GetParameter("TargetComponents") as IEnumerable<Component>;
            // A missing or mistyped TargetComponents parameter becomes an empty array, which
            // QueryStatusInternal reports as not supported. Sounds with no file path are dropped
            // before Path.GetExtension sees them.
            return (components ?? new Component[0]).OfType<SequenceSound>()
                .Where(sound => !string.IsNullOrEmpty(sound.FilePath) && SmfExtensions.Contains(Path.GetExtension(sound.FilePath).ToLowerInvariant()))
                .ToArray();
        }

        private static string[] AskOutputPaths(SequenceSound[] sounds)
        {
            if (sounds.Length == 1)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Title = OwnMessageResource.Label_ConvertSmfFileDialog_DestinationFile;
                    dialog.FileName = Path.ChangeExtension(sounds[0].FilePath, ".txt");
                    // The suggested name is the source path with .txt, so bgm.mid suggests bgm.txt
                    // beside it. Cancelling returns null.
                    return dialog.ShowDialog() == DialogResult.OK ? new[] { dialog.FileName } : null;
                }
            }

            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = OwnMessageResource.Label_ConvertSmfFileDialog_DestinationFolder;
                // The folder dialog starts in the first sound's folder.
                dialog.SelectedPath = Path.GetDirectoryName(sounds[0].FilePath);
                // Each output keeps the source's base name with .txt inside the chosen folder, so
                // bgm.mid becomes bgm.txt there.
                return dialog.ShowDialog() == DialogResult.OK
                    ? sounds.Select(sound => Path.Combine(dialog.SelectedPath, Path.GetFileNameWithoutExtension(sound.FilePath) + ".txt")).ToArray()
                    : null;
            }
        }

        private bool Convert(string smfFilePath, string outputFilePath)
        {
            // Both paths are quoted so that paths with spaces stay single arguments; the converter
            // receives -o, the output path, then the input path. SmfConverter must be set before
            // the command runs.
            ProcessStartInfo startInfo = new ProcessStartInfo(this.SmfConverter.ConverterExePath, "-o \"" + outputFilePath + "\" \"" + smfFilePath + "\"")
            {
                CreateNoWindow = true,
                UseShellExecute = false,
            };
            using (Process process = Process.Start(startInfo))
            {
                // This waits without a timeout, so the calling thread, which also showed the
                // dialogs, blocks until the converter exits. A nonzero exit code counts as
                // failure.
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }
    }
}
