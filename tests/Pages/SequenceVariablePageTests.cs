using System;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Windows.Forms;
using Xunit;

namespace BraraTia.SoundMaker.Tests.Pages
{
    public class SequenceVariablePageTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void EditingAVariableAndApplyWritesIt()
        {
            PageTestApplication.Start();
            using (Form form = new Form())
            using (SequenceVariablePanel panel = new SequenceVariablePanel())
            {
                form.Controls.Add(panel);
                form.Show();
                TreeView tree = Field<TreeView>(panel, "_variablesTree");
                tree.SelectedNode = tree.Nodes[0];

                SeqVariableEdit edit = Field<SeqVariableEdit>(panel, "_variablesEdit");
                Control row = Field<SeqVariableSetControl>(edit, "_varSet").Controls[3];
                Field<NumericEdit>(row, "_varEdit").Value = 42;
                Field<Button>(edit, "_applyButton").PerformClick();

                Assert.Equal(42, PreviewSequenceSoundCafe.GetGlobalVariable(3));
            }
        }

        [Fact]
        public void ActivatingThePageAgainAttachesItsCurrentValueHandlerOnce()
        {
            PageTestApplication.Start();
            using (Form form = new Form())
            using (SequenceVariablePanel panel = new SequenceVariablePanel())
            {
                form.Controls.Add(panel);
                form.Show();
                for (int i = 0; i < 3; i++)
                {
                    panel.SetActive(true, true);
                    panel.SetActive(false, false);
                }
                panel.SetActive(true, true);

                SeqVariableContainerCafe current = PreviewManagerCafe.Instance.PreviewPlayerManager.SelectedPreviewPlayer.LocalVariables.Current;
                Delegate handlers = (Delegate)typeof(SeqVariableContainerCafe).GetField("ValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(current);
                Assert.Single(handlers.GetInvocationList(), handler => handler.Target == panel);
            }
        }
    }
}
