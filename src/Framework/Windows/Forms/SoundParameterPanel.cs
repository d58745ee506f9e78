/*
 * Shows one item's parameters as rows of a two-column grid, with a read-only name and an editable
 * value, and keeps grid and item in step both ways. Setting Target moves the value-change
 * subscription from the old item to the new one and rebuilds the rows. Each row's Tag holds the
 * parameter key, which both the edit handler and the change handler use to find the parameter.
 * Insertions registered beforehand reorder and rename rows only at the next rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The parameters of one item, a row each, its values edited in place. The rows follow the
    /// item's parameters, with the names inserted for its type moved after the name they follow
    /// and shown with their header text.
    /// </summary>
    public class SoundParameterPanel : DataGridView
    {
        /// <summary>
        /// Insertions are applied in the order they were registered, so a later one may be placed
        /// after a name that an earlier one moved.
        /// </summary>
        private readonly List<Insertion> insertions = new List<Insertion>();
        private Component target;

        /// <summary>
        /// Creates an empty panel.
        /// </summary>
        public SoundParameterPanel()
        {
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.RowHeadersVisible = false;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Parameter", ReadOnly = true });
            this.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Value" });
        }

        /// <summary>Gets or sets the item shown, its rows following its parameters; null shows nothing.</summary>
        public Component Target
        {
            get { return this.target; }
            set
            {
                // The old item is unsubscribed first so its later changes no longer write into
                // rows built for the new item.
                if (this.target != null)
                {
                    this.target.Parameters.ParameterValueChanged -= this.OnParameterValueChanged;
                }
                this.target = value;
                if (this.target != null)
                {
                    this.target.Parameters.ParameterValueChanged += this.OnParameterValueChanged;
                }
                // The rows are always rebuilt, even when the same item is set again; null leaves
                // the grid empty.
                this.UpdateRows();
            }
        }

        /// <summary>
        /// Shows the parameter after another one for items of the type, under the header text.
        /// </summary>
        public void InsertParameterName(Type componentType, string afterName, string name, string headerText)
        {
            // This takes effect only at the next Target set; rows already shown are not reordered.
            this.insertions.Add(new Insertion() { ComponentType = componentType, AfterName = afterName, Name = name, HeaderText = headerText });
        }

        /// <inheritdoc/>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // Only the value column is editable, so the edited cell is always column 1. The row's
            // Tag gives the parameter key.
            DataGridViewRow row = this.Rows[e.RowIndex];
            IParameterValue parameter = this.target.Parameters.GetValue((string)row.Tag);
            // Parse may leave a new value in the parameter even when Validate then rejects it, so
            // the old value is kept to put back.
            object oldValue = parameter.Value;
            ValidationResult result;
            try
            {
                parameter.Parse(Convert.ToString(row.Cells[1].Value));
                result = parameter.Validate();
            }
            catch (Exception exception)
            {
                // An exception from Parse or Validate becomes an invalid result carrying its
                // message.
                result = new ValidationResult(false, exception.Message);
            }
            if (!result.IsValid)
            {
                parameter.Value = oldValue;
                FormsApplication.Instance.UIService.ShowMessageBox(result.ToString());
            }
            // The cell is rewritten in both cases, so it shows the parameter's own text: the
            // normalized new value, or the restored old one.
            row.Cells[1].Value = parameter.ToString();
            base.OnCellEndEdit(e);
        }

        private void OnParameterValueChanged(object sender, ParameterEventArgs e)
        {
            // Rows are matched by the key in their Tag. A key with no row changes nothing.
            foreach (DataGridViewRow row in this.Rows.Cast<DataGridViewRow>().Where(item => (string)item.Tag == e.Key))
            {
                row.Cells[1].Value = this.target.Parameters.GetValue(e.Key).ToString();
            }
        }

        private void UpdateRows()
        {
            this.Rows.Clear();
            if (this.target == null)
            {
                return;
            }

            // Rows start in the item's key order. Each insertion that applies removes its name and
            // puts it back just after AfterName, or at the end if AfterName is absent. For
            // example, keys [A, B, C] with C inserted after A become [A, B] and then [A, C, B].
            List<string> names = this.target.Parameters.Keys.ToList();
            Dictionary<string, string> texts = new Dictionary<string, string>();
            // An insertion applies when the item is an instance of its type, so a base type also
            // matches derived items, and when the item has the inserted name.
            foreach (Insertion insertion in this.insertions.Where(i => i.ComponentType.IsInstanceOfType(this.target) && names.Contains(i.Name)))
            {
                names.Remove(insertion.Name);
                int index = names.IndexOf(insertion.AfterName);
                names.Insert(index < 0 ? names.Count : index + 1, insertion.Name);
                // If two insertions share a name, the later one's position and header text win.
                texts[insertion.Name] = insertion.HeaderText;
            }
            foreach (string name in names)
            {
                string text;
                // An inserted name shows its header text instead of the key, while the key itself
                // stays in Tag for lookups.
                int index = this.Rows.Add(texts.TryGetValue(name, out text) ? text : name, this.target.Parameters.GetValue(name).ToString());
                this.Rows[index].Tag = name;
            }
        }

        private class Insertion
        {
            public Type ComponentType { get; set; }

            public string AfterName { get; set; }

            public string Name { get; set; }

            public string HeaderText { get; set; }
        }
    }
}
