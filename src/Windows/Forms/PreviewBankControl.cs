/*
 * A Windows Forms control shows one preview bank slot: the bank's index in a header panel, and the
 * name and icon of the SoundSetBank attached to the wrapped PreviewBankCafe. Attaching assigns
 * PreviewBankCafe.Item, and the bank's ItemChanged event calls back into UpdateItem, which moves
 * the parameter-change subscription to the new item and refreshes the label and icon. Selection
 * and focus are kept in two flags that choose one of three colour sets, all derived from system
 * colours. Items can also arrive by drag and drop: file drops go to the main window, while
 * serialized project data is parsed as XML to find a name in the project's component dictionary.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundFoundation;
using BraraTia.SoundFoundation.Windows.Forms;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.LiveEdit;
using BraraTia.SoundFoundation.Misc;
using BraraTia.SoundMaker.Framework.Windows;
using BraraTia.SoundMaker.Framework;
using BraraTia.SoundMaker.Framework.Resources;
using BraraTia.SoundMaker.Framework.Misc;
using BraraTia.SoundMaker.Data.Schemas;
using BraraTia.SoundMaker.Preview;
using BraraTia.ToolDevelopmentKit;

namespace BraraTia.SoundMaker.Windows.Forms
{
    public class PreviewBankControl : NUserControl
    {
        /// <summary>
        /// A handler returns true when it has consumed the key, and ProcessDialogKey then stops
        /// without default handling.
        /// </summary>
        public delegate bool DialogKeyEventHandler(Object sender, KeyEventArgs e);

        /// <summary>
        /// Custom data format name; drag events read a byte array under this name and parse it as
        /// an XML document.
        /// </summary>
        private const string ClipboardDataName = "BraraTiaSoundMakerData";
        /// <summary>
        /// Win32 message sent when a click lands on a window that is not active; WndProc answers it
        /// with MA_ACTIVATE, which activates the window without discarding the click.
        /// </summary>
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int MA_ACTIVATE = 1;

        private static class Images
        {
            /// <summary>
            /// Values from Stream upward are the indices of the images in the order the static
            /// constructor adds them, so the two lists must stay in step; None is -1 and means no
            /// icon is drawn.
            /// </summary>
            public enum IconID
            {
                None = -1, Stream, WaveSound, WaveSoundCo, Seq, SeqSet, Bank, WaveArchive,
                Group, Player, SoundSet, Instrument
            };

            private static ImageList _iconImages = new ImageList();
            public static ImageList IconImages { get { return _iconImages; } }
            /// <summary>
            /// WaveSoundCo has no bitmap of its own and reuses the wave sound bitmap, which keeps
            /// every later index aligned with IconID.
            /// </summary>
            static Images()
            {
                _iconImages.ColorDepth = ColorDepth.Depth24Bit;
                _iconImages.ImageSize = new Size(16, 16);
                _iconImages.Images.Add(ImageResource.BitmapIconStreamSound, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconWaveSound, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconWaveSound, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconSequenceSound, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconSequenceSoundSet, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconBank, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconWaveArchive, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconGroup, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconPlayer, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconSoundSet, UIServiceBase.TransparentColor);
                _iconImages.Images.Add(ImageResource.BitmapIconInstrument, UIServiceBase.TransparentColor);
            }
        }
        private PreviewBankCafe previewBank = null;
        /// <summary>
        /// Name of the item to show, kept even when no bank with that name exists so that
        /// UpdateItem can resolve it again after a project reload or close; empty when nothing is
        /// attached.
        /// </summary>
        private string targetItemName = string.Empty;

        public event EventHandler SelectedChanged;
        public event DialogKeyEventHandler DialogKeyProcessed;

        public uint Index { get { return previewBank.Index; } }
        public PreviewBankCafe PreviewBank { get { return previewBank; } }

        /// <summary>
        /// Assigning null goes through Reset, which also clears the stored name and the label; any
        /// other value goes through Attach.
        /// </summary>
        public SoundSetBank Item
        {
            get { return previewBank.Item; }
            set
            {
                if (value == null)
                {
                    Reset();
                }
                else
                {
                    Attach(value);
                }
            }
        }

        public bool Selected
        {
            get { return isSelected; }
            set
            {
                // Selecting an unfocused control calls Focus, which in turn runs OnEnter;
                // UpdateState raises SelectedChanged only when the flag actually changes.
                if (value == isSelected) return;

                UpdateState(value);
                if (isFocused == false)
                {
                    if (value) Focus();
                }
                UpdateColors();
            }
        }

        /// <summary>
        /// All twelve colours are set by InitializeColor on load and on a system colour change;
        /// before that they keep their default values.
        /// </summary>
        Color headerForeColor;
        Color headerBackColor;
        Color headerForeColorSelected;
        Color headerBackColorSelected;
        Color headerForeColorSelectedNoFocus;
        Color headerBackColorSelectedNoFocus;

        Color itemForeColor;
        Color itemBackColor;
        Color itemForeColorSelected;
        Color itemBackColorSelected;
        Color itemForeColorSelectedNoFocus;
        Color itemBackColorSelectedNoFocus;

        /// <summary>
        /// Item whose ParameterValueChanged event this control is subscribed to; it can lag behind
        /// previewBank.Item until UpdateItem brings the two back in line.
        /// </summary>
        private SoundSetBank targetItem = null;
        private bool isSelected = false;
        /// <summary>
        /// True while this control or one of its children has focus and the application is active;
        /// together with isSelected it picks the colour set.
        /// </summary>
        private bool isFocused = false;
        private SoundProjectService ProjectService { get { return FormsApplicationCafe.Instance.ProjectService; } }

        private Images.IconID IconID
        {
            get
            {
                if (Item == null) return Images.IconID.None;
                // Only bank items are ever attached here, so any item shows the bank icon.
                return Images.IconID.Bank;
            }
        }

        private Rectangle ImageRect
        {
            // A 16 by 16 icon placed 3 pixels left of the name label and centred vertically; with
            // a client height of 20 the top is (20 - 16) / 2 = 2.
            get { return new Rectangle(nameLabel.Left - 3 - 16, (ClientRectangle.Height - 16) / 2, 16, 16); }
        }

        private ImageList IconImages { get { return Images.IconImages; } }

        private System.ComponentModel.IContainer components = null;
        private Label indexLabel;
        private Label nameLabel;
        private Panel itemHeader;

        public PreviewBankControl(PreviewBankCafe bank)
        {
            // The control reads this bank in nearly every member, so a null bank is rejected up
            // front.
            Ensure.Argument.NotNull(bank);

            InitializeComponent();

            previewBank = bank;
            indexLabel.Text = bank.Index.ToString();
            // The control subscribes to the bank and to project-wide services; Dispose removes
            // the handlers.
            bank.ItemChanged += OnPreviewBankItemChanged;
            ProjectService.Closed += OnProjectClosed;
            FormsApplicationCafe.Instance.AppActivated += OnAppActivated;
            FormsApplicationCafe.Instance.AppDeactivated += OnAppDeactivated;
        }

        public void Attach(string itemName)
        {
            // A null name is stored as empty so later lookups by name never see null.
            targetItemName = itemName == null ? String.Empty : itemName;
            Attach(GetValidItem(itemName, null));
        }

        public void Attach(SoundSetBank item)
        {
            // Attaching the item already tracked does nothing; otherwise only the bank is changed,
            // and this control refreshes itself through its ItemChanged handler.
            if (targetItem == item) return;
            previewBank.Item = item;
        }

        public void UpdateItem() { UpdateItem(true); }
        public void UpdateItem(bool checkItem)
        {
            // With checkItem, the stored name is looked up again: the current item is kept if it
            // is still listed under that name, otherwise the first SoundSetBank with the name is
            // used, otherwise null.
            if (checkItem) Attach(GetValidItem(targetItemName, Item));

            // The handler is moved from the old item to the new one so a rename of the shown item
            // keeps updating the label and a replaced item no longer does.
            if (targetItem != previewBank.Item)
            {
                if (targetItem != null)
                {
                    targetItem.Parameters.ParameterValueChanged -= OnItemParameterChanged;
                }

                targetItem = previewBank.Item;

                if (targetItem != null)
                {
                    targetItem.Parameters.ParameterValueChanged += OnItemParameterChanged;
                }
            }

            // UpdateName returns early for a null item, so the old text stays until Reset clears
            // it.
            UpdateName();
            Invalidate(ImageRect);
        }

        public void UpdateColors() { UpdateColors(true); }
        public void UpdateColors(bool isActive)
        {
            // Selected and focused in an active application uses the highlight set, selected
            // otherwise uses the no-focus set, and unselected uses the plain set.
            if (isSelected)
            {
                if (isFocused && isActive)
                {
                    indexLabel.ForeColor = headerForeColorSelected;
                    itemHeader.BackColor = headerBackColorSelected;
                    nameLabel.ForeColor = itemForeColorSelected;
                    BackColor = itemBackColorSelected;
                }
                else
                {
                    indexLabel.ForeColor = headerForeColorSelectedNoFocus;
                    itemHeader.BackColor = headerBackColorSelectedNoFocus;
                    nameLabel.ForeColor = itemForeColorSelectedNoFocus;
                    BackColor = itemBackColorSelectedNoFocus;
                }
            }
            else
            {
                indexLabel.ForeColor = headerForeColor;
                itemHeader.BackColor = headerBackColor;
                nameLabel.ForeColor = itemForeColor;
                BackColor = itemBackColor;
            }
            // Invalidate(true) repaints the child labels and header too, since they show the new
            // colours.
            Invalidate(true);
        }

        public void SetActive(bool isActive)
        {
            // Only a real change in focus state triggers a repaint.
            if (isFocused == isActive) return;

            isFocused = isActive;
            UpdateColors();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (DialogKeyProcessed != null)
            {
                if (DialogKeyProcessed(this, new KeyEventArgs(keyData))) return true;
            }
            // While the bank is disabled, Left and Right are reported as handled so they do
            // nothing here.
            if (previewBank.IsEnabled == false)
            {
                switch (keyData)
                {
                    case Keys.Left:
                    case Keys.Right:
                        return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_MOUSEACTIVATE:
                    // Clicking an inactive window moves focus here at once, which selects the
                    // control through OnEnter.
                    Focus();
                    m.Result = new IntPtr(MA_ACTIVATE);
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            InitializeColor();

            // Subscribed on load rather than in the constructor; Dispose removes it along with the
            // other handlers.
            FormsApplicationCafe.Instance.UIService.MainWindow.ProjectReloaded += OnProjectReloaded;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            isFocused = true;
            // Gaining focus also selects the control, raising SelectedChanged when it was not
            // selected.
            UpdateState(true);
            UpdateColors();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            isFocused = false;
            UpdateColors();
        }

        /// <summary>
        /// OnPaint clears the whole area with BackColor itself, so the default background erase is
        /// skipped.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) { }

        protected override void OnSystemColorsChanged(EventArgs e)
        {
            base.OnSystemColorsChanged(e);
            InitializeColor();
        }

        private void InitializeColor()
        {
            headerForeColor = SystemColors.WindowText;
            headerBackColor = SystemColors.Control;

            itemForeColor = SystemColors.WindowText;
            itemBackColor = SystemColors.Window;

            headerForeColorSelected = SystemColors.HighlightText;
            // The header uses the highlight colour scaled to seven eighths; a highlight of (0,
            // 120, 215) gives (0, 105, 188) after integer division.
            headerBackColorSelected = Color.FromArgb(
                SystemColors.Highlight.R * 7 / 8,
                SystemColors.Highlight.G * 7 / 8,
                SystemColors.Highlight.B * 7 / 8);
            itemForeColorSelected = SystemColors.HighlightText;
            // Blend of 192/255 highlight and 63/255 white; the weights add to 255, and each term
            // rounds down, so no channel exceeds 255. A highlight of (0, 120, 215) gives (63, 153,
            // 224).
            itemBackColorSelected = Color.FromArgb(
                SystemColors.Highlight.R * 192 / 255 + Color.White.R * 63 / 255,
                SystemColors.Highlight.G * 192 / 255 + Color.White.G * 63 / 255,
                SystemColors.Highlight.B * 192 / 255 + Color.White.B * 63 / 255);

            headerForeColorSelectedNoFocus = SystemColors.HighlightText;
            headerBackColorSelectedNoFocus = SystemColors.ControlDark;
            itemForeColorSelectedNoFocus = SystemColors.HighlightText;
            // Same blend with weights 160 and 95, which also add to 255; a ControlDark of (160,
            // 160, 160) gives (195, 195, 195).
            itemBackColorSelectedNoFocus = Color.FromArgb(
                SystemColors.ControlDark.R * 160 / 255 + Color.White.R * 95 / 255,
                SystemColors.ControlDark.G * 160 / 255 + Color.White.G * 95 / 255,
                SystemColors.ControlDark.B * 160 / 255 + Color.White.B * 95 / 255);

            UpdateColors();
        }

        private void Reset()
        {
            // The cast selects the SoundSetBank overload, so the stored name is not looked up.
            Attach((SoundSetBank)null);
            targetItemName = string.Empty;
            nameLabel.Text = string.Empty;
        }

        private SoundSetBank GetValidItem(string itemName, SoundSetBank currentItem)
        {
            // The dictionary maps one name to several components; the current item wins if it is
            // among them, otherwise the first SoundSetBank, and a name that is absent or has no
            // bank gives null.
            if (ProjectService.ComponentDictionary.Contains(itemName) == false) return null;
            Component[] componentList = ProjectService.ComponentDictionary[itemName];
            foreach (Component component in componentList)
            {
                if (component == currentItem) return currentItem;
            }
            foreach (Component component in componentList)
            {
                if (component is SoundSetBank) return component as SoundSetBank;
            }
            return null;
        }

        private void UpdateName()
        {
            // A null item leaves both the stored name and the label unchanged.
            if (previewBank.Item == null) return;
            targetItemName = previewBank.Item.Name;
            nameLabel.Text = targetItemName;
        }

        private void UpdateState(bool newState)
        {
            // SelectedChanged fires only on a real change, so repeated selection does not raise
            // it.
            if (isSelected == newState) return;

            isSelected = newState;

            if (SelectedChanged != null) SelectedChanged(this, new EventArgs());
        }

        private string GetTargetItemName(XmlDocument xmlDocument)
        {
            if (xmlDocument == null) return null;
            // The first Bank element under Items is tried before the first SequenceSound element,
            // so a payload holding both resolves to the bank's name.
            XmlElement componentNode = xmlDocument.DocumentElement.SelectSingleNode("Items/Bank[1]") as XmlElement;
            if (componentNode != null)
            {
                return GetTargetItemName(componentNode);
            }
            componentNode = xmlDocument.DocumentElement.SelectSingleNode("Items/SequenceSound[1]") as XmlElement;
            if (componentNode != null)
            {
                return GetTargetItemName(componentNode);
            }
            return null;
        }

        private string GetTargetItemName(XmlElement xmlItem)
        {
            if (xmlItem == null) return null;
            XmlElement parametersNode = xmlItem.SelectSingleNode("Parameters") as XmlElement;
            if (parametersNode == null)
            {
                return null;
            }
            string propertyName;
            string itemName;
            // Only the first Parameter named Name with a non-empty value decides the result: it is
            // returned if the project knows that name, and null is returned otherwise without
            // looking at further parameters.
            foreach (XmlElement propertyNode in parametersNode.GetElementsByTagName("Parameter"))
            {
                propertyName = propertyNode.GetAttribute("Name");
                if (propertyName == null || propertyName != "Name") continue;
                itemName = propertyNode.GetAttribute("Value");
                if (itemName == null || itemName.Length == 0) continue;
                if (ProjectService.ComponentDictionary.Contains(itemName)) return itemName;
                return null;
            }
            return null;
        }

        // events
        private void OnPaint(object sender, PaintEventArgs e)
        {
            // The whole area is cleared and a one-pixel separator is drawn along the bottom edge
            // before the icon, if any.
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawLine(SystemPens.ControlDark, ClientRectangle.Left, ClientRectangle.Bottom - 1, ClientRectangle.Right, ClientRectangle.Bottom - 1);
            if (Images.IconID.None == IconID) return;
            IconImages.Draw(e.Graphics, ImageRect.Location, (int)IconID);
        }

        private void OnAppActivated(object sender, EventArgs e)
        {
            // On activation, focus is taken from whether this control or a child really holds it,
            // since focus may have moved while the application was inactive.
            isFocused = ContainsFocus;
            UpdateColors();
        }

        private void OnAppDeactivated(object sender, EventArgs e)
        {
            isFocused = false;
            UpdateColors();
        }

        /// <summary>
        /// The bank already holds its new item, so the name lookup is skipped and only the
        /// subscription and display are refreshed.
        /// </summary>
        private void OnPreviewBankItemChanged(object sender, EventArgs e) { UpdateItem(false); }

        private void OnItemParameterChanged(object sender, ParameterEventArgs e)
        {
            // Only a change of the Name parameter affects what this control shows.
            if (e.Key != "Name") return;
            UpdateName();
        }

        /// <summary>
        /// After a reload the stored name is resolved against the new project, so the slot
        /// reattaches to a bank with the same name when one exists.
        /// </summary>
        private void OnProjectReloaded(object sender, EventArgs e) { UpdateItem(); }

        private void OnProjectClosed(object sender, EventArgs e) { UpdateItem(); }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            // Files the main window accepts are offered as a copy; otherwise the custom project
            // data is checked.
            if (FormsApplicationCafe.Instance.UIService.MainWindow.CanDropFiles(e))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            byte[] buffer = null;
            if (e.Data.GetDataPresent(ClipboardDataName) == false) return;
            if ((buffer = e.Data.GetData(ClipboardDataName) as byte[]) == null) return;
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while the payload is
            // parsed.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(new MemoryStream(buffer));
            if (GetTargetItemName(xmlDocument) != null)
            {
                // Link is offered only when the payload names an item the project contains; any
                // other payload gets None.
                e.Effect = DragDropEffects.Link;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            // Repeats the same check on every move, so the effect stays right as the pointer
            // moves.
            OnDragEnter(sender, e);
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // Files go to the main window only when it accepts them; any other drop is read as
            // project data.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && FormsApplicationCafe.Instance.UIService.MainWindow.CanDropFiles(e))
            {
                string[] fileNames = e.Data.GetData(DataFormats.FileDrop, false) as string[];
                FormsApplicationCafe.Instance.UIService.MainWindow.DropFiles(fileNames);
                return;
            }
            byte[] buffer = null;
            if (e.Data.GetDataPresent(ClipboardDataName) == false) return;
            if ((buffer = e.Data.GetData(ClipboardDataName) as byte[]) == null) return;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(new MemoryStream(buffer));
            string findItemName = GetTargetItemName(xmlDocument);
            SoundSetBank component = GetValidItem(findItemName, null);
            // When the name has no SoundSetBank, for example a sequence sound, it is passed to the
            // parent panel's Attach when the parent is a PreviewBankPanel, and this slot stays
            // unchanged.
            if (component == null)
            {
                if (Parent is PreviewBankPanel)
                {
                    (Parent as PreviewBankPanel).Attach(findItemName);
                }
                return;
            }
            Attach(component);
        }

        private void OnChildlenEnter(object sender, EventArgs e)
        {
            isFocused = true;
            UpdateColors();
        }

        private void OnChildlenLeave(object sender, EventArgs e)
        {
            isFocused = false;
            UpdateColors();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Each handler added in the constructor, in OnLoad and in UpdateItem is removed here,
            // so the bank, project service, application and main window no longer hold this
            // control.
            if (disposing)
            {
                previewBank.ItemChanged -= OnPreviewBankItemChanged;
                ProjectService.Closed -= OnProjectClosed;
                FormsApplicationCafe.Instance.AppActivated -= OnAppActivated;
                FormsApplicationCafe.Instance.AppDeactivated -= OnAppDeactivated;
                FormsApplicationCafe.Instance.UIService.MainWindow.ProjectReloaded -= OnProjectReloaded;
                if (targetItem != null) targetItem.Parameters.ParameterValueChanged -= OnItemParameterChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes and text of the labels and header come from the resource file through
        /// ApplyResources; the paint and drag handlers are wired here, and AllowDrop enables the
        /// drag events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewBankControl));
            this.indexLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.itemHeader = new System.Windows.Forms.Panel();
            this.itemHeader.SuspendLayout();
            this.SuspendLayout();
            //
            // indexLabel
            //
            this.indexLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.indexLabel, "indexLabel");
            this.indexLabel.Name = "indexLabel";
            //
            // nameLabel
            //
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Name = "nameLabel";
            //
            // itemHeader
            //
            this.itemHeader.BackColor = System.Drawing.SystemColors.Control;
            this.itemHeader.Controls.Add(this.indexLabel);
            resources.ApplyResources(this.itemHeader, "itemHeader");
            this.itemHeader.Name = "itemHeader";
            //
            // PreviewBankControl
            //
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.itemHeader);
            this.Name = "PreviewBankControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.itemHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
