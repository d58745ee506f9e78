/*
 * Shows the editing pane for one effect parameter set: a combo box picks the effect type, a panel
 * shows that type's parameter control, and a drop-down button loads built-in presets. The
 * constructor registers one item per effect type, each with a hidden control. Assigning Parameters
 * subscribes to the set's EffectParameterChanged event and selects the matching item. Changing the
 * combo selection, whether by the user or by that event, binds the chosen control to the set's
 * parameter object for that type and shows it. Parameters must be assigned before the combo or the
 * preset menu is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BraraTia.SoundFoundation.Windows.Forms;

using BraraTia.SoundMaker.Controller.Serializer;
using BraraTia.SoundMaker.Preview;
using BraraTia.SoundMaker.Resources;

using ToolSoundEffectType = MELRATRO.ProtocolSound.ToolSoundEffectType;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class EffectParameterPane : NUserControl
    {
        /// <summary>
        /// Pairs a display name with an effect type and the control that edits it; ToString returns
        /// the name, so the combo shows it as the item text.
        /// </summary>
        private class EffectItem
        {
            private String _name;
            private ToolSoundEffectType _effectType;
            private EffectParameterControl _parameterControl;

            public EffectItem(String name, ToolSoundEffectType effectType, EffectParameterControl control)
            {
                // The name is required because it is the combo text; the control is not checked
                // here, but AddEffectItem uses it right away.
                if (name == null) { throw new ArgumentNullException("name"); }
                _name = name;
                _effectType = effectType;
                _parameterControl = control;
            }

            public String Name
            {
                get { return _name; }
            }

            public ToolSoundEffectType EffectType
            {
                get { return _effectType; }
            }

            public EffectParameterControl Control
            {
                get { return _parameterControl; }
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Keyed by effect type, so each type can be registered once, and Attach and
        /// OnEffectParameterChanged look items up by the type a parameter object reports.
        /// </summary>
        private SortedList<ToolSoundEffectType, EffectItem> _effectItems =
            new SortedList<ToolSoundEffectType, EffectItem>();
        /// <summary>
        /// The item whose control is visible; it stays null until the first SelectItem call.
        /// </summary>
        private EffectItem _selectedItem;
        private EffectParameterSetCafe _parameters;

        private IContainer components;
        private Label _effectTypeLabel;
        private Panel _parameterPanel;
        private ComboBox _effectTypeCombo;
        private MenuPresetButton _fromPresetButton;
        private ContextMenuStrip _systemPresetMenu;
        private ContextMenuStrip _reverbStdMenu;
        private ContextMenuStrip _chorusMenu;
        private ContextMenuStrip _delayMenu;

        public EffectParameterPane()
        {
            // Must run before AddEffectItem, which fills the combo and panel that this creates.
            InitializeComponent();

            // Registration order sets the combo's item order; every control starts hidden until a
            // type is selected.
            AddEffectItem(new EffectItem(MessageResource.Label_EffectType_NoEffect,
                                         ToolSoundEffectType.None,
                                         new EffectNoEffectPrameterControl()));
            AddEffectItem(new EffectItem(MessageResource.Label_EffectType_ReverbHi,
                                         ToolSoundEffectType.ReverbHi,
                                         new EffectReverbHiPrameterControl()));
            AddEffectItem(new EffectItem(MessageResource.Label_EffectType_ReverbStd,
                                         ToolSoundEffectType.ReverbStd,
                                         new EffectReverbStdPrameterControl()));
            AddEffectItem(new EffectItem(MessageResource.Label_EffectType_Chorus,
                                         ToolSoundEffectType.Chorus,
                                         new EffectChorusPrameterControl()));
            AddEffectItem(new EffectItem(MessageResource.Label_EffectType_Delay,
                                         ToolSoundEffectType.Delay,
                                         new EffectDelayPrameterControl()));
            AddEffectItem(new EffectItem(MessageResource.Label_EffectType_MultiChannelReverb,
                                         ToolSoundEffectType.MultiChannelReverb,
                                         new EffectMultiChannelReverbParameterControl()));
            AddEffectItem(new EffectItem(MessageResource.Label_EffectType_MultiChannelChorus,
                                         ToolSoundEffectType.MultiChannelChorus,
                                         new EffectMultiChannelChorusParameterControl()));
            AddEffectItem(new EffectItem(MessageResource.Label_EffectType_MultiChannelDelay,
                                         ToolSoundEffectType.MultiChannelDelay,
                                         new EffectMultiChannelDelayParameterControl()));
        }

        /// <summary>
        /// Hidden from the designer's property grid, because the value can only be set at run time.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public EffectParameterSetCafe Parameters
        {
            get { return _parameters; }
            set
            {
                Attach(value);
            }
        }

        private void Attach(EffectParameterSetCafe newParameters)
        {
            // Re-assigning the same set does nothing, so the handler is never subscribed twice.
            if (newParameters == _parameters) { return; }

            if (_parameters != null)
            {
                _parameters.EffectParameterChanged -= OnEffectParameterChanged;
            }

            // The new set is used without a null check, so a non-null value is required.
            newParameters.EffectParameterChanged += OnEffectParameterChanged;
            // Must be stored before the combo is changed below: that change raises
            // SelectedIndexChanged, and OnEffectTypeChanged reads Parameters.
            _parameters = newParameters;

            EffectItem item = _effectItems[newParameters.Selected.EffectType];
            _effectTypeCombo.SelectedItem = item;
            // Done directly as well because the combo raises no change event when the selected
            // item stays the same, and the control would then keep the old set's parameter.
            item.Control.Parameter = newParameters.Select(item.EffectType);
        }

        private void AddEffectItem(EffectItem newItem)
        {
            // The indexer Add throws if the same effect type is registered twice.
            _effectItems.Add(newItem.EffectType, newItem);
            _effectTypeCombo.Items.Add(newItem);

            _parameterPanel.Controls.Add(newItem.Control);
            newItem.Control.Dock = DockStyle.Fill;
            newItem.Control.Hide();
        }

        private void SelectItem(EffectItem targetItem)
        {
            // Selecting the shown item again does no layout work.
            if (targetItem == _selectedItem) { return; }

            // The new control is shown before the old one is hidden, with layout suspended, so
            // both changes are laid out together.
            SuspendLayout();
            targetItem.Control.Show();

            if (_selectedItem != null)
            {
                _selectedItem.Control.Hide();
            }

            _selectedItem = targetItem;
            ResumeLayout(false);
        }

        private void OnEffectParameterChanged(object sender, EventArgs e)
        {
            EffectParameterCafe parameter = sender as EffectParameterCafe;

            // If the changed parameter already matches the shown type, the view is current and the
            // combo is left alone.
            if (_selectedItem != null
                && parameter.EffectType == _selectedItem.EffectType)
            {
                return;
            }

            // This raises SelectedIndexChanged, so OnEffectTypeChanged rebinds and shows the
            // control for the new type.
            _effectTypeCombo.SelectedItem = _effectItems[parameter.EffectType];
        }

        private void OnEffectTypeChanged(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            // SelectedItem is null when the combo is cleared; there is nothing to show then.
            if (combo.SelectedItem == null) { return; }

            EffectItem item = combo.SelectedItem as EffectItem;
            // The control is bound to the set's parameter object before it is made visible.
            item.Control.Parameter = Parameters.Select(item.EffectType);
            SelectItem(item);
        }

        /// <summary>
        /// Records whether the preset menu was open when the button was pressed. A press on an open
        /// menu closes it; the Click that follows sees true and returns instead of opening it
        /// again. Example: closed menu, press sets false, Click shows the menu and sets true.
        /// </summary>
        private bool _systemPresetMenuWasVisible;

        private void OnSystemPresetButtonClicked(object sender, EventArgs e)
        {
            if (_systemPresetMenuWasVisible) { return; }

            Button presetButton = sender as Button;
            // Opens the menu just under the button's bottom-left corner.
            _systemPresetMenu.Show(presetButton, new Point(0, presetButton.Height));
            _systemPresetMenuWasVisible = true;
        }

        private void OnSystemPresetButtonMouseActivating(object sender, EventArgs e)
        {
            _systemPresetMenuWasVisible = _systemPresetMenu.Visible;
        }

        private void OnSystemPresetMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Each preset item's Tag holds a preset key; the loader maps it to an effect type.
            String presetKey = e.ClickedItem.Tag as String;
            ToolSoundEffectType effectType =
                EffectSystemPresetLoaderCafe.Instance.GetType(presetKey);
            // Selecting first makes Parameters.Selected the object of the preset's type, so Load
            // writes into the matching parameter object. This method does not move the combo;
            // OnEffectParameterChanged does that when the set raises its event.
            Parameters.Select(effectType);

            EffectSystemPresetLoaderCafe.Instance.Load(
                presetKey, Parameters.Selected);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Removes the handler so the parameter set no longer holds a reference to this pane.
            if (disposing && _parameters != null)
            {
                _parameters.EffectParameterChanged -= OnEffectParameterChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the preset menus: four submenus under _systemPresetMenu, all
        /// routed to OnSystemPresetMenuItemClicked, with the preset key in each item's Tag.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GroupBox parameterGroup;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EffectParameterPane));
            _fromPresetButton = new MenuPresetButton();
            _effectTypeCombo = new ComboBox();
            _effectTypeLabel = new Label();
            _parameterPanel = new Panel();
            _reverbStdMenu = new ContextMenuStrip(components);
            _chorusMenu = new ContextMenuStrip(components);
            _delayMenu = new ContextMenuStrip(components);
            _systemPresetMenu = new ContextMenuStrip(components);
            parameterGroup = new GroupBox();
            ImageList imageList = new ImageList(components);
            Label line = new Label();
            ToolStripMenuItem reverbStdMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem17 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem18 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem19 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem20 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem21 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem22 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem23 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem24 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem25 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem26 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem27 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem28 = new ToolStripMenuItem();
            ToolStripMenuItem chorusMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem29 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem30 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem31 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem32 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem33 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem34 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem35 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem36 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem37 = new ToolStripMenuItem();
            ToolStripMenuItem delayMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem38 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem39 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem40 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem41 = new ToolStripMenuItem();
            ToolStripMenuItem reverbHiMenuItem = new ToolStripMenuItem();
            ContextMenuStrip reverbHiMenu = new ContextMenuStrip(components);
            ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem6 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem7 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem8 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem9 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem10 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem11 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem12 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem13 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem14 = new ToolStripMenuItem();
            ToolStripMenuItem toolStripMenuItem15 = new ToolStripMenuItem();
            parameterGroup.SuspendLayout();
            _reverbStdMenu.SuspendLayout();
            _chorusMenu.SuspendLayout();
            _delayMenu.SuspendLayout();
            reverbHiMenu.SuspendLayout();
            _systemPresetMenu.SuspendLayout();
            SuspendLayout();
            //
            // _parameterGroup
            //
            resources.ApplyResources(parameterGroup, "_parameterGroup");
            parameterGroup.Controls.Add(_fromPresetButton);
            parameterGroup.Controls.Add(line);
            parameterGroup.Controls.Add(_effectTypeCombo);
            parameterGroup.Controls.Add(_effectTypeLabel);
            parameterGroup.Controls.Add(_parameterPanel);
            parameterGroup.Name = "_parameterGroup";
            parameterGroup.TabStop = false;
            //
            // _fromPresetButton
            //
            resources.ApplyResources(_fromPresetButton, "_fromPresetButton");
            _fromPresetButton.ImageList = imageList;
            _fromPresetButton.Name = "_fromPresetButton";
            _fromPresetButton.UseVisualStyleBackColor = true;
            _fromPresetButton.Click += OnSystemPresetButtonClicked;
            _fromPresetButton.MouseActivating += OnSystemPresetButtonMouseActivating;
            //
            // _imageList
            //
            imageList.ImageStream = (ImageListStreamer)resources.GetObject("_imageList.ImageStream");
            imageList.TransparentColor = Color.Magenta;
            imageList.Images.SetKeyName(0, "BitmapIconDropDown.bmp");
            //
            // _line
            //
            resources.ApplyResources(line, "_line");
            line.BorderStyle = BorderStyle.Fixed3D;
            line.Name = "_line";
            //
            // _effectTypeCombo
            //
            _effectTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            _effectTypeCombo.FormattingEnabled = true;
            resources.ApplyResources(_effectTypeCombo, "_effectTypeCombo");
            _effectTypeCombo.Name = "_effectTypeCombo";
            _effectTypeCombo.SelectedIndexChanged += OnEffectTypeChanged;
            //
            // _effectTypeLabel
            //
            resources.ApplyResources(_effectTypeLabel, "_effectTypeLabel");
            _effectTypeLabel.Name = "_effectTypeLabel";
            //
            // _parameterPanel
            //
            resources.ApplyResources(_parameterPanel, "_parameterPanel");
            _parameterPanel.Name = "_parameterPanel";
            //
            // reverbStdMenuItem
            //
            reverbStdMenuItem.DropDown = _reverbStdMenu;
            reverbStdMenuItem.Name = "reverbStdMenuItem";
            resources.ApplyResources(reverbStdMenuItem, "reverbStdMenuItem");
            _reverbStdMenu.ItemClicked += OnSystemPresetMenuItemClicked;
            //
            // _reverbStdMenu
            //
            _reverbStdMenu.Items.AddRange(new ToolStripItem[] {
                toolStripMenuItem17,
                toolStripMenuItem18,
                toolStripMenuItem19,
                toolStripMenuItem20,
                toolStripMenuItem21,
                toolStripMenuItem22,
                toolStripMenuItem23,
                toolStripMenuItem24,
                toolStripMenuItem25,
                toolStripMenuItem26,
                toolStripMenuItem27,
                toolStripMenuItem28});
            _reverbStdMenu.Name = "_reverbStdMenu";
            _reverbStdMenu.OwnerItem = reverbStdMenuItem;
            _reverbStdMenu.ShowImageMargin = false;
            resources.ApplyResources(_reverbStdMenu, "_reverbStdMenu");
            //
            // toolStripMenuItem17
            //
            toolStripMenuItem17.Name = "toolStripMenuItem17";
            resources.ApplyResources(toolStripMenuItem17, "toolStripMenuItem17");
            toolStripMenuItem17.Tag = "ReverbStd_OldType1";
            //
            // toolStripMenuItem18
            //
            toolStripMenuItem18.Name = "toolStripMenuItem18";
            resources.ApplyResources(toolStripMenuItem18, "toolStripMenuItem18");
            toolStripMenuItem18.Tag = "ReverbStd_OldType2";
            //
            // toolStripMenuItem19
            //
            toolStripMenuItem19.Name = "toolStripMenuItem19";
            resources.ApplyResources(toolStripMenuItem19, "toolStripMenuItem19");
            toolStripMenuItem19.Tag = "ReverbStd_MetalPipe";
            //
            // toolStripMenuItem20
            //
            toolStripMenuItem20.Name = "toolStripMenuItem20";
            resources.ApplyResources(toolStripMenuItem20, "toolStripMenuItem20");
            toolStripMenuItem20.Tag = "ReverbStd_MetalTank";
            //
            // toolStripMenuItem21
            //
            toolStripMenuItem21.Name = "toolStripMenuItem21";
            resources.ApplyResources(toolStripMenuItem21, "toolStripMenuItem21");
            toolStripMenuItem21.Tag = "ReverbStd_SmallRoom";
            //
            // toolStripMenuItem22
            //
            toolStripMenuItem22.Name = "toolStripMenuItem22";
            resources.ApplyResources(toolStripMenuItem22, "toolStripMenuItem22");
            toolStripMenuItem22.Tag = "ReverbStd_MediumRoom";
            //
            // toolStripMenuItem23
            //
            toolStripMenuItem23.Name = "toolStripMenuItem23";
            resources.ApplyResources(toolStripMenuItem23, "toolStripMenuItem23");
            toolStripMenuItem23.Tag = "ReverbStd_LargeRoom";
            //
            // toolStripMenuItem24
            //
            toolStripMenuItem24.Name = "toolStripMenuItem24";
            resources.ApplyResources(toolStripMenuItem24, "toolStripMenuItem24");
            toolStripMenuItem24.Tag = "ReverbStd_LongRoom";
            //
            // toolStripMenuItem25
            //
            toolStripMenuItem25.Name = "toolStripMenuItem25";
            resources.ApplyResources(toolStripMenuItem25, "toolStripMenuItem25");
            toolStripMenuItem25.Tag = "ReverbStd_SmallHall";
            //
            // toolStripMenuItem26
            //
            toolStripMenuItem26.Name = "toolStripMenuItem26";
            resources.ApplyResources(toolStripMenuItem26, "toolStripMenuItem26");
            toolStripMenuItem26.Tag = "ReverbStd_LargeHall";
            //
            // toolStripMenuItem27
            //
            toolStripMenuItem27.Name = "toolStripMenuItem27";
            resources.ApplyResources(toolStripMenuItem27, "toolStripMenuItem27");
            toolStripMenuItem27.Tag = "ReverbStd_Cavernous";
            //
            // toolStripMenuItem28
            //
            toolStripMenuItem28.Name = "toolStripMenuItem28";
            resources.ApplyResources(toolStripMenuItem28, "toolStripMenuItem28");
            toolStripMenuItem28.Tag = "ReverbStd_Cathedral";
            //
            // chorusMenuItem
            //
            chorusMenuItem.DropDown = _chorusMenu;
            chorusMenuItem.Name = "chorusMenuItem";
            resources.ApplyResources(chorusMenuItem, "chorusMenuItem");
            _chorusMenu.ItemClicked += OnSystemPresetMenuItemClicked;
            //
            // _chorusMenu
            //
            _chorusMenu.Items.AddRange(new ToolStripItem[] {
                toolStripMenuItem29,
                toolStripMenuItem30,
                toolStripMenuItem31,
                toolStripMenuItem32,
                toolStripMenuItem33,
                toolStripMenuItem34,
                toolStripMenuItem35,
                toolStripMenuItem36,
                toolStripMenuItem37});
            _chorusMenu.Name = "_chorusMenu";
            _chorusMenu.OwnerItem = chorusMenuItem;
            _chorusMenu.ShowImageMargin = false;
            resources.ApplyResources(_chorusMenu, "_chorusMenu");
            //
            // toolStripMenuItem29
            //
            toolStripMenuItem29.Name = "toolStripMenuItem29";
            resources.ApplyResources(toolStripMenuItem29, "toolStripMenuItem29");
            toolStripMenuItem29.Tag = "Chorus_Type1";
            //
            // toolStripMenuItem30
            //
            toolStripMenuItem30.Name = "toolStripMenuItem30";
            resources.ApplyResources(toolStripMenuItem30, "toolStripMenuItem30");
            toolStripMenuItem30.Tag = "Chorus_Type2";
            //
            // toolStripMenuItem31
            //
            toolStripMenuItem31.Name = "toolStripMenuItem31";
            resources.ApplyResources(toolStripMenuItem31, "toolStripMenuItem31");
            toolStripMenuItem31.Tag = "Chorus_Type3";
            //
            // toolStripMenuItem32
            //
            toolStripMenuItem32.Name = "toolStripMenuItem32";
            resources.ApplyResources(toolStripMenuItem32, "toolStripMenuItem32");
            toolStripMenuItem32.Tag = "Chorus_Flanger1";
            //
            // toolStripMenuItem33
            //
            toolStripMenuItem33.Name = "toolStripMenuItem33";
            resources.ApplyResources(toolStripMenuItem33, "toolStripMenuItem33");
            toolStripMenuItem33.Tag = "Chorus_Flanger2";
            //
            // toolStripMenuItem34
            //
            toolStripMenuItem34.Name = "toolStripMenuItem34";
            resources.ApplyResources(toolStripMenuItem34, "toolStripMenuItem34");
            toolStripMenuItem34.Tag = "Chorus_Echo1";
            //
            // toolStripMenuItem35
            //
            toolStripMenuItem35.Name = "toolStripMenuItem35";
            resources.ApplyResources(toolStripMenuItem35, "toolStripMenuItem35");
            toolStripMenuItem35.Tag = "Chorus_Echo2";
            //
            // toolStripMenuItem36
            //
            toolStripMenuItem36.Name = "toolStripMenuItem36";
            resources.ApplyResources(toolStripMenuItem36, "toolStripMenuItem36");
            toolStripMenuItem36.Tag = "Chorus_Wobble1";
            //
            // toolStripMenuItem37
            //
            toolStripMenuItem37.Name = "toolStripMenuItem37";
            resources.ApplyResources(toolStripMenuItem37, "toolStripMenuItem37");
            toolStripMenuItem37.Tag = "Chorus_Wobble2";
            //
            // delayMenuItem
            //
            delayMenuItem.DropDown = _delayMenu;
            delayMenuItem.Name = "delayMenuItem";
            resources.ApplyResources(delayMenuItem, "delayMenuItem");
            _delayMenu.ItemClicked += OnSystemPresetMenuItemClicked;
            //
            // _delayMenu
            //
            _delayMenu.Items.AddRange(new ToolStripItem[] {
                toolStripMenuItem38,
                toolStripMenuItem39,
                toolStripMenuItem40,
                toolStripMenuItem41});
            _delayMenu.Name = "_delayMenu";
            _delayMenu.OwnerItem = delayMenuItem;
            _delayMenu.ShowImageMargin = false;
            resources.ApplyResources(_delayMenu, "_delayMenu");
            //
            // toolStripMenuItem38
            //
            toolStripMenuItem38.Name = "toolStripMenuItem38";
            resources.ApplyResources(toolStripMenuItem38, "toolStripMenuItem38");
            toolStripMenuItem38.Tag = "Delay_Type1";
            //
            // toolStripMenuItem39
            //
            toolStripMenuItem39.Name = "toolStripMenuItem39";
            resources.ApplyResources(toolStripMenuItem39, "toolStripMenuItem39");
            toolStripMenuItem39.Tag = "Delay_Type2";
            //
            // toolStripMenuItem40
            //
            toolStripMenuItem40.Name = "toolStripMenuItem40";
            resources.ApplyResources(toolStripMenuItem40, "toolStripMenuItem40");
            toolStripMenuItem40.Tag = "Delay_Flange1";
            //
            // toolStripMenuItem41
            //
            toolStripMenuItem41.Name = "toolStripMenuItem41";
            resources.ApplyResources(toolStripMenuItem41, "toolStripMenuItem41");
            toolStripMenuItem41.Tag = "Delay_Flange2";
            //
            // reverbHiMenuItem
            //
            reverbHiMenuItem.DropDown = reverbHiMenu;
            reverbHiMenuItem.Name = "reverbHiMenuItem";
            resources.ApplyResources(reverbHiMenuItem, "reverbHiMenuItem");
            reverbHiMenu.ItemClicked += OnSystemPresetMenuItemClicked;
            //
            // _reverbHiMenu
            //
            reverbHiMenu.Items.AddRange(new ToolStripItem[] {
                toolStripMenuItem1,
                toolStripMenuItem2,
                toolStripMenuItem6,
                toolStripMenuItem7,
                toolStripMenuItem8,
                toolStripMenuItem9,
                toolStripMenuItem10,
                toolStripMenuItem11,
                toolStripMenuItem12,
                toolStripMenuItem13,
                toolStripMenuItem14,
                toolStripMenuItem15});
            reverbHiMenu.Name = "_reverbHiMenu";
            reverbHiMenu.OwnerItem = reverbHiMenuItem;
            reverbHiMenu.ShowImageMargin = false;
            resources.ApplyResources(reverbHiMenu, "_reverbHiMenu");
            //
            // toolStripMenuItem1
            //
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            toolStripMenuItem1.Tag = "ReverbHi_OldType1";
            //
            // toolStripMenuItem2
            //
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            toolStripMenuItem2.Tag = "ReverbHi_OldType2";
            //
            // toolStripMenuItem6
            //
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(toolStripMenuItem6, "toolStripMenuItem6");
            toolStripMenuItem6.Tag = "ReverbHi_MetalPipe";
            //
            // toolStripMenuItem7
            //
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(toolStripMenuItem7, "toolStripMenuItem7");
            toolStripMenuItem7.Tag = "ReverbHi_MetalTank";
            //
            // toolStripMenuItem8
            //
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(toolStripMenuItem8, "toolStripMenuItem8");
            toolStripMenuItem8.Tag = "ReverbHi_SmallRoom";
            //
            // toolStripMenuItem9
            //
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(toolStripMenuItem9, "toolStripMenuItem9");
            toolStripMenuItem9.Tag = "ReverbHi_MediumRoom";
            //
            // toolStripMenuItem10
            //
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(toolStripMenuItem10, "toolStripMenuItem10");
            toolStripMenuItem10.Tag = "ReverbHi_LargeRoom";
            //
            // toolStripMenuItem11
            //
            toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(toolStripMenuItem11, "toolStripMenuItem11");
            toolStripMenuItem11.Tag = "ReverbHi_LongRoom";
            //
            // toolStripMenuItem12
            //
            toolStripMenuItem12.Name = "toolStripMenuItem12";
            resources.ApplyResources(toolStripMenuItem12, "toolStripMenuItem12");
            toolStripMenuItem12.Tag = "ReverbHi_SmallHall";
            //
            // toolStripMenuItem13
            //
            toolStripMenuItem13.Name = "toolStripMenuItem13";
            resources.ApplyResources(toolStripMenuItem13, "toolStripMenuItem13");
            toolStripMenuItem13.Tag = "ReverbHi_LargeHall";
            //
            // toolStripMenuItem14
            //
            toolStripMenuItem14.Name = "toolStripMenuItem14";
            resources.ApplyResources(toolStripMenuItem14, "toolStripMenuItem14");
            toolStripMenuItem14.Tag = "ReverbHi_Cavernous";
            //
            // toolStripMenuItem15
            //
            toolStripMenuItem15.Name = "toolStripMenuItem15";
            resources.ApplyResources(toolStripMenuItem15, "toolStripMenuItem15");
            toolStripMenuItem15.Tag = "ReverbHi_Cathedral";
            //
            // _systemPresetMenu
            //
            _systemPresetMenu.Items.AddRange(new ToolStripItem[] {
                reverbHiMenuItem,
                reverbStdMenuItem,
                chorusMenuItem,
                delayMenuItem});
            _systemPresetMenu.Name = "_systemPresetMenu";
            _systemPresetMenu.ShowImageMargin = false;
            resources.ApplyResources(_systemPresetMenu, "_systemPresetMenu");
            //
            // EffectParameterPane
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(parameterGroup);
            MinimumSize = new Size(430, 0);
            Name = "EffectParameterPane";
            parameterGroup.ResumeLayout(false);
            parameterGroup.PerformLayout();
            _reverbStdMenu.ResumeLayout(false);
            _chorusMenu.ResumeLayout(false);
            _delayMenu.ResumeLayout(false);
            reverbHiMenu.ResumeLayout(false);
            _systemPresetMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Button that raises MouseActivating from its window procedure, ahead of its own handling
        /// of the press and of the Click that follows it.
        /// </summary>
        private class MenuPresetButton : Button
        {
            private EventHandler MouseActivate;

            public event EventHandler MouseActivating
            {
                add { MouseActivate += value; }
                remove { MouseActivate -= value; }
            }

            public virtual void OnMouseActivating(EventArgs e)
            {
                // Returns when no handler is attached, so raising the event without subscribers is
                // allowed.
                if (MouseActivate == null) { return; }

                MouseActivate(this, e);
            }

            /// <summary>
            /// WM_MOUSEACTIVATE arrives before the button's Click, which lets the pane check the
            /// menu state while the menu is still up. Mono sends it to no button: there the press
            /// (WM_LBUTTONDOWN) stands for it, after the menu has closed.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                int WM_MOUSEACTIVATE = 0x0021;
                int WM_LBUTTONDOWN = 0x0201;
                // Raised before base.WndProc, so subscribers see the menu state before the button
                // processes the message.
                if (m.Msg == WM_MOUSEACTIVATE || m.Msg == WM_LBUTTONDOWN)
                {
                    OnMouseActivating(new EventArgs());
                }

                base.WndProc(ref m);
            }
        }
    }
}
