/*
 * Shows one component per row and one column per visible header column, and edits single cells in
 * place. The header adapter fixes the columns and the list adapter fixes the rows; a change event
 * from either rebuilds the list. Each row's Tag holds its ComponentListItem and each column's Tag
 * holds its HeaderColumnData, and every edit, text refresh and drag reads them back from there. At
 * most one editor control is open at a time. A committed edit goes through the list adapter's
 * SetValue, and then all row texts are refreshed.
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
    /// A list of components, one row each, with the columns of its header adapter. A double click
    /// (or F2) edits a cell in place as its column style says (a drop-down for enumerations and
    /// for the on/off columns of the adapter's setters, else a text box); dragging rows puts them
    /// on the drag as component data.
    /// </summary>
    public class CommonListCtrl : ListView
    {
        /// <summary>
        /// Looked up by column name before an editor opens; a column with no style gets a style
        /// made for that edit only.
        /// </summary>
        private readonly List<ListColumnStyle> columnStyles = new List<ListColumnStyle>();
        private ListHeaderAdapter headerAdapter = new ListHeaderAdapter();
        private CommonListAdapter adapter = new CommonListAdapter();
        /// <summary>
        /// The one open in-place editor, or null; BeginEdit and EndEdit keep it to at most one.
        /// </summary>
        private Control editor;

        /// <summary>
        /// Creates an empty list.
        /// </summary>
        public CommonListCtrl()
        {
            // Details view is needed for the columns and sub-items that every row text and cell
            // editor relies on.
            this.View = View.Details;
            this.FullRowSelect = true;
            // Keeps the selected rows marked while focus is in an editor.
            this.HideSelection = false;
            // The default adapters get handlers here; the setters below move them when an adapter
            // is replaced.
            this.headerAdapter.ColumnsChanged += this.OnColumnsChanged;
            this.adapter.ItemsChanged += this.OnItemsChanged;
        }

        /// <summary>The styles of the columns that are not edited as text.</summary>
        public List<ListColumnStyle> ColumnStyles
        {
            get { return this.columnStyles; }
        }

        /// <summary>Gets or sets the columns' header.</summary>
        public ListHeaderAdapter HeaderAdapter
        {
            get { return this.headerAdapter; }
            set
            {
                // The old adapter is unhooked first, so it can no longer rebuild this list.
                this.headerAdapter.ColumnsChanged -= this.OnColumnsChanged;
                this.headerAdapter = value;
                this.headerAdapter.ColumnsChanged += this.OnColumnsChanged;
                // Rebuilding the columns also rebuilds the rows, because row texts follow the
                // columns.
                this.UpdateColumns();
            }
        }

        /// <summary>Gets or sets the adapter that gives the rows.</summary>
        public CommonListAdapter Adapter
        {
            get { return this.adapter; }
            set
            {
                this.adapter.ItemsChanged -= this.OnItemsChanged;
                this.adapter = value;
                this.adapter.ItemsChanged += this.OnItemsChanged;
                this.UpdateItems();
            }
        }

        /// <summary>
        /// Returns the components of the selected rows.
        /// </summary>
        public Component[] GetComponentsBySelectedItem()
        {
            // Each row's Tag is set to its ComponentListItem in UpdateItems; the components come
            // back in the order of SelectedItems.
            return this.SelectedItems.Cast<ListViewItem>().Select(item => ((ComponentListItem)item.Tag).Target).ToArray();
        }

        /// <summary>
        /// Shows the rows again, as the components now are.
        /// </summary>
        public void UpdateItems()
        {
            // Redraw is held off while every row is thrown away and made again; the old rows and
            // the selection are lost.
            this.BeginUpdate();
            this.Items.Clear();
            foreach (Component component in this.adapter.Items)
            {
                // The adapter's creator wraps each component in the item that gives the cell
                // texts.
                ComponentListItem item = this.adapter.ListItemCreator(component);
                this.Items.Add(new ListViewItem(this.GetTexts(item)) { Tag = item });
            }
            this.EndUpdate();
        }

        /// <summary>
        /// Shows the rows' texts again, as their components now are, keeping the rows.
        /// </summary>
        public void UpdateTexts()
        {
            // Unlike UpdateItems, this keeps the row objects and the selection and only rewrites
            // the texts.
            foreach (ListViewItem row in this.Items)
            {
                string[] texts = this.GetTexts((ComponentListItem)row.Tag);
                for (int index = 0; index < texts.Length; index++)
                {
                    // The rows were built from the same columns, because any column change
                    // rebuilds them, so there is one sub-item for each text.
                    row.SubItems[index].Text = texts[index];
                }
            }
        }

        /// <summary>
        /// Returns the argument of the editor of a cell; a derived list may give another one.
        /// </summary>
        protected virtual IInplaceEditorArgument ReplaceArgument(ListColumnStyle style, IInplaceEditorArgument origArgs, ComponentListItem item)
        {
            // The base list passes the argument through unchanged; it may be null, which makes
            // BeginEdit open a text box.
            return origArgs;
        }

        /// <inheritdoc/>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // The cursor is mapped into client coordinates so the hit test can find the cell under
            // it; the sub-item's index is the column edited.
            ListViewHitTestInfo hit = this.HitTest(this.PointToClient(Cursor.Position));
            if (hit.Item != null && hit.SubItem != null)
            {
                this.BeginEdit(hit.Item, hit.Item.SubItems.IndexOf(hit.SubItem));
            }
        }

        /// <inheritdoc/>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2 && this.FocusedItem != null)
            {
                // F2 always edits the first column of the focused row.
                this.BeginEdit(this.FocusedItem, 0);
            }
        }

        /// <inheritdoc/>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            // The new width is written back to the header column, so the next rebuild of the
            // columns keeps the width the user set.
            HeaderColumnData column = this.Columns[e.ColumnIndex].Tag as HeaderColumnData;
            if (column != null)
            {
                column.Length = this.Columns[e.ColumnIndex].Width;
            }
        }

        /// <inheritdoc/>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            Component[] components = this.GetComponentsBySelectedItem();
            if (components.Length > 0)
            {
                // Every selected row is dragged, not only the row under the mouse; with no
                // selection nothing is dragged.
                this.DoDragDrop(ComponentDataObject.Create(components), DragDropEffects.Copy | DragDropEffects.Link);
            }
        }

        /// <summary>
        /// Opens the editor of a cell; a column without a parameter or a setter is not edited.
        /// </summary>
        public void BeginEdit(ListViewItem row, int columnIndex)
        {
            ComponentListItem item = (ComponentListItem)row.Tag;
            // The column's name is the key into both the component's parameters and the adapter's
            // setters.
            string name = ((HeaderColumnData)this.Columns[columnIndex].Tag).Name;
            if (!item.Target.Parameters.ContainsKey(name) && !this.adapter.Setters.ContainsKey(name))
            {
                return;
            }

            // Any editor already open is closed without committing its value.
            this.EndEdit();
            DropDownListInplaceEditor.Argument argument = this.GetEditorArgument(name, item) as DropDownListInplaceEditor.Argument;
            if (argument != null)
            {
                DropDownListInplaceEditor dropDown = new DropDownListInplaceEditor(argument);
                // The current value is preselected by comparing the cell's text with each choice's
                // ToString; when none matches, nothing is selected.
                string text = item.GetValueText(name);
                dropDown.SelectedItem = argument.Items.FirstOrDefault(value => value.ToString() == text);
                dropDown.SelectionChangeCommitted += delegate
                {
                    object value = ((IParameterValue)dropDown.SelectedItem).Value;
                    // The commit is posted, not run here, so the drop-down finishes raising its
                    // event before CommitEdit disposes it.
                    this.BeginInvoke(new Action(() => this.CommitEdit(item, name, value)));
                };
                this.editor = dropDown;
            }
            else
            {
                TextBox textBox = new TextBox() { Text = item.GetValueText(name) };
                textBox.KeyDown += delegate(object sender, KeyEventArgs e)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        // Enter commits the raw text; SetValue does the conversion and the check.
                        this.CommitEdit(item, name, textBox.Text);
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        // Escape closes the box and leaves the value as it was.
                        this.EndEdit();
                    }
                };
                this.editor = textBox;
            }

            // The editor lies exactly over the cell being edited.
            this.editor.Bounds = row.SubItems[columnIndex].Bounds;
            // Leaving the editor closes it without committing, so clicking elsewhere cancels the
            // edit.
            this.editor.Leave += delegate { this.EndEdit(); };
            this.Controls.Add(this.editor);
            this.editor.Focus();
        }

        /// <summary>
        /// Picks the editor argument in this order: the column style's own argument, then a
        /// drop-down of every value of an enumeration parameter, then an off/on drop-down for a
        /// setter column. For example, a parameter whose value is an enumeration with three members
        /// gets a drop-down of three ParameterValue entries of that enumeration type. A derived
        /// list then gets the last word through ReplaceArgument.
        /// </summary>
        private IInplaceEditorArgument GetEditorArgument(string name, ComponentListItem item)
        {
            ListColumnStyle style = this.columnStyles.FirstOrDefault(s => s.Name == name);
            IParameterValue parameter = item.Target.Parameters.ContainsKey(name) ? item.Target.Parameters.GetValue(name) : null;
            IInplaceEditorArgument argument = style != null && style.Argument != null ? style.Argument.EditorArgument : null;
            if (argument == null && parameter != null && parameter.Value is Enum)
            {
                // The values are wrapped in ParameterValue of the enumeration's own runtime type,
                // so each choice's Value is that enumeration's value and not an int.
                Type type = typeof(ParameterValue<>).MakeGenericType(parameter.Value.GetType());
                argument = new DropDownListInplaceEditor.Argument(Enum.GetValues(parameter.Value.GetType()).Cast<object>()
                    .Select(value => (IParameterValue)Activator.CreateInstance(type, value)).ToArray());
            }
            if (argument == null && this.adapter.Setters.ContainsKey(name))
            {
                // Setter columns that no style covers are edited as a choice of false or true.
                argument = new DropDownListInplaceEditor.Argument(new IParameterValue[] { new ParameterValue<bool>(false), new ParameterValue<bool>(true) });
            }
            if (style == null)
            {
                Type valueType = parameter == null || parameter.Value == null ? typeof(object) : parameter.Value.GetType();
                // A column with no style gets one made for this call, named "DropDownList" or
                // "Text" after the argument chosen, with object as its value type when the
                // parameter is missing or null.
                style = new ListColumnStyle(name, argument is DropDownListInplaceEditor.Argument ? "DropDownList" : "Text", valueType);
            }
            return this.ReplaceArgument(style, argument, item);
        }

        private void CommitEdit(ComponentListItem item, string name, object value)
        {
            // The editor is closed before the value is set, so a message box shown next does not
            // leave it open.
            this.EndEdit();
            ValidationResult result = this.adapter.SetValue(item.Target, name, value);
            if (!result.IsValid)
            {
                // A value that fails the check is not applied, and the reason is shown.
                FormsApplication.Instance.UIService.ShowMessageBox(result.ToString());
            }
            // Every row is refreshed, valid or not, since setting one value may change texts in
            // other rows.
            this.UpdateTexts();
        }

        private void EndEdit()
        {
            if (this.editor != null)
            {
                // The field is cleared before the control is removed, so a Leave raised while
                // removing it comes back into EndEdit, finds no editor and does nothing.
                Control editing = this.editor;
                this.editor = null;
                this.Controls.Remove(editing);
                editing.Dispose();
                // Focus returns to the list, so keys such as F2 go on working.
                this.Focus();
            }
        }

        private string[] GetTexts(ComponentListItem item)
        {
            // One text per column, in column order, each asked from the item by its header column
            // name.
            return this.Columns.Cast<ColumnHeader>().Select(column => item.GetValueText(((HeaderColumnData)column.Tag).Name)).ToArray();
        }

        private void UpdateColumns()
        {
            this.Columns.Clear();
            // Hidden header columns get no ListView column, so indexes here count only the visible
            // ones.
            foreach (HeaderColumnData column in this.headerAdapter.Columns.Where(c => c.Visible))
            {
                // The Tag keeps the header column for BeginEdit, GetTexts and the width
                // write-back.
                this.Columns.Add(new ColumnHeader() { Text = column.Text, Width = column.Length, Tag = column });
            }
            this.UpdateItems();
        }

        private void OnColumnsChanged(object sender, EventArgs e)
        {
            this.UpdateColumns();
        }

        private void OnItemsChanged(object sender, EventArgs e)
        {
            this.UpdateItems();
        }
    }
}
