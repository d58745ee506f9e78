/*
 * Runs the started program and checks the sequence-variable page. Applying an edited variable
 * writes it as a global variable, and reversing the checks with auto-write on writes the newly
 * checked one. Reactivating the page must not stack its value handler, and a local variable
 * checked before connecting must reach a viewer Player. Each step finishes in one call except the
 * connect test, which waits for synchronization and a few more calls.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Commands;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
using SoundPlayerStandIn;
using Xunit;
using static BraraTia.SoundMaker.Tests.Start.StartTests;

namespace BraraTia.SoundMaker.Tests.Pages
{
    /// <summary>
    /// The sequence-variable page of the started program (see <see cref="StartTests.RunProgram"/>).
    /// </summary>
    public class SequenceVariablePageTests
    {
        [Fact]
        public void EditingAVariableAndApplyWritesIt()
        {
            StartTests.RunProgram(new string[0], SetApplyStep);
        }

        private static void SetApplyStep()
        {
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                Assert.True(app.ExecuteCommand(ViewCommands.ShowSequenceVariableWindow));
                SequenceVariablePanel panel = (SequenceVariablePanel)window.ToolPages["SequenceVariable"];
                TreeView tree = Field<TreeView>(panel, "_variablesTree");
                // Node 0 is used for the global variables read back below; the connect test uses
                // node 1 for local variables.
                tree.SelectedNode = tree.Nodes[0];

                SeqVariableEdit edit = Field<SeqVariableEdit>(panel, "_variablesEdit");
                // Row 3 of the variable set holds variable 3; 42 is entered and Apply writes it.
                Control row = Field<SeqVariableSetControl>(edit, "_varSet").Controls[3];
                Field<NumericEdit>(row, "_varEdit").Value = 42;
                Field<Button>(edit, "_applyButton").PerformClick();

                Assert.Equal(42, PreviewSequenceSoundCafe.GetGlobalVariable(3));
                return true;
            }));
        }

        [Fact]
        public void ReversingTheChecksWithAutoWriteOnWritesTheNewlyCheckedVariable()
        {
            StartTests.RunProgram(new string[0], SetReverseStep);
        }

        private static void SetReverseStep()
        {
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                Assert.True(app.ExecuteCommand(ViewCommands.ShowSequenceVariableWindow));
                SequenceVariablePanel panel = (SequenceVariablePanel)window.ToolPages["SequenceVariable"];
                TreeView tree = Field<TreeView>(panel, "_variablesTree");
                tree.SelectedNode = tree.Nodes[0];
                PreviewPlayerSettingsCafe settings = PreviewManagerCafe.Instance.PreviewPlayerManager.Settings;
                // Auto-write is off while the value and checks are changed, so nothing is written
                // until it is turned back on.
                settings.AutoWriteVariables = false;

                SeqVariableEdit edit = Field<SeqVariableEdit>(panel, "_variablesEdit");
                Control row = Field<SeqVariableSetControl>(edit, "_varSet").Controls[5];
                Field<NumericEdit>(row, "_varEdit").Value = 7;
                // Clearing leaves every row unchecked, so reversing checks all of them, including
                // row 5 with its 7.
                Field<Button>(edit, "_clearCheckButton").PerformClick();
                settings.AutoWriteVariables = true;
                // Reversing with auto-write on must write the newly checked variables, so global 5
                // must read 7.
                Field<Button>(edit, "_reverseCheckButton").PerformClick();

                Assert.Equal(7, PreviewSequenceSoundCafe.GetGlobalVariable(5));
                return true;
            }));
        }

        [Fact]
        public void ActivatingThePageAgainAttachesItsCurrentValueHandlerOnce()
        {
            StartTests.RunProgram(new string[0], SetActivateStep);
        }

        private static void SetActivateStep()
        {
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                Assert.True(app.ExecuteCommand(ViewCommands.ShowSequenceVariableWindow));
                SequenceVariablePanel panel = (SequenceVariablePanel)window.ToolPages["SequenceVariable"];
                // Three activate and deactivate cycles, then a final activation; a handler added
                // on each activation and never removed would show up here as several entries.
                for (int i = 0; i < 3; i++)
                {
                    panel.SetActive(true, true);
                    panel.SetActive(false, false);
                }
                panel.SetActive(true, true);

                SeqVariableContainerCafe current = PreviewManagerCafe.Instance.PreviewPlayerManager.SelectedPreviewPlayer.LocalVariables.Current;
                // The ValueChanged delegate of the selected player's current local variables is
                // read by reflection; exactly one of its handlers may target the panel.
                Delegate handlers = (Delegate)typeof(SeqVariableContainerCafe).GetField("ValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(current);
                Assert.Single(handlers.GetInvocationList(), handler => handler.Target == panel);
                return true;
            }));
        }

        [Fact]
        public void LocalVariablesCheckedBeforeConnectingReachThePlayerOnConnect()
        {
            // A viewer Player with six ports, stopped after the program ends so its received
            // variable sets can be inspected.
            Player viewer = new Player(new int[6], true);
            StartTests.RunProgram(new string[0], SetConnectStep, ("ports", viewer.Ports));
            viewer.Stop();
            // Picks the one received set whose first four bytes give the Local type and next two
            // bytes id 0; variable 2 is the 16-bit value at byte 8 plus two bytes per variable,
            // byte 12, and must be 77.
            byte[] local = viewer.Variables.Values.Single(set => BitConverter.ToUInt32(set, 0) == (uint)SeqVariableType.Local && BitConverter.ToUInt16(set, 4) == 0);
            Assert.Equal(77, BitConverter.ToInt16(local, 8 + 2 * 2));
        }

        private static void SetConnectStep()
        {
            int[] ports = (int[])AppDomain.CurrentDomain.GetData("ports");
            // -1 before the edit and connect, then a count of calls after connecting.
            int ticksAfterConnect = -1;
            AppDomain.CurrentDomain.SetData("step", (Func<FormsApplicationCafe, MainWindowCafe, bool>)((app, window) =>
            {
                if (ticksAfterConnect < 0)
                {
                    Assert.True(app.ExecuteCommand(ViewCommands.ShowSequenceVariableWindow));
                    SequenceVariablePanel panel = (SequenceVariablePanel)window.ToolPages["SequenceVariable"];
                    TreeView tree = Field<TreeView>(panel, "_variablesTree");
                    // Node 1 selects the local variables, so row 2 is local variable 2.
                    tree.SelectedNode = tree.Nodes[1];
                    SeqVariableEdit edit = Field<SeqVariableEdit>(panel, "_variablesEdit");
                    SeqVariableControl row = (SeqVariableControl)Field<SeqVariableSetControl>(edit, "_varSet").Controls[2];
                    Field<NumericEdit>(row, "_varEdit").Value = 77;
                    // The row is checked while still unconnected; the check alone must carry the
                    // value to the player once connected.
                    row.Checked = true;

                    // Ports and connect target are set before the connect command, as in the
                    // player page test.
                    StartTests.SetOptionPorts(app, ports);
                    Field<ToolStripComboBox>(window, "cmb_ConnectTarget").SelectedIndex = 1;
                    Assert.True(app.ExecuteCommand(PreviewCafeCommands.ConnectToPCViewer));
                    ticksAfterConnect = 0;
                }
                // Finishes only when the viewer is synchronized and more than five further calls
                // have passed, giving the variables time to arrive.
                return PreviewManagerCafe.Instance.PreviewPlayerManager.IsSynchronizedViewer && ++ticksAfterConnect > 5;
            }));
        }
    }
}
