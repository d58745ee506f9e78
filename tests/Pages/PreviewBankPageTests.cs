/*
 * Runs the started program and checks the preview-bank page. A project with one sound set and one
 * bank is written and opened, and the bank is dropped on a slot. The slot must follow a rename in
 * the project tree and a reload of the bank file, and it must clear on delete. A second test
 * checks that pressing on a slot's name label selects that slot. Drag-drop and mouse handlers are
 * non-public, so they are invoked by reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Pages
{
    /// <summary>
    /// The preview-bank page of the started program (see <see cref="StartTests.RunProgram"/>).
    /// </summary>
    public class PreviewBankPageTests
    {
        /// <summary>
        /// Saves three linked Cafe documents into the folder: an empty bank, a sound set whose one
        /// bank pack holds a bank named BANK pointing at it, and a project listing the sound set;
        /// returns the project path.
        /// </summary>
        private static string WriteProject(DocumentService documents, string folder)
        {
            BankDocument bank = new BankDocument(BankDocumentFactoryCafe.DocumentTypeName);
            bank.Resource = new FileResource(Path.Combine(folder, "bank.fbnk"));
            // The bank is saved first so the set can store its resource key as the file path.
            documents.SaveDocument(bank);

            SoundSetDocument soundSet = new SoundSetDocument(SoundSetDocumentFactoryCafe.DocumentTypeName);
            soundSet.Resource = new FileResource(Path.Combine(folder, "set.fsst"));
            SoundSetBankPack banks = new SoundSetBankPack();
            banks.Children.Add(new SoundSetBank() { Name = "BANK", FilePath = bank.Resource.Key });
            soundSet.SoundSet.Children.Add(banks);
            documents.SaveDocument(soundSet);

            SoundProjectDocument project = new SoundProjectDocument(SoundProjectDocumentFactoryCafe.DocumentTypeName);
            project.Resource = new FileResource(Path.Combine(folder, "project.fspj"));
            project.SoundSetFilePaths.Add(soundSet.Resource.Key);
            documents.SaveDocument(project);
            return project.Resource.Key;
        }

        [Fact]
        public void ABankDroppedOnASlotAttachesItFollowsARenameAndAReloadAndDeleteClearsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            StartTests.RunProgram(new string[0], SetDropStep, ("folder", folder));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AMousePressOnASlotsNameSelectsTheSlot()
        {
            StartTests.RunProgram(new string[0], SetPressStep);
        }

        private static void SetPressStep()
        {
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                PreviewBankPanel panel = (PreviewBankPanel)window.ToolPages["PreviewBank"];
                window.ActivateToolPage(panel);
                PreviewBankControl slot = panel.GetItem(2);
                // The press goes to the name label, not the slot itself, so selection must pass
                // from the label to its slot.
                Label name = (Label)typeof(PreviewBankControl).GetField("nameLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(slot);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(name, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.Same(slot, panel.SelectedItem);
                return true;
            }));
        }

        private static void SetDropStep()
        {
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                app.ProjectService.Open(WriteProject(app.DocumentService, folder));
                PreviewBankPanel panel = (PreviewBankPanel)window.ToolPages["PreviewBank"];
                PreviewBankControl slot = panel.GetItem(1);
                // The data object wraps the project component named BANK, as a drag from the
                // project tree would.
                DataObject data = ComponentDataObject.Create(app.ProjectService.ComponentDictionary["BANK"]);
                // Link is both the allowed and the chosen effect; the drop handler is then invoked
                // with the slot as sender.
                DragEventArgs drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link);
                typeof(PreviewBankControl).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(DragEventArgs) }, null).Invoke(slot, new object[] { slot, drop });
                Assert.Equal("BANK", slot.Item.Name);

                // Renaming through the slot's item must show in the project tree, whose first node
                // four levels down is the single bank.
                slot.Item.Name = "RENAMED";
                TreeView tree = (TreeView)typeof(ProjectPanel).GetField("treeView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window.ProjectPanel);
                Assert.Equal("RENAMED", tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Text);

                // Overwrites the bank file with one instrument, then reloads it through a bank
                // service reference; the slot's preview bank must then find instrument 0, so the
                // slot follows the reload.
                BankDocument bank = new BankDocument(BankDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(slot.Item.FilePath) };
                bank.Bank.Children.Add(new Instrument());
                app.DocumentService.SaveDocument(bank);
                BankServiceReference reference = app.BankServices.OpenItem(slot.Item.FilePath);
                reference.Target.Reload();
                reference.Close();
                Assert.NotNull(slot.PreviewBank.GetInstrument(0));

                panel.SelectItem(1);
                // Delete runs through the panel's command target on the selected slot 1 and must
                // empty it.
                Assert.True(((ICommandTarget)panel).Execute(EditCommands.Delete));
                Assert.Null(slot.Item);
                app.ProjectService.Close();
                return true;
            }));
        }
    }
}
