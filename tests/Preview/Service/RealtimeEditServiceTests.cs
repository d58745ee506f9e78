/*
 * Runs the whole program through StartTests.RunProgram and checks that a stream sound marked for
 * realtime edit ends up converted to output/STRM.bfstm once connected to a loopback player.
 * SetStep stores a step function in AppDomain data, and the running program calls it repeatedly
 * until it returns true. SetStep reads folder and ports from AppDomain data. The step has three
 * stages keyed on its own state. The first call opens a written project and switches the first
 * row's SndEdit cell to True through its drop-down editor. Later calls connect once nothing is
 * connected or connecting. The final stage waits for SndEditState to read Succeeded, then
 * disconnects and closes the project.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Commands;
using BraraTia.SoundMaker.Framework.Windows.Forms;
using BraraTia.SoundMaker.Preview.MCS;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using SoundPlayerStandIn;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Preview.Service
{
    /// <summary>
    /// Realtime edit in the started program (see <see cref="StartTests.RunProgram"/>).
    /// </summary>
    public class RealtimeEditServiceTests
    {
        [Fact]
        public void ASoundMarkedInItsListIsConvertedAndSentOnConnectAndShowsSucceeded()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Player player = new Player(new int[6], true);
            // SetStep reads "folder" and "ports" back with GetData, so they are passed under those
            // names.
            StartTests.RunProgram(new string[0], SetStep, ("folder", folder), ("ports", player.Ports));
            // Stopped only once RunProgram has returned, after the step has disconnected.
            player.Stop();

            Assert.True(File.Exists(Path.Combine(folder, "output", "STRM.bfstm")));
            Directory.Delete(folder, true);
        }

        private static void SetStep()
        {
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            int[] ports = (int[])AppDomain.CurrentDomain.GetData("ports");
            // Captured by the step so later calls know the project is already open and the edit
            // made.
            CommonListCtrl list = null;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                if (list == null)
                {
                    app.ProjectService.Open(WriteProject(app.DocumentService, folder));
                    list = ((SoundSetPanel)window.ActivePage.Panel).ActiveListCtrl;
                    list.BeginEdit(list.Items[0], Column(list, "SndEdit"));
                    // The in-place editor must be the only DropDownListInplaceEditor on the list;
                    // its text starts as False.
                    DropDownListInplaceEditor editor = list.Controls.OfType<DropDownListInplaceEditor>().Single();
                    Assert.Equal("False", editor.Text);
                    editor.SelectedIndex = 1;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // OnSelectionChangeCommitted is invoked by reflection to commit the pick as a
                    // user's choice would.
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { EventArgs.Empty });
                    return false;
                }
                // Reached on a later call once the edit is committed; the cell must read True
                // before connecting.
                if (!MCSSound.Instance.IsConnected && !MCSSound.Instance.IsConnecting)
                {
                    Assert.Equal("True", list.Items[0].SubItems[Column(list, "SndEdit")].Text);
                    StartTests.SetOptionPorts(app, ports);
                    // Picks the second entry of cmb_ConnectTarget before ConnectToPCViewer runs,
                    // after the option ports are set to the player's.
                    StartTests.Field<ToolStripComboBox>(window, "cmb_ConnectTarget").SelectedIndex = 1;
                    Assert.True(app.ExecuteCommand(PreviewCafeCommands.ConnectToPCViewer));
                    return false;
                }
                // Keeps returning false while conversion and sending are under way.
                if (list.Items[0].SubItems[Column(list, "SndEditState")].Text != "Succeeded")
                {
                    return false;
                }
                Assert.True(MCSSound.Instance.IsConnectedSre);
                Assert.True(app.ExecuteCommand(PreviewCafeCommands.DisconnectFromPCViewer));
                app.ProjectService.Close();
                return true;
            }));
        }

        private static int Column(CommonListCtrl list, string name)
        {
            // Gives -1 when no column's HeaderColumnData has the name.
            return list.Columns.Cast<ColumnHeader>().ToList().FindIndex(column => ((HeaderColumnData)column.Tag).Name == name);
        }

        /// <summary>
        /// Writes a set holding one stream sound named STRM with no tracks, and a project listing
        /// that set, and returns the project's key for ProjectService.Open.
        /// </summary>
        private static string WriteProject(DocumentService documents, string folder)
        {
            Directory.CreateDirectory(folder);
            SoundSetDocument soundSet = new SoundSetDocument(SoundSetDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(folder, "set.fsst")) };
            StreamSoundPack streams = new StreamSoundPack();
            streams.Children.Add(new StreamSoundCafe() { Name = "STRM" });
            soundSet.SoundSet.Children.Add(streams);
            documents.SaveDocument(soundSet);
            SoundProjectDocument project = new SoundProjectDocument(SoundProjectDocumentFactoryCafe.DocumentTypeName) { Resource = new FileResource(Path.Combine(folder, "p.fspj")) };
            project.SoundSetFilePaths.Add(soundSet.Resource.Key);
            documents.SaveDocument(project);
            return project.Resource.Key;
        }
    }
}
