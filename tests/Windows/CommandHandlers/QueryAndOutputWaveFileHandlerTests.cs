/*
 * Drives the Output wave file command in the started program against a project of two wave sounds,
 * A and B, written by WriteProject. All three tests share SetStep, which reads from domain data
 * the folder, the output path and an optional input file to delete. It runs the command with the
 * dialog answered OK and every other modal form closed and counted. It then stores the command's
 * result, the remembered folder, the message count and a private wave-output flag as domain data
 * for the test to check.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Tests.Preview;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Windows.CommandHandlers
{
    /// <summary>
    /// Preview > Output wave file in the started program, on the two wave sounds selected in a
    /// sound set list; the dialog is answered OK, message boxes are closed and counted.
    /// </summary>
    public class QueryAndOutputWaveFileHandlerTests
    {
        [Fact]
        public void TwoSelectedSoundsAreWrittenAsTwoWaveFilesAndTheFolderIsRemembered()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The output folder lies inside the temporary folder, so one Directory.Delete removes
            // the project, the inputs and the outputs.
            AppDomain domain = StartTests.RunProgram(new string[0], SetStep, ("folder", folder), ("output", Path.Combine(folder, "out")));

            Assert.True(File.Exists(Path.Combine(folder, "out", "A.wav")));
            Assert.True(File.Exists(Path.Combine(folder, "out", "B.wav")));
            Assert.Equal(Path.Combine(folder, "out"), domain.GetData("remembered"));
            Assert.Equal(0, domain.GetData("messages"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AFolderThatCannotBeMadeIsReported()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // A folder cannot be created under /proc, so the command is expected to return false
            // after exactly one message.
            AppDomain domain = StartTests.RunProgram(new string[0], SetStep, ("folder", folder), ("output", "/proc/no-such-folder"));

            Assert.Equal(false, domain.GetData("done"));
            Assert.Equal(1, domain.GetData("messages"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ASoundThatCannotBeRenderedIsReportedAndTheWaveOutputStartsAgain()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // B's input file is deleted after the project opens, so B cannot be rendered while A
            // still can.
            AppDomain domain = StartTests.RunProgram(new string[0], SetStep, ("folder", folder), ("output", Path.Combine(folder, "out")), ("missing", "B_in.wav"));

            Assert.Equal(false, domain.GetData("done"));
            Assert.Equal(1, domain.GetData("messages"));
            // The private wave-output flag must be true again after the failed render.
            Assert.Equal(true, domain.GetData("waveOutput"));
            Directory.Delete(folder, true);
        }

        private static void SetStep()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            string folder = (string)domain.GetData("folder");
            string output = (string)domain.GetData("output");
            int messages = 0;
            domain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                // WriteProject saves the files through the program's DocumentService, and the
                // project is then opened from them.
                app.ProjectService.Open(WriteProject(app.DocumentService, folder));
                if (domain.GetData("missing") != null)
                {
                    // Deleting after Open leaves the sound in the project while its input file is
                    // gone.
                    File.Delete(Path.Combine(folder, (string)domain.GetData("missing")));
                }
                app.ProjectConfiguration.PreviewCafe.OutputWaveFile.OpenDestinationFolder = false;
                // This project URI is expected to be the folder the command writes to and, after
                // success, keeps; the first test reads it back as "remembered".
                app.ProjectConfiguration.Uris["PreviewOutputWaveFile"] = new XmlUri() { Name = "PreviewOutputWaveFile", Value = output };
                SoundSetPanel panel = (SoundSetPanel)window.ActivePage.Panel;
                // Tab 1 of the sound set panel is expected to list the two wave sounds. All its
                // items are selected and the list is focused so the command acts on both.
                panel.Controls.OfType<TabControl>().Single().SelectedIndex = 1;
                foreach (ListViewItem item in panel.ActiveListCtrl.Items)
                {
                    item.Selected = true;
                }
                panel.ActiveListCtrl.Focus();

                // The static hook is wrapped, keeping its original work, so the dialog answers OK
                // as soon as it is shown; the change lives only in this program's domain.
                OutputWaveFileDialog.OutputWaveFileDialogInitialize initialize = OutputWaveFileDialog.InitializeInternal;
                OutputWaveFileDialog.InitializeInternal = dialog =>
                {
                    initialize(dialog);
                    dialog.Shown += delegate { dialog.DialogResult = DialogResult.OK; };
                };
                Timer closer = new Timer() { Interval = 100 };
                // Windows Forms timers keep ticking inside the modal loops of dialogs and message
                // boxes, so each tick closes and counts every modal form except the output dialog.
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is OutputWaveFileDialog)).ToArray())
                    {
                        messages++;
                        form.Close();
                    }
                };
                closer.Start();
                // Blocks until the command and its modal forms finish; the result is false in the
                // two failing tests.
                domain.SetData("done", app.ExecuteCommand(PreviewCommands.OutputWaveFile));
                closer.Stop();
                domain.SetData("remembered", app.ProjectConfiguration.Uris["PreviewOutputWaveFile"].Value);
                domain.SetData("messages", messages);
                // Read through Field because the flag is a private field of the application.
                domain.SetData("waveOutput", StartTests.Field<bool>(app, "_isWaveOutStartuped"));
                app.ProjectService.Close();
                return true;
            }));
        }

        private static string WriteProject(DocumentService documents, string folder)
        {
            Directory.CreateDirectory(folder);
            WaveSoundSet waveSounds = new WaveSoundSet() { Name = "WSDSET" };
            foreach (string name in new[] { "A", "B" })
            {
                waveSounds.Children.Add(new WaveSoundCafe() { Name = name, FilePath = PreviewSoundTests.WriteWave(folder, name + "_in.wav", 32000, 1, 3200) });
            }
            SoundSetDocument soundSet = new SoundSetDocument(SoundSetDocumentFactoryCafe.DocumentTypeName);
            soundSet.Resource = new FileResource(Path.Combine(folder, "set.fsst"));
            soundSet.SoundSet.Children.Add(new WaveSoundSetPack());
            soundSet.SoundSet.Children[0].Children.Add(waveSounds);
            documents.SaveDocument(soundSet);
            SoundProjectDocument project = new SoundProjectDocument(SoundProjectDocumentFactoryCafe.DocumentTypeName);
            project.Resource = new FileResource(Path.Combine(folder, "project.fspj"));
            project.SoundSetFilePaths.Add(soundSet.Resource.Key);
            documents.SaveDocument(project);
            return project.Resource.Key;
        }
    }
}
