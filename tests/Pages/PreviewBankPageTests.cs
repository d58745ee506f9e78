using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Pages
{
    public class PreviewBankPageTests
    {
        private static string WriteProject(DocumentService documents, string folder)
        {
            BankDocument bank = new BankDocument(BankDocumentFactoryCafe.DocumentTypeName);
            bank.Resource = new FileResource(Path.Combine(folder, "bank.fbnk"));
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
        public void ABankDroppedOnASlotAttachesItAndDeleteClearsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            FormsApplicationCafe application = PageTestApplication.Start();
            application.ProjectService.Open(WriteProject(application.DocumentService, folder));
            using (Form form = new Form())
            using (PreviewBankPanel panel = new PreviewBankPanel())
            {
                form.Controls.Add(panel);
                form.Show();
                PreviewBankControl slot = panel.GetItem(1);
                DataObject data = ComponentDataObject.Create(application.ProjectService.ComponentDictionary["BANK"]);
                DragEventArgs drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link);
                typeof(PreviewBankControl).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(DragEventArgs) }, null).Invoke(slot, new object[] { slot, drop });
                Assert.Equal("BANK", slot.Item.Name);

                panel.SelectItem(1);
                Assert.True(((ICommandTarget)panel).Execute(EditCommands.Delete));
                Assert.Null(slot.Item);
            }
            application.ProjectService.Close();
            Directory.Delete(folder, true);
        }
    }
}
