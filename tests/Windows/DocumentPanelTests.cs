/*
 * Exercises the sound set panel, bank panel, find results and project dialogs of the started
 * program against one shared project layout. RunWithProject runs the program with a fresh
 * temporary folder. SetStep turns a three-argument step into the program's step: it writes and
 * opens the project from WriteProject, runs the step once with the app, window and folder, closes
 * the project, and returns true so the window closes. Each step reports through domain data, which
 * the test reads from the returned domain after the program has ended.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Tests.Preview;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Windows
{
    /// <summary>
    /// The sound set and bank panels, and the dialogs of the project, in the started program.
    /// </summary>
    public class DocumentPanelTests
    {
        [Fact]
        public void ABankSelectedInASoundSetIsRegisteredOnThePreviewBank()
        {
            AppDomain domain = RunWithProject(SetRegisterStep);

            Assert.Equal("BANK", domain.GetData("slot0"));
        }

        [Fact]
        public void TheBankKeyboardPlaysTheSelectedInstrument()
        {
            AppDomain domain = RunWithProject(SetKeyboardStep);

            Assert.True((int)domain.GetData("voices") > 0);
        }

        [Fact]
        public void AnAACFileWithoutADTSHeaderIsRefusedAsAFilePath()
        {
            AppDomain domain = RunWithProject(SetAACStep);

            Assert.Equal(false, domain.GetData("valid"));
            Assert.Equal(string.Empty, domain.GetData("filePath"));
        }

        [Fact]
        public void TheProjectSettingsDialogHidesTheSndEditChannelTab()
        {
            AppDomain domain = RunWithProject(SetSettingsStep);

            Assert.Equal(new[] { "soundArchivePlayerPage" }, domain.GetData("tabs"));
        }

        [Fact]
        public void AFoundSoundPlaysOnTheSelectedPreviewPlayer()
        {
            AppDomain domain = RunWithProject(SetFindStep);

            Assert.Equal("JINGLE", domain.GetData("played"));
        }

        [Fact]
        public void ACopiedStreamSoundIsPastedAsTheCafeTypes()
        {
            AppDomain domain = RunWithProject(SetPasteStep);

            Assert.Equal(new[] { "StreamSoundCafe", "StreamSoundCafe", "StreamSoundTrackCafe" }, domain.GetData("types"));
        }

        [Fact]
        public void ADroppedAACFileWithoutADTSHeaderIsRefusedAndReported()
        {
            AppDomain domain = RunWithProject(SetDropStep);

            Assert.Equal(1, domain.GetData("streams"));
            Assert.Equal(1, domain.GetData("messages"));
        }

        [Fact]
        public void ConvertSmfFileWritesTheTextSequenceOfASelectedSequenceSound()
        {
            AppDomain domain = RunWithProject(SetSmfStep);

            Assert.Equal("SONG:\n    cn4 100, 48\n    fin\n", domain.GetData("text"));
        }

        private static AppDomain RunWithProject(CrossAppDomainDelegate setStep)
        {
            // The folder is deleted after the program closes, removing the project and any files
            // the step wrote.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            AppDomain domain = StartTests.RunProgram(new string[0], setStep, ("folder", folder));
            Directory.Delete(folder, true);
            return domain;
        }

        private static void SetStep(Func<FormsApplicationCafe, MainWindowCafe, string, object> step)
        {
            AppDomain domain = AppDomain.CurrentDomain;
            string folder = (string)domain.GetData("folder");
            // The step's returned object is never read: steps return null and report through
            // SetData instead.
            domain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                // Every step starts from a project freshly written into its own folder.
                app.ProjectService.Open(WriteProject(app.DocumentService, folder));
                step(app, window, folder);
                app.ProjectService.Close();
                return true;
            }));
        }

        private static void SetRegisterStep()
        {
            SetStep((app, window, folder) =>
            {
                SoundSetPanel panel = (SoundSetPanel)window.ActivePage.Panel;
                // The first item on tab 3 is expected to be BANK, which the command registers in
                // slot 0 of the PreviewBank tool page.
                panel.Controls.OfType<TabControl>().Single().SelectedIndex = 3;
                panel.ActiveListCtrl.Items[0].Selected = true;
                panel.ActiveListCtrl.Focus();
                Assert.True(app.ExecuteCommand(PreviewCommands.RegisterOnPreviewBankFromPanel));
                Component bank = ((PreviewBankPanel)window.ToolPages["PreviewBank"]).GetItem(0).Item;
                AppDomain.CurrentDomain.SetData("slot0", bank == null ? null : bank.Name);
                return null;
            });
        }

        private static void SetKeyboardStep()
        {
            SetStep((app, window, folder) =>
            {
                // Opens bank.fbnk, whose single instrument PIANO is the first list item, selected
                // next.
                window.OpenBankPanel(Path.Combine(folder, "bank.fbnk"));
                BankPanel panel = (BankPanel)window.ActivePage.Panel;
                panel.CurrentListCtrl.Items[0].Selected = true;
                // The keyboard control is found by type name. Its protected OnMouseDown and
                // OnMouseUp are invoked through reflection to press and release the middle of its
                // width, 5 pixels from the top.
                Control keyboard = panel.Controls.Cast<Control>().Single(control => control.GetType().Name == "KeyboardControl");
                MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
                mouseDown.Invoke(keyboard, new object[] { new MouseEventArgs(MouseButtons.Left, 1, keyboard.Width / 2, 5, 0) });
                // The pause comes before the active voice count is read, and the test requires
                // that count to be above 0.
                System.Threading.Thread.Sleep(100);
                AppDomain.CurrentDomain.SetData("voices", BraraTia.SoundRuntime.SoundSystemCafe.GetActiveVoiceCount());
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(keyboard, new object[] { new MouseEventArgs(MouseButtons.Left, 1, keyboard.Width / 2, 5, 0) });
                return null;
            });
        }

        private static void SetAACStep()
        {
            SetStep((app, window, folder) =>
            {
                string aac = Path.Combine(folder, "noheader.aac");
                // The file holds 64 zero bytes under an .aac name. Setting FilePath to it through
                // CommonListAdapter must report the value invalid and leave FilePath empty.
                File.WriteAllBytes(aac, new byte[64]);
                WaveSoundCafe sound = new WaveSoundCafe() { Name = "AAC" };
                AppDomain.CurrentDomain.SetData("valid", new CommonListAdapter().SetValue(sound, "FilePath", aac).IsValid);
                AppDomain.CurrentDomain.SetData("filePath", sound.FilePath);
                return null;
            });
        }

        private static void SetFindStep()
        {
            SetStep((app, window, folder) =>
            {
                Assert.True(app.ExecuteCommand(EditCommands.Find));
                FindResultPanel2 panel = (FindResultPanel2)window.ActivePage.Panel;
                // "JING" matches only part of JINGLE, and the first result is expected to be that
                // wave sound.
                panel.Find("JING");
                CommonListCtrl list = panel.Controls.OfType<CommonListCtrl>().Single();
                list.Items[0].Selected = true;
                // Enter on the selected result is simulated through the protected OnKeyDown; the
                // sound then held by the selected preview player must be JINGLE.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new KeyEventArgs(Keys.Enter) });
                Sound played = PreviewPlayerOperator.SelectedPreviewPlayer.Item;
                AppDomain.CurrentDomain.SetData("played", played == null ? null : played.Name);
                return null;
            });
        }

        private static void SetPasteStep()
        {
            SetStep((app, window, folder) =>
            {
                SoundSetPanel panel = (SoundSetPanel)window.ActivePage.Panel;
                panel.ActiveListCtrl.Items[0].Selected = true;
                panel.ActiveListCtrl.Focus();
                // ProcessCmdKey is protected, so Ctrl+C then Ctrl+V are sent through reflection
                // with an empty Message. The first item on the panel's default tab is expected to
                // be the stream sound BGM.
                MethodInfo processCmdKey = typeof(SoundSetPanel).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (Keys key in new[] { Keys.Control | Keys.C, Keys.Control | Keys.V })
                {
                    processCmdKey.Invoke(panel, new object[] { new Message(), key });
                }
                Component pack = app.ProjectService.Project.GetDescendantsAndSelf().OfType<StreamSoundPack>().Single();
                // Lists the type names of the pack's children, then those of the children of every
                // child but the first. With BGM and its pasted copy this gives StreamSoundCafe,
                // StreamSoundCafe and the copy's StreamSoundTrackCafe.
                AppDomain.CurrentDomain.SetData("types", pack.Children.Select(c => c.GetType().Name).Concat(pack.Children.Skip(1).SelectMany(c => c.Children).Select(c => c.GetType().Name)).ToArray());
                return null;
            });
        }

        private static void SetDropStep()
        {
            SetStep((app, window, folder) =>
            {
                string aac = Path.Combine(folder, "dropped.aac");
                // Another file of 64 zero bytes under an .aac name, dropped on the active list as
                // the only file.
                File.WriteAllBytes(aac, new byte[64]);
                SoundSetPanel panel = (SoundSetPanel)window.ActivePage.Panel;
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { aac });
                int messages = 0;
                Timer closer = new Timer() { Interval = 100 };
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        messages++;
                        form.Close();
                    }
                };
                closer.Start();
                // OnListDragDrop is invoked directly with a DragEventArgs holding the file-drop
                // data, while the timer closes and counts the message box it raises.
                typeof(SoundSetPanel).GetMethod("OnListDragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { panel.ActiveListCtrl, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                closer.Stop();
                // Only the project's own BGM stream sound may remain, so the count of 1 shows that
                // the dropped file was not added.
                AppDomain.CurrentDomain.SetData("streams", app.ProjectService.Project.GetDescendantsAndSelf().OfType<StreamSound>().Count());
                AppDomain.CurrentDomain.SetData("messages", messages);
                return null;
            });
        }

        private static void SetSmfStep()
        {
            SetStep((app, window, folder) =>
            {
                // One track at 96 ticks a quarter note: middle C, velocity 100, held a quarter note.
                File.WriteAllBytes(Path.Combine(folder, "SONG.mid"), new byte[]
                {
                    0x4D, 0x54, 0x68, 0x64, 0, 0, 0, 6, 0, 0, 0, 1, 0, 96,
                    0x4D, 0x54, 0x72, 0x6B, 0, 0, 0, 12, 0, 0x90, 60, 100, 96, 0x80, 60, 0, 0, 0xFF, 0x2F, 0,
                });
                SoundSetPanel panel = (SoundSetPanel)window.ActivePage.Panel;
                panel.Controls.OfType<TabControl>().Single().SelectedIndex = 2;
                panel.ActiveListCtrl.Items[0].Selected = true;
                panel.ActiveListCtrl.Focus();
                // On each tick, clicks the accept button of every open modal form, so the
                // conversion's dialogs go through with their current values.
                Timer answer = new Timer() { Interval = 100 };
                answer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        ((Button)form.AcceptButton).PerformClick();
                    }
                };
                answer.Start();
                Assert.True(app.ExecuteCommand(ToolCommands.ConvertSmfFile));
                answer.Stop();
                // The conversion is expected to write SONG.txt beside SONG.mid, holding the label
                // line, one note line and fin.
                AppDomain.CurrentDomain.SetData("text", File.ReadAllText(Path.Combine(folder, "SONG.txt")));
                return null;
            });
        }

        private static void SetSettingsStep()
        {
            SetStep((app, window, folder) =>
            {
                // The dialog is built but never shown; its tab names are read from its TabControl,
                // and the using block disposes it.
                using (ProjectSettingsDialog dialog = new ProjectSettingsDialog(app.ProjectService.Project))
                {
                    AppDomain.CurrentDomain.SetData("tabs", dialog.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(page => page.Name).ToArray());
                }
                return null;
            });
        }

        /// <summary>
        /// Writes three documents through DocumentService: a bank, a sound set that refers to it,
        /// and a project that lists the sound set. It returns the project's path.
        /// </summary>
        private static string WriteProject(DocumentService documents, string folder)
        {
            Directory.CreateDirectory(folder);
            BankDocument bank = new BankDocument(BankDocumentFactoryCafe.DocumentTypeName);
            bank.Resource = new FileResource(Path.Combine(folder, "bank.fbnk"));
            bank.Bank.Children.Add(new Instrument() { Name = "PIANO" });
            bank.Bank.Children[0].Children.Add(new KeyRegion());
            // The one velocity region plays note.wav, written into the folder by
            // PreviewSoundTests.WriteWave.
            bank.Bank.Children[0].Children[0].Children.Add(new VelocityRegion() { FilePath = PreviewSoundTests.WriteWave(folder, "note.wav", 32000, 1, 64000) });
            documents.SaveDocument(bank);

            SoundSetDocument soundSet = new SoundSetDocument(SoundSetDocumentFactoryCafe.DocumentTypeName);
            soundSet.Resource = new FileResource(Path.Combine(folder, "set.fsst"));
            // The packs are added in this order: banks, stream sounds, wave sound sets, sequence
            // sounds, which is why Children[3] below is the sequence pack.
            soundSet.SoundSet.Children.Add(new SoundSetBankPack());
            soundSet.SoundSet.Children[0].Children.Add(new SoundSetBankCafe() { Name = "BANK", FilePath = bank.Resource.Key });
            StreamSoundCafe stream = new StreamSoundCafe() { Name = "BGM" };
            stream.Children.Add(new StreamSoundTrackCafe() { FilePath = Path.Combine(folder, "bgm.wav") });
            StreamSoundPack streams = new StreamSoundPack();
            streams.Children.Add(stream);
            soundSet.SoundSet.Children.Add(streams);
            WaveSoundSet waveSounds = new WaveSoundSet() { Name = "WSDSET" };
            waveSounds.Children.Add(new WaveSoundCafe() { Name = "JINGLE", FilePath = PreviewSoundTests.WriteWave(folder, "jingle.wav", 32000, 1, 3200) });
            WaveSoundSetPack waves = new WaveSoundSetPack();
            waves.Children.Add(waveSounds);
            soundSet.SoundSet.Children.Add(waves);
            soundSet.SoundSet.Children.Add(new SequenceSoundPack());
            // SONG.mid is written only by the SMF step; the other steps keep this path without the
            // file.
            soundSet.SoundSet.Children[3].Children.Add(new SequenceSoundCafe() { Name = "SONG", FilePath = Path.Combine(folder, "SONG.mid") });
            documents.SaveDocument(soundSet);

            SoundProjectDocument project = new SoundProjectDocument(SoundProjectDocumentFactoryCafe.DocumentTypeName);
            project.Resource = new FileResource(Path.Combine(folder, "project.fspj"));
            project.SoundSetFilePaths.Add(soundSet.Resource.Key);
            documents.SaveDocument(project);
            return project.Resource.Key;
        }
    }
}
