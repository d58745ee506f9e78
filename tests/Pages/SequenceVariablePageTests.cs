using System;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Tests.Start;
using BraraTia.SoundMaker.Windows.Forms;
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
                tree.SelectedNode = tree.Nodes[0];

                SeqVariableEdit edit = Field<SeqVariableEdit>(panel, "_variablesEdit");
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
                settings.AutoWriteVariables = false;

                SeqVariableEdit edit = Field<SeqVariableEdit>(panel, "_variablesEdit");
                Control row = Field<SeqVariableSetControl>(edit, "_varSet").Controls[5];
                Field<NumericEdit>(row, "_varEdit").Value = 7;
                Field<Button>(edit, "_clearCheckButton").PerformClick();
                settings.AutoWriteVariables = true;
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
                for (int i = 0; i < 3; i++)
                {
                    panel.SetActive(true, true);
                    panel.SetActive(false, false);
                }
                panel.SetActive(true, true);

                SeqVariableContainerCafe current = PreviewManagerCafe.Instance.PreviewPlayerManager.SelectedPreviewPlayer.LocalVariables.Current;
                Delegate handlers = (Delegate)typeof(SeqVariableContainerCafe).GetField("ValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(current);
                Assert.Single(handlers.GetInvocationList(), handler => handler.Target == panel);
                return true;
            }));
        }
    }
}
