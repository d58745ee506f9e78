/*
 * Handles the output-wave-file preview command, which is enabled only when the parameters carry a
 * project service and at least one Sound. On execution it picks a starting folder, either the
 * remembered "PreviewOutputWaveFile" URI or the project file's folder, and shows
 * OutputWaveFileDialog seeded from the project's preview output settings. It writes the dialog's
 * choices back to those settings and then renders each sound to its paired path. Rendering stops
 * all playback and runs between ShutdownWaveOutput and StartupWaveOutput. On success it can open
 * Explorer on the first file, and it remembers that file's folder for next time.
 */
namespace BraraTia.SoundMaker.Windows.Forms.CommandHandlers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using BraraTia.SoundFoundation.Commands;
    using BraraTia.SoundFoundation.CommandHandlers;
    using BraraTia.SoundFoundation.Projects;
    using BraraTia.SoundMaker.Configurations;
    using BraraTia.SoundMaker.Configurations.Schemas;
    using BraraTia.SoundMaker.Framework;
    using BraraTia.SoundMaker.Framework.Commands;
    using BraraTia.SoundMaker.Framework.Configurations.Schemas;
    using BraraTia.SoundMaker.Framework.Resources;
    using BraraTia.SoundMaker.Framework.Windows.Forms;
    using BraraTia.SoundMaker.Preview;
    using BraraTia.SoundMaker.Windows.Forms;

    public class QueryAndOutputWaveFileHandler : CommandHandler
    {
        #region Constructors

        public QueryAndOutputWaveFileHandler(IQueryCommandParameter queryParameter)
            : base(queryParameter)
        {
        }

        #endregion


        #region Properties

        public override string TargetCommandID
        {
            get
            {
                return PreviewCommands.OutputWaveFile.ID;
            }
        }

        private SoundProjectConfigurationCafe ProjectConfiguration
        {
            get
            {
                return FormsApplicationCafe.Instance.ProjectConfiguration;
            }
        }

        /// <summary>
        /// The getter returns the object held by the project configuration, so the property writes
        /// in ExecuteInternal change the shared project settings directly.
        /// </summary>
        private XmlPreviewCafeOutputWaveFile OutputWaveFileConfiguration
        {
            get
            {
                return this.ProjectConfiguration.PreviewCafe.OutputWaveFile;
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// The project check comes first, then the sound check; either failing hides the command as
        /// NotSupported rather than merely disabling it.
        /// </summary>
        protected override CommandStatus QueryStatusInternal(Command command, IQueryCommandParameter parameters)
        {
            // プロジェクトが無い場合は、未使用にする
            SoundProjectService targetProjectService = this.GetTargetProjectService(parameters);
            if (targetProjectService == null)
            {
                return CommandStatus.NotSupported;
            }

            // サウンドが無い場合は未使用
            Sound[] sounds = this.GetTargetSounds(parameters);
            if (sounds.Length == 0)
            {
                return CommandStatus.NotSupported;
            }

            return CommandStatus.Enabled;
        }

        protected override bool ExecuteInternal(Command command, IQueryCommandParameter parameters)
        {
            // サウンドが無い場合は解決処理を無視する
            Sound[] sounds = this.GetTargetSounds(parameters);
            if (sounds.Length == 0)
            {
                return false;
            }

            string dir = string.Empty;

            // URIにRecentが登録されていれば、それを利用する
            if (this.ProjectConfiguration.Uris.ContainsKey("PreviewOutputWaveFile"))
            {
                // A folder remembered from an earlier successful output takes priority over the
                // project's folder.
                dir = this.ProjectConfiguration.Uris["PreviewOutputWaveFile"].Value;
            }
                // 無ければ、プロジェクトから自動設定する
            else
            {
                // Gives the project file's folder with a trailing backslash, or an empty string
                // when no project document is loaded.
                dir = GetInitDestinationFolderPath(this.GetTargetProjectService(parameters));
            }

            // ダイアログ表示
            OutputWaveFileDialog dialog = new OutputWaveFileDialog(sounds, dir);
            dialog.MaxDuration = this.OutputWaveFileConfiguration.MaxDuration;
            dialog.IsOpenDestinationFolder = this.OutputWaveFileConfiguration.OpenDestinationFolder;
            dialog.IsMonaural = this.OutputWaveFileConfiguration.IsMonaural;
            // Only k48KHz ticks the 48 kHz box; any other saved rate shows as unticked.
            dialog.Is48kHz = (this.OutputWaveFileConfiguration.SamplingRate == XmlOutputWaveFileSamplingRate.k48KHz);
            // Cancelling returns before any setting is changed.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            // コンフィグレーションを更新
            this.OutputWaveFileConfiguration.MaxDuration = dialog.MaxDuration;
            this.OutputWaveFileConfiguration.OpenDestinationFolder = dialog.IsOpenDestinationFolder;
            this.OutputWaveFileConfiguration.IsMonaural = dialog.IsMonaural;
            this.OutputWaveFileConfiguration.SamplingRate = dialog.Is48kHz ? XmlOutputWaveFileSamplingRate.k48KHz : XmlOutputWaveFileSamplingRate.k32KHz;

            // 書き出し実行
            try
            {
                if (!Directory.Exists(dialog.DestinationFolderPath))
                {
                    Directory.CreateDirectory(dialog.DestinationFolderPath);
                }

                // 48 kHz is rendered only when the application enables it and the user ticked it;
                // with Enabled48kHz false and the box ticked, the saved setting is k48KHz but the
                // files are rendered at 32 kHz.
                OutputWaveFileRenderType samplingRate = OutputWaveFileRenderType.k32KHz;
                if (AppConfiguration.Enabled48kHz && dialog.Is48kHz)
                {
                    samplingRate = OutputWaveFileRenderType.k48KHz;
                }
                this.OutputWaveFiles(sounds, dialog.DestinationFilePaths, dialog.MaxDuration, dialog.IsMonaural, samplingRate);
            }
            catch (DirectoryNotFoundException e)
            {
                // A missing directory shows the exception's own message; returning false skips
                // opening Explorer and remembering the folder.
                FormsApplicationCafe.Instance.UIService.ShowMessageBox(e.Message);
                return false;
            }
            catch (Exception)
            {
                // Any other failure, including the ApplicationException from OutputWaveFile, shows
                // the generic unknown-error message.
                FormsApplicationCafe.Instance.UIService.ShowMessageBox(MessageResource.Message_UnknownError);
                return false;
            }

            // エクスプローラーを開く
            if (dialog.IsOpenDestinationFolder)
            {
                // The /select switch opens the folder with the first file highlighted, and the
                // quotes keep paths with spaces intact. Index 0 exists because sounds is non-empty
                // and OutputWaveFiles requires one path per sound.
                Process.Start("explorer.exe", @"/e,/select, """ + dialog.DestinationFilePaths[0] + @"""");
            }

            // デフォルトフォルダを変更
            var dirname = Path.GetDirectoryName(dialog.DestinationFilePaths[0]);
            // Updates the existing entry or adds one under the same key, so the next run starts in
            // this folder.
            if (this.ProjectConfiguration.Uris.ContainsKey("PreviewOutputWaveFile"))
            {
                this.ProjectConfiguration.Uris["PreviewOutputWaveFile"].Value = dirname;
            }
            else
            {
                this.ProjectConfiguration.Uris.Add("PreviewOutputWaveFile", new XmlUri() { Name = "PreviewOutputWaveFile", Value = dirname });
            }

            return true;
        }


        private SoundProjectService GetTargetProjectService(IQueryCommandParameter parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }

            // The as cast yields null when the parameter is absent or of another type, which
            // QueryStatusInternal reports as NotSupported.
            return parameters.GetParameter("TargetComponentService") as SoundProjectService;
        }

        private Sound[] GetTargetSounds(IQueryCommandParameter parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }

            // Keeps only Sound components in their original order; for example, three components
            // of which one is a Sound give a one-element array. TargetComponents must be an
            // IEnumerable<Component>, or Where receives null and throws.
            return (parameters.GetParameter("TargetComponents") as IEnumerable<Component>).Where((component) => { return component is Sound; }).Select((component) => { return component as Sound; }).ToArray();
        }

        private string GetInitDestinationFolderPath(SoundProjectService projectService)
        {
            if (projectService == null)
            {
                throw new ArgumentNullException("projectService");
            }

            if (projectService.ProjectDocument == null)
            {
                return string.Empty;
            }

            // Resource.Key is treated as the project file path; for example, C:\Work\Sample.x
            // becomes "C:\Work\".
            return Path.GetDirectoryName(projectService.ProjectDocument.Resource.Key) + @"\";
        }

        private void OutputWaveFiles(Sound[] sounds, string[] filePaths, int maxDuration, bool isMonaural, OutputWaveFileRenderType samplingRate)
        {
            if (sounds == null)
            {
                throw new ArgumentNullException("sounds");
            }
            if (filePaths == null)
            {
                throw new ArgumentNullException("filePaths");
            }
            // Sounds and paths are paired by index, so the arrays must be the same length.
            if (sounds.Length != filePaths.Length)
            {
                throw new ArgumentException("sounds.Length != filePaths.Length");
            }


            // 再生中の音をすべて止める
            FormsApplicationCafe.Instance.ExecuteCommand(PreviewCommands.StopAll);
            // Playback is stopped and wave output is shut down before rendering. The finally block
            // restarts wave output even when a render throws, and the exception then reaches
            // ExecuteInternal's handlers.
            FormsApplicationCafe.Instance.ExecuteCommand(ToolCommands.StopAllSounds);

            // WAVE出力前にWave出力先を停止
            FormsApplicationCafe.Instance.ShutdownWaveOutput();

            try
            {
                // 選択されたサウンド毎にWAVE出力
                int index = 0;
                foreach (Sound sound in sounds)
                {
                    // Each sound is written to the path at the same index; the first failure
                    // aborts the remaining sounds.
                    this.OutputWaveFile(sound, filePaths[index], maxDuration, isMonaural, samplingRate);
                    index++;
                }
            }
            finally
            {
                // WAVE出力後にWave出力先を開始
                FormsApplicationCafe.Instance.StartupWaveOutput();
            }
        }

        private void OutputWaveFile(Sound sound, string filePath, int maxDuration, bool isMonaural, OutputWaveFileRenderType samplingRate)
        {
            if (sound == null)
            {
                throw new ArgumentNullException("sound");
            }
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            // プロジェクトが無い場合はNULLだが、そのようなケースは発生しないため、無視する（再生ボタンが押せないようになっているはず）
            BraraTia.SoundMaker.Preview.PreviewSoundCafe previewSound = PreviewPlayerCafe.CreatePreviewSound(sound, samplingRate);
            // A missing preview sound becomes an exception with the generic message instead of a
            // null dereference.
            if (previewSound == null)
            {
                throw new ApplicationException(MessageResource.Message_UnknownError);
            }

            // Renders the sound into the file, limited by maxDuration and mixed to mono when
            // isMonaural is set.
            previewSound.OutputWaveFile(filePath, maxDuration, isMonaural);
        }

        #endregion
    }
}
