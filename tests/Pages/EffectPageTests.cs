/*
 * Drives the effect parameter pane inside a shown form and checks it against an effect parameter
 * set. Picking a type in the combo selects that effect in the set, a system preset replaces the
 * selected parameters and refreshes the editors, and swapping sets keeps each set's own delay
 * values. Private controls are reached through the Field helper, and mouse input is simulated by
 * invoking non-public handlers by reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Windows.Forms;
using MELRATRO.ProtocolSound;
using Xunit;
using static BraraTia.SoundMaker.Tests.Start.StartTests;

namespace BraraTia.SoundMaker.Tests.Pages
{
    public class EffectPageTests
    {
        /// <summary>
        /// Simulates a left click on a tool-strip item by calling the strip's non-public mouse
        /// handlers with a point four pixels inside the item's top-left corner.
        /// </summary>
        private static void Click(ToolStrip strip, ToolStripItem item)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, item.Bounds.X + 4, item.Bounds.Y + 4, 0);
            // Move, down, up in that order, so the strip first tracks the item under the pointer
            // and then sees a full press and release on it.
            foreach (string name in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
            {
                typeof(ToolStrip).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(strip, new object[] { e });
            }
        }

        [Fact]
        public void PickingAnEffectTypeAndASystemPresetUpdatesTheEffectSet()
        {
            // The chorus depth is set before the pane is given the set, so the editor must show
            // the existing value 0.25 when it binds.
            EffectParameterSetCafe set = new EffectParameterSetCafe(new EffectIDCafe(ToolSoundAuxBusType.A, 0));
            ((MultiChannelChorusParameterCafe)set.Select(ToolSoundEffectType.MultiChannelChorus)).Depth = 0.25f;
            using (Form form = new Form())
            using (EffectParameterPane pane = new EffectParameterPane())
            {
                form.Controls.Add(pane);
                form.Show();
                pane.Parameters = set;
                Control.ControlCollection editors = Field<Panel>(pane, "_parameterPanel").Controls;
                // Editor index 6 in the parameter panel is the one showing the multi-channel
                // chorus selected above.
                Assert.Equal(0.25m, Field<NumericEdit>(editors[6], "numericEdit_Depth").Value);

                ComboBox typeCombo = Field<ComboBox>(pane, "_effectTypeCombo");
                // Index 1 of the type combo must select a ReverbHi parameter object in the set.
                typeCombo.SelectedIndex = 1;
                Assert.IsType<ReverbHiParameterCafe>(set.Selected);

                // The preset button opens the system preset menu; its third item is a submenu, and
                // that submenu's third entry is the chorus preset with a delay time of 25.
                Field<Button>(pane, "_fromPresetButton").PerformClick();
                ToolStripMenuItem chorus = (ToolStripMenuItem)Field<ContextMenuStrip>(pane, "_systemPresetMenu").Items[2];
                chorus.ShowDropDown();
                Click(chorus.DropDown, chorus.DropDownItems[2]);

                // Applying the preset switches the set's selection to a chorus and updates both
                // the type combo text and the chorus editor at index 3.
                Assert.Equal(25f, Assert.IsType<ChorusParameterCafe>(set.Selected).DelayTime);
                Assert.Equal("Chorus", typeCombo.Text);
                Assert.Equal(25m, Field<NumericEdit>(editors[3], "_delayTimeEdit").Value);

                Button presetButton = Field<Button>(pane, "_fromPresetButton");
                // The two window messages go straight to WndProc rather than through PerformClick,
                // so the menu must open from message handling alone and be visible afterwards.
                foreach (int message in new[] { 0x0201, 0x0202 })
                {
                    object[] args = { Message.Create(presetButton.Handle, message, IntPtr.Zero, (IntPtr)0x00040004) };
                    typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presetButton, args);
                }
                Assert.True(Field<ContextMenuStrip>(pane, "_systemPresetMenu").Visible);
            }
        }

        [Fact]
        public void ASetWhoseMaximumIsBelowTheShownDelayKeepsItsOwnDelay()
        {
            // Six sets on aux bus A with ids 0 to 5, shown in order, so each odd-index set follows
            // one whose value is above the odd set's own maximum.
            EffectParameterSetCafe[] sets = new EffectParameterSetCafe[6];
            for (int i = 0; i < sets.Length; i++)
            {
                sets[i] = new EffectParameterSetCafe(new EffectIDCafe(ToolSoundAuxBusType.A, (uint)i));
            }
            // Delay: 400 in set 0, then set 1 with maximum 300 and delay 200.
            DelayParameterCafe delay = (DelayParameterCafe)sets[0].Select(ToolSoundEffectType.Delay);
            delay.DelayTime = 400f;
            delay = (DelayParameterCafe)sets[1].Select(ToolSoundEffectType.Delay);
            delay.MaxDelayTime = 300f;
            delay.DelayTime = 200f;
            // Pre-delay: 0.4 in set 2, then set 3 with maximum 0.25 and value 0.1; sets 4 and 5
            // repeat this for ReverbStd.
            ReverbHiParameterCafe reverb = (ReverbHiParameterCafe)sets[2].Select(ToolSoundEffectType.ReverbHi);
            reverb.PreDelayTimeMax = 0.5f;
            reverb.PreDelayTime = 0.4f;
            reverb = (ReverbHiParameterCafe)sets[3].Select(ToolSoundEffectType.ReverbHi);
            reverb.PreDelayTimeMax = 0.25f;
            reverb.PreDelayTime = 0.1f;
            ReverbStdParameterCafe reverbStd = (ReverbStdParameterCafe)sets[4].Select(ToolSoundEffectType.ReverbStd);
            reverbStd.PreDelayTimeMax = 0.5f;
            reverbStd.PreDelayTime = 0.4f;
            reverbStd = (ReverbStdParameterCafe)sets[5].Select(ToolSoundEffectType.ReverbStd);
            reverbStd.PreDelayTimeMax = 0.25f;
            reverbStd.PreDelayTime = 0.1f;
            using (Form form = new Form())
            using (EffectParameterPane pane = new EffectParameterPane())
            {
                form.Controls.Add(pane);
                form.Show();
                // Only assigning each set in turn is exercised; no editor is touched.
                foreach (EffectParameterSetCafe set in sets)
                {
                    pane.Parameters = set;
                }
            }

            // Set 1 must keep 200 rather than anything carried over from the 400 shown for set 0,
            // and sets 3 and 5 must keep 0.1 after 0.4.
            Assert.Equal(200f, ((DelayParameterCafe)sets[1].Selected).DelayTime);
            Assert.Equal(0.1f, ((ReverbHiParameterCafe)sets[3].Selected).PreDelayTime);
            Assert.Equal(0.1f, ((ReverbStdParameterCafe)sets[5].Selected).PreDelayTime);
        }
    }
}
