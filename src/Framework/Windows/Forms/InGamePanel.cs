/*
 * Lists the items that realtime edit monitors, with their names and edit states, and reloads the
 * list whenever SndEdit reports a change of targets or state. Enter or a double click hands the
 * first selected Sound to Play, but only while CanPlay is true; the base page answers false and
 * plays nothing, so a derived page overrides both. The constructor subscribes to SndEdit's static
 * events, and Dispose removes those handlers so the static events no longer hold the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Preview.Communications;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Preview.Service;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The tool page "InGame": the items monitored by realtime edit with the game, with their
    /// states. Enter or a double click plays the selected sound.
    /// </summary>
    public class InGamePanel : DockingPage, IToolWindowPage
    {
        /// <summary>The list of the monitored items.</summary>
        protected CommonListCtrl listCtrl;

        /// <summary>
        /// Creates the page.
        /// </summary>
        public InGamePanel()
            : base("InGame")
        {
            this.Text = MessageResource.ToolWindowName_InGame;
            this.listCtrl = new CommonListCtrl() { Dock = DockStyle.Fill };
            this.listCtrl.HeaderAdapter.Columns = new List<HeaderColumnData>()
            {
                new HeaderColumnData() { Name = "Name", Text = "Name", Length = 160, Visible = true },
                new HeaderColumnData() { Name = "SndEditState", Text = "SndEditState", Length = 100, Visible = true },
            };
            // The edit-state cell is read through SndEdit.GetSndEditState, not from the
            // component's parameters; its key must match the column name above.
            this.listCtrl.Adapter.ListItemCreator = component => new CommonListItem(component)
            {
                ConstValueGetters = { { "SndEditState", SndEdit.GetSndEditState } },
            };
            this.listCtrl.SelectedIndexChanged += delegate { this.OnSelectChanged(EventArgs.Empty); };
            this.listCtrl.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.PlaySelected();
                }
            };
            this.listCtrl.DoubleClick += delegate { this.PlaySelected(); };
            this.Controls.Add(this.listCtrl);
            // Both events go to one handler, which reloads the whole item list rather than
            // changing single rows.
            SndEdit.MonitoringTargetsChanged += this.OnMonitoringTargetsChanged;
            SndEdit.StateChanged += this.OnMonitoringTargetsChanged;
            this.UpdateItems();
        }

        /// <summary>Raised when the selection changes.</summary>
        public event EventHandler SelectChanged;

        /// <summary>Gets whether a sound can be played now.</summary>
        protected virtual bool CanPlay
        {
            // With false here, PlaySelected never reaches Play unless a derived page overrides
            // this.
            get { return false; }
        }

        /// <summary>
        /// Plays a sound.
        /// </summary>
        protected virtual void Play(Sound sound)
        {
        }

        /// <summary>
        /// Raises <see cref="SelectChanged"/>.
        /// </summary>
        protected virtual void OnSelectChanged(EventArgs e)
        {
            if (this.SelectChanged != null)
            {
                this.SelectChanged(this, e);
            }
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SndEdit.MonitoringTargetsChanged -= this.OnMonitoringTargetsChanged;
                SndEdit.StateChanged -= this.OnMonitoringTargetsChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the items' states again as the realtime-edit connection comes or goes.
        /// </summary>
        protected void OnSndEditConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            // The connection change reuses the same refresh, since that handler ignores its
            // arguments.
            this.OnMonitoringTargetsChanged(sender, e);
        }

        private void PlaySelected()
        {
            // Components of other types in the selection are skipped; an empty selection or one
            // without a Sound plays nothing.
            Sound sound = this.listCtrl.GetComponentsBySelectedItem().OfType<Sound>().FirstOrDefault();
            if (sound != null && this.CanPlay)
            {
                this.Play(sound);
            }
        }

        private void UpdateItems()
        {
            // The adapter's items are replaced wholesale by the current targets.
            this.listCtrl.Adapter.Items = SndEdit.MonitoringTargets;
        }

        private void OnMonitoringTargetsChanged(object sender, EventArgs e)
        {
            // When the event is raised off the UI thread, BeginInvoke posts the refresh to the
            // control's thread without waiting for it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.UpdateItems));
            }
            else
            {
                this.UpdateItems();
            }
        }
    }
}
