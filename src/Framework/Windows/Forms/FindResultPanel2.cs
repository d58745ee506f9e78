using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Resources;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Finds the sounds and stream tracks of the project whose name or file contains a text, and
    /// lists them with the columns of <see cref="FindResultSettings"/>. Enter previews the
    /// selected row; on a track, M mutes and S solos it.
    /// </summary>
    public class FindResultPanel2 : UserControl
    {
        private static readonly string[] BaseColumnNames =
        {
            "Name", "FilePath", "Volume", "Sends/AuxASend", "Sends/AuxBSend", "TrackSends/AuxASend", "TrackSends/AuxBSend",
        };

        private readonly TextBox findTextBox = new TextBox() { Dock = DockStyle.Top };
        private readonly CommonListCtrl listCtrl;

        /// <summary>
        /// Creates the panel with the list control of <see cref="ListControlCreator"/>.
        /// </summary>
        public FindResultPanel2()
        {
            this.Text = MessageResource.Label_FindResult;
            this.listCtrl = ListControlCreator == null ? new CommonListCtrl() : ListControlCreator();
            this.listCtrl.Dock = DockStyle.Fill;
            this.listCtrl.ColumnStyles.AddRange(FindResultSettings.ExtendListColumnStyles);
            List<HeaderColumnData> columns = BaseColumnNames
                .Select(name => new HeaderColumnData() { Name = name, Text = name, Length = name == "Name" || name == "FilePath" ? 160 : 80, Visible = true })
                .ToList();
            foreach (FindResultSettings.ExtendHeaderColumnData extension in FindResultSettings.ExtendHeaderColumnDatas)
            {
                int index = columns.FindIndex(column => column.Name == extension.PreviousColumnName);
                columns.Insert(index < 0 ? columns.Count : index + 1, extension.HeaderColumnData);
            }
            this.listCtrl.HeaderAdapter.Columns = columns;
            this.listCtrl.Adapter.ListItemCreator = component => new FindResultItem(component);
            this.listCtrl.KeyDown += this.OnListKeyDown;
            this.findTextBox.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.Find(this.findTextBox.Text);
                    e.SuppressKeyPress = true;
                }
            };
            this.Controls.Add(this.listCtrl);
            this.Controls.Add(this.findTextBox);
        }

        /// <summary>Creates the list control of a find-result panel.</summary>
        public delegate CommonListCtrl ListControlCreateHandler();

        /// <summary>Raised to preview a row's item; the sender is the item.</summary>
        public event EventHandler PreviewPlay;

        /// <summary>Raised to mute or unmute a track in previews; the sender is the track.</summary>
        public event EventHandler PreviewMute;

        /// <summary>Raised to preview a track alone; the sender is the track.</summary>
        public event EventHandler PreviewSoloPlay;

        /// <summary>Gets or sets what creates the list control of new panels.</summary>
        public static ListControlCreateHandler ListControlCreator { get; set; }

        /// <summary>
        /// Lists the project's sounds and tracks whose name or file contains the text.
        /// </summary>
        public void Find(string text)
        {
            SoundProjectService service = ApplicationBase.Instance == null ? null : ApplicationBase.Instance.ProjectService;
            this.listCtrl.Adapter.Items = service == null || !service.IsOpened || string.IsNullOrEmpty(text)
                ? new Component[0]
                : service.Project.GetDescendantsAndSelf()
                    .Where(component => component is Sound || component is StreamSoundTrack)
                    .Where(component => Contains(component, "Name", text) || Contains(component, "FilePath", text))
                    .ToArray();
        }

        private static bool Contains(Component component, string name, string text)
        {
            return component.Parameters.ContainsKey(name) &&
                component.Parameters.GetValue(name).ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void OnListKeyDown(object sender, KeyEventArgs e)
        {
            Component component = this.listCtrl.GetComponentsBySelectedItem().FirstOrDefault();
            EventHandler handler = e.KeyCode == Keys.Enter ? this.PreviewPlay
                : e.KeyCode == Keys.M && component is StreamSoundTrack ? this.PreviewMute
                : e.KeyCode == Keys.S && component is StreamSoundTrack ? this.PreviewSoloPlay
                : null;
            if (component != null && handler != null)
            {
                handler(component, EventArgs.Empty);
                e.Handled = true;
            }
        }

        /// <summary>
        /// A find-result row: a column shows the parameter it is replaced by, and a listed
        /// parameter the row lacks comes from its parent.
        /// </summary>
        private class FindResultItem : ComponentListItem
        {
            public FindResultItem(Component target)
                : base(target)
            {
            }

            public override string GetValueText(string name)
            {
                string parameterName;
                if (!FindResultSettings.ReplacedParameterNames.TryGetValue(name, out parameterName))
                {
                    parameterName = name;
                }
                Component owner = this.Target;
                if (!owner.Parameters.ContainsKey(parameterName) && owner.Parent != null &&
                    FindResultSettings.ReferenceParentParameterNames.Contains(parameterName))
                {
                    owner = owner.Parent;
                }
                return owner.Parameters.ContainsKey(parameterName) ? owner.Parameters.GetValue(parameterName).ToString() : string.Empty;
            }
        }
    }
}
