/*
 * A document panel for one bank file. It shows the instruments in a top list, the selected
 * instrument's velocity regions below, and an on-screen keyboard at the bottom. Choosing an
 * instrument calls ProgramChange. A mouse press on the drawn keyboard goes through Play and Stop,
 * while the letter keys go through NoteOn and NoteOff and are tracked so that auto-repeat does not
 * restart a note. The sound calls are empty virtuals for subclasses to fill. The panel holds an
 * open bank reference from its constructor and closes it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The document panel of a bank: its instruments, the velocity regions of the selected one,
    /// and a keyboard that plays the selected instrument. Choosing an instrument changes the
    /// program; a mouse press on a key plays it; the keys Z S X D C V G B H N J M play the octave
    /// from middle C.
    /// </summary>
    public class BankPanel : UserControl
    {
        /// <summary>
        /// A character's index in this string is its semitone above MiddleC: Z is 0 (key 60), S is
        /// 1 (61), and M is 11 (71).
        /// </summary>
        private const string PcKeyboardKeys = "ZSXDCVGBHNJM";
        private const int MiddleC = 60;

        private readonly BankServiceReference bankServiceReference;
        /// <summary>
        /// Keys pressed with the mouse are raised as events and handled in the constructor.
        /// </summary>
        private readonly KeyboardControl keyboard = new KeyboardControl() { Dock = DockStyle.Bottom, Height = 60 };
        /// <summary>
        /// The velocity used for both mouse and letter-key notes, limited to 1 through 127 and
        /// starting at 100.
        /// </summary>
        private readonly NumericUpDown velocityEdit = new NumericUpDown() { Minimum = 1, Maximum = 127, Value = 100, Dock = DockStyle.Right, Width = 60 };
        private readonly Label keyLabel = new Label() { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        /// <summary>
        /// Holds the keys whose letter is held down. Repeated key-down messages find the key
        /// already present and do not start a second note.
        /// </summary>
        private readonly HashSet<int> pcKeysDown = new HashSet<int>();

        /// <summary>
        /// Opens the bank file and shows it.
        /// </summary>
        public BankPanel(string filePath)
        {
            this.FilePath = filePath;
            this.Text = Path.GetFileNameWithoutExtension(filePath);
            // The reference stays open for the panel's lifetime; Dispose closes it.
            this.bankServiceReference = FormsApplication.Instance.BankServices.OpenItem(filePath);
            // A reload of the bank rebuilds both lists from the new document.
            this.bankServiceReference.Target.Reloaded += delegate { this.UpdateLists(); };

            // The list names "Instrument" and "VelocityRegion" are also the keys used at 770 to
            // find their headers when saved layouts are applied.
            this.CurrentListCtrl = this.CreateList("Instrument", "Name", "ProgramNo");
            this.PercussionListPanel = new PercussionListPanel(this.CreateList("VelocityRegion", "FilePath", "OriginalKey", "InterpolationType")) { Dock = DockStyle.Fill };
            // Every selection change updates the region list and, when an instrument is selected,
            // changes the program.
            this.CurrentListCtrl.SelectedIndexChanged += delegate { this.OnInstrumentSelected(); };

            Panel keyPanel = new Panel() { Dock = DockStyle.Bottom, Height = 24 };
            keyPanel.Controls.Add(this.keyLabel);
            keyPanel.Controls.Add(this.velocityEdit);
            SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(this.CurrentListCtrl);
            split.Panel2.Controls.Add(this.PercussionListPanel);
            // Docking is laid out in reverse order of adding, so the keyboard takes the bottom
            // edge first, the key panel sits above it, and the split fills what is left.
            // Reordering these Adds changes that layout.
            this.Controls.Add(split);
            this.Controls.Add(keyPanel);
            this.Controls.Add(this.keyboard);

            // A mouse press highlights the key and plays it at the current velocity.
            this.keyboard.KeyPressed += delegate(object sender, KeyboardEventArgs e)
            {
                this.SelectedKeyboardKey = e.Key;
                this.Play(e.Key, (int)this.velocityEdit.Value);
            };
            this.keyboard.KeyReleased += delegate { this.Stop(); };

            FormsApplication application = FormsApplication.Instance;
            // Saved column layouts are applied only when a project configuration with lists
            // exists; otherwise the default columns from CreateList stay.
            if (application.ProjectConfiguration != null && application.ProjectConfiguration.Lists != null)
            {
                ListHeaderAdapterDictionary headers = new ListHeaderAdapterDictionary()
                {
                    { "Instrument", this.CurrentListCtrl.HeaderAdapter },
                    { "VelocityRegion", this.PercussionListPanel.PercussionList.HeaderAdapter },
                };
                application.UIService.CreateListConfigurationApplier(headers).Apply(application.ProjectConfiguration.Lists);
            }
            // Fills the lists before binding commands, so bindings already see the first
            // instrument selection.
            this.UpdateLists();
            this.InitializeCommandBindings();
        }

        /// <summary>Gets the bank file's path.</summary>
        public string FilePath { get; private set; }

        /// <summary>Gets the bank document.</summary>
        public BankDocument BankDocument
        {
            get { return this.bankServiceReference.Target.BankDocument; }
        }

        /// <summary>Gets the project's bank item of this file, or null.</summary>
        public SoundSetBank SoundSetBank
        {
            get
            {
                SoundProjectService service = FormsApplication.Instance.ProjectService;
                // Null when no project is open or no bank in it has this path. Both paths are made
                // full with GetFullPath, which resolves relative paths against the current
                // directory, and compared ignoring case. Banks with an empty path are skipped
                // before GetFullPath could throw on them.
                return service == null || !service.IsOpened ? null : service.Project.GetDescendantsAndSelf().OfType<SoundSetBank>()
                    .FirstOrDefault(bank => !string.IsNullOrEmpty(bank.FilePath) &&
                        string.Equals(Path.GetFullPath(bank.FilePath), Path.GetFullPath(this.FilePath), StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>Gets the instrument list.</summary>
        public CommonListCtrl CurrentListCtrl { get; private set; }

        /// <summary>Gets the panel of the selected instrument's velocity regions.</summary>
        public PercussionListPanel PercussionListPanel { get; private set; }

        /// <summary>Sets the key shown as played.</summary>
        public int SelectedKeyboardKey
        {
            set
            {
                this.keyboard.SelectedKey = value;
                this.keyLabel.Text = "Key " + value;
            }
        }

        /// <summary>Sets the velocity shown.</summary>
        public int SelectedVelocity
        {
            // Clamps instead of letting NumericUpDown throw: 200 becomes 127, and 0 becomes 1.
            set { this.velocityEdit.Value = Math.Max(this.velocityEdit.Minimum, Math.Min(this.velocityEdit.Maximum, value)); }
        }

        private Instrument SelectedInstrument
        {
            // Takes the first Instrument among the selected items, or null when none is selected.
            get { return this.CurrentListCtrl.GetComponentsBySelectedItem().OfType<Instrument>().FirstOrDefault(); }
        }

        /// <summary>
        /// Called when the panel stops being the active document.
        /// </summary>
        public virtual void Deactivated()
        {
        }

        /// <summary>
        /// Binds the panel's commands.
        /// </summary>
        protected virtual void InitializeCommandBindings()
        {
        }

        /// <summary>
        /// Creates the adapter of a list.
        /// </summary>
        protected virtual CommonListAdapter CreateListAdapter()
        {
            return new CommonListAdapter();
        }

        /// <summary>
        /// Selects the instrument of a bank for the notes that follow.
        /// </summary>
        protected virtual void ProgramChange(BankDocument bankDocument, Instrument instrument)
        {
        }

        /// <summary>
        /// Selects an instrument of this bank for the notes that follow.
        /// </summary>
        protected virtual void ProgramChange(Instrument instrument)
        {
            // Passes this panel's own document to the overload that does the work.
            this.ProgramChange(this.BankDocument, instrument);
        }

        /// <summary>
        /// Starts a note of a program.
        /// </summary>
        protected virtual void NoteOn(int programNo, int key, int velocity)
        {
        }

        /// <summary>
        /// Ends a note.
        /// </summary>
        protected virtual void NoteOff(int key)
        {
        }

        /// <summary>
        /// Plays one note, ending the one played before.
        /// </summary>
        protected virtual void Play(int key, int velocity)
        {
        }

        /// <summary>
        /// Ends the note played.
        /// </summary>
        protected virtual void Stop()
        {
        }

        /// <inheritdoc/>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Example: 'D' is at index 3, so it plays key 63. The char cast keeps only the low 16
            // bits, so the modifier flags above them are dropped, and Shift+D gives the same index
            // as D.
            int index = PcKeyboardKeys.IndexOf((char)keyData);
            Instrument instrument = this.SelectedInstrument;
            // Letter keys do nothing here when no instrument is selected and fall through to the
            // base handling.
            if (msg.Msg == 0x0100 && index >= 0 && instrument != null)
            {
                int key = MiddleC + index;
                if (this.pcKeysDown.Add(key))
                {
                    this.SelectedKeyboardKey = key;
                    this.NoteOn(instrument.ProgramNo, key, (int)this.velocityEdit.Value);
                }
                // Returns true even for a repeated key, so the key is consumed and never reaches
                // the lists as typing.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <inheritdoc/>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            int index = PcKeyboardKeys.IndexOf((char)e.KeyCode);
            // Only keys recorded as down are ended. A note that began before the instrument was
            // deselected still gets its NoteOff, because the key set, not the selection, decides.
            if (index >= 0 && this.pcKeysDown.Remove(MiddleC + index))
            {
                this.NoteOff(MiddleC + index);
            }
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops any sounding note before the bank reference is closed.
                this.Stop();
                this.bankServiceReference.Close();
            }
            base.Dispose(disposing);
        }

        private CommonListCtrl CreateList(string name, params string[] columns)
        {
            CommonListCtrl list = new CommonListCtrl() { Dock = DockStyle.Fill };
            list.Adapter = this.CreateListAdapter();
            // Any edit made through a list marks the bank document dirty.
            list.Adapter.ValueChanged += delegate { this.BankDocument.Dirty = true; };
            // Every column starts visible, 120 wide, with its name as its header text, until saved
            // layouts replace them.
            list.HeaderAdapter.Columns = columns
                .Select(column => new HeaderColumnData() { Name = column, Text = column, Length = 120, Visible = true })
                .ToList();
            // Key-up events go to the focused list, not the panel. Forwarding them here lets a
            // released letter key still reach the NoteOff logic.
            list.KeyUp += delegate(object sender, KeyEventArgs e) { this.OnKeyUp(e); };
            return list;
        }

        private void UpdateLists()
        {
            // Only direct children of the bank are listed as instruments.
            this.CurrentListCtrl.Adapter.Items = this.BankDocument.Bank.Children.OfType<Instrument>().ToArray();
            this.OnInstrumentSelected();
        }

        private void OnInstrumentSelected()
        {
            Instrument instrument = this.SelectedInstrument;
            // Velocity regions are collected from all descendants of the instrument. With nothing
            // selected, the list is given an empty array rather than null.
            this.PercussionListPanel.PercussionList.Adapter.Items = instrument == null
                ? new Component[0]
                : instrument.GetDescendantsAndSelf().OfType<VelocityRegion>().ToArray();
            if (instrument != null)
            {
                this.ProgramChange(instrument);
            }
        }

        /// <summary>
        /// The key of a keyboard event.
        /// </summary>
        private class KeyboardEventArgs : EventArgs
        {
            public KeyboardEventArgs(int key)
            {
                this.Key = key;
            }

            public int Key { get; private set; }
        }

        /// <summary>
        /// Five octaves of keys from C2, drawn side by side, black keys dark.
        /// </summary>
        private class KeyboardControl : Control
        {
            /// <summary>
            /// With 60 keys starting at 36, the keyboard covers keys 36 through 95.
            /// </summary>
            private const int FirstKey = 36;
            private const int KeyCount = 60;
            /// <summary>
            /// -1 matches no drawn key, so nothing is highlighted until a key is set.
            /// </summary>
            private int selectedKey = -1;

            public KeyboardControl()
            {
                // Drawing off-screen first keeps the whole keyboard from flickering when
                // Invalidate repaints it.
                this.DoubleBuffered = true;
            }

            public event EventHandler<KeyboardEventArgs> KeyPressed;

            public event EventHandler KeyReleased;

            public int SelectedKey
            {
                set
                {
                    this.selectedKey = value;
                    // Repaints so that the highlight moves to the new key.
                    this.Invalidate();
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // Example: a width of 600 gives each key 10 pixels.
                float width = (float)this.Width / KeyCount;
                for (int i = 0; i < KeyCount; i++)
                {
                    int key = FirstKey + i;
                    // The key modulo 12 picks a position in a 12-character pattern, and '1' marks
                    // a dark key. For example, 61 % 12 is 1, which is '1', so key 61 is drawn
                    // dark, while 60 % 12 is 0, so key 60 is drawn light.
                    bool black = "010100101010"[key % 12] == '1';
                    // The selected key's colour takes precedence over its black or white colour.
                    Brush brush = key == this.selectedKey ? Brushes.SkyBlue : black ? Brushes.Black : Brushes.White;
                    // One pixel short of the full height, so the bottom edge of the outline stays
                    // inside the control.
                    RectangleF rect = new RectangleF(i * width, 0, width, this.Height - 1);
                    e.Graphics.FillRectangle(brush, rect);
                    e.Graphics.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                // Example: with a width of 600, X of 125 gives 125 * 60 / 600 = 12, which is key
                // 48. Math.Max keeps a zero width from dividing by zero, and the bounds check
                // rejects presses that map outside the keys.
                int index = e.X * KeyCount / Math.Max(1, this.Width);
                if (index >= 0 && index < KeyCount && this.KeyPressed != null)
                {
                    this.KeyPressed(this, new KeyboardEventArgs(FirstKey + index));
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                // The release event carries no key and fires for every mouse-up, whatever key was
                // pressed.
                if (this.KeyReleased != null)
                {
                    this.KeyReleased(this, EventArgs.Empty);
                }
            }
        }
    }
}
