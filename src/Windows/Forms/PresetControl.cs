/*
 * A tool strip for picking, saving and deleting named presets. The combo box holds the preset
 * names. Selecting an entry raises LoadItem, and the save and delete buttons raise SaveItem and
 * DeleteItem with the current combo text. The handlers do the actual storage, and the host
 * supplies the names through InitializeItems. UpdateToolState runs after each list, text or
 * selection change to recompute the button states and the combo style from ItemMax.
 */
using System;
using System.Windows.Forms;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public partial class PresetControl : UserControl
    {
        /// <summary>
        /// The base for suggested new names. If it is empty, no name is suggested.
        /// </summary>
        private string _defaultItemName = String.Empty;
        /// <summary>
        /// The maximum number of presets. Reaching it blocks saving new names.
        /// </summary>
        private int _itemMax = int.MaxValue;

        public PresetControl()
        {
            InitializeComponent();
        }

        public event EventHandler<PresetItemEventArgs> LoadItem;

        public event EventHandler<PresetItemEventArgs> SaveItem;

        public event EventHandler<PresetItemEventArgs> DeleteItem;

        public string DefaultPresetName
        {
            get { return _defaultItemName; }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _defaultItemName = value;
            }
        }

        public int ItemMax
        {
            get { return _itemMax; }

            // For example, -5 becomes int.MaxValue, meaning no limit. A value of 0 makes the list
            // always count as full.
            set
            {
                // 変な値はみなintの最大値に.
                _itemMax = (0 > value ? int.MaxValue : value);
            }
        }

        public string SelectedItemName
        {
            get { return _itemComboBox.Text; }
        }

        #region 便利メソッド

        /// <summary>
        /// Delete is enabled only when the text exactly matches an existing name. When the list is
        /// full, DropDownList style prevents typing a new name and Save is disabled. Otherwise Save
        /// needs non-empty text.
        /// </summary>
        private void UpdateToolState()
        {
            _deleteButton.Enabled = ContainsName(_itemComboBox.Text);
            if (IsItemFull)
            {
                _itemComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                _saveButton.Enabled = false;
            }
            else
            {
                _itemComboBox.DropDownStyle = ComboBoxStyle.DropDown;
                _saveButton.Enabled = (_itemComboBox.Text.Length > 0);
            }
        }

        /// <summary>
        /// Also full when items exceed ItemMax, for example after InitializeItems.
        /// </summary>
        private bool IsItemFull
        {
            get
            {
                // For example, with ItemMax 3 and three items, the list is full.
                return _itemComboBox.Items.Count >= _itemMax;
            }
        }

        private bool ContainsName(string itemName)
        {
            if (itemName == null)
            {
                throw new ArgumentNullException("itemName");
            }
            // WinForms FindStringExact ignores case, so "preset" matches an item named "Preset".
            return (-1 != _itemComboBox.FindStringExact(itemName));
        }

        /// <summary>
        /// Returns DefaultPresetName if that name is free. Otherwise it appends the smallest free
        /// number. For example, with items "Preset" and "Preset1", the result is "Preset2".
        /// </summary>
        private string CreateNewItemName()
        {
            if (DefaultPresetName.Length == 0)
            {
                return String.Empty;
            }

            string name = DefaultPresetName;
            if (!ContainsName(name))
            {
                return name;
            }

            // The loop ends because the list is finite, so some numbered name is always free.
            for (int n = 1; ; ++n)
            {
                name = DefaultPresetName + n.ToString();
                if (!ContainsName(name))
                {
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// Replaces the whole list, for example after a handler has saved or deleted a preset. A
        /// null array throws.
        /// </summary>
        public void InitializeItems(object[] items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            _itemComboBox.Items.Clear();
            _itemComboBox.Items.AddRange(items);
            UpdateToolState();
        }

        public void ResetItemText()
        {
            _itemComboBox.Text = CreateNewItemName();
            UpdateToolState();
        }

        public void ClearItemText()
        {
            _itemComboBox.Text = String.Empty;
            // Resetting SelectedIndex to -1 clears the selection as well as the text.
            _itemComboBox.SelectedIndex = -1;
            UpdateToolState();
        }

        #endregion 便利メソッド

        #region イベント

        /// <summary>
        /// When the control first loads, the combo is filled with a suggested new name.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ResetItemText();
        }

        protected void OnLoadItem(PresetItemEventArgs e)
        {
            if (LoadItem != null)
            {
                LoadItem(this, e);
            }
        }

        protected void OnSaveItem(PresetItemEventArgs e)
        {
            if (SaveItem != null)
            {
                SaveItem(this, e);
            }
        }

        protected void OnDeleteItem(PresetItemEventArgs e)
        {
            if (DeleteItem != null)
            {
                DeleteItem(this, e);
            }
        }

        private void OnItemComboTextChanged(object sender, EventArgs e)
        {
            UpdateToolState();
        }

        private void OnItemComboSelectionChanged(object sender, EventArgs e)
        {
            // A selection that becomes empty, such as after ClearItemText, does not raise
            // LoadItem.
            if (_itemComboBox.SelectedItem == null)
            {
                return;
            }
            OnLoadItem(new PresetItemEventArgs(this.SelectedItemName));
            UpdateToolState();
        }

        /// <summary>
        /// The length check guards the Click handler even though UpdateToolState already disables
        /// Save for empty text.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            if (0 < _itemComboBox.Text.Length)
            {
                OnSaveItem(new PresetItemEventArgs(this.SelectedItemName));
            }
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (0 < _itemComboBox.Text.Length)
            {
                OnDeleteItem(new PresetItemEventArgs(this.SelectedItemName));
            }
        }

        #endregion イベント
    }

    /// <summary>
    /// Carries the preset name to LoadItem, SaveItem and DeleteItem handlers. The name is never
    /// null, since the constructor throws on null.
    /// </summary>
    public class PresetItemEventArgs : EventArgs
    {
        private string _itemName;

        public PresetItemEventArgs(string itemName)
        {
            if (itemName == null)
            {
                throw new ArgumentNullException("itemName");
            }
            _itemName = itemName;
        }

        public string ItemName
        {
            get { return _itemName; }
        }
    }
}
