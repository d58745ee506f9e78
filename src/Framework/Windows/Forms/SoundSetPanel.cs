/*
 * Builds one tab per item kind, each holding a list whose adapter gets the sound set's items of
 * that kind. The stream tab is split, with a second list showing the tracks of the first selected
 * stream sound. Column layouts are kept by list name in headerAdapters, loaded from the project
 * configuration and written back whenever a width changes. Commands reach the panel through
 * ICommandTarget and are resolved in commandBindings, where the preview bindings are found by
 * reflection on the runtime type. Copy writes tab-separated key=value lines; Paste and file drops
 * turn lines or files into new children of the container allowed by ClipboardService's tables,
 * then mark the document dirty and reload the lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Documents;
using BraraTia.SoundFoundation.Projects;
using BraraTia.SoundMaker.Framework.Commands;
using BraraTia.SoundMaker.Preview.Service;
using BraraTia.SoundMaker.Windows.Forms.CommandHandlers;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The document panel of a sound set: one list per kind of item (stream sounds with the
    /// tracks of the selected one, wave sounds, sequence sounds, banks), with the columns of the
    /// project configuration, where a changed column width goes back. Edits, copies and pastes items, takes dropped files, and binds the
    /// preview commands to the methods a derived panel declares.
    /// </summary>
    public class SoundSetPanel : UserControl, ICommandTarget, IQueryCommandParameter
    {
        /// <summary>
        /// Gives the tab order and the type each tab lists. The key also becomes the tab's text and
        /// the name under which its column layout is stored.
        /// </summary>
        private static readonly KeyValuePair<string, Type>[] Kinds =
        {
            new KeyValuePair<string, Type>("StreamSound", typeof(StreamSound)),
            new KeyValuePair<string, Type>("WaveSound", typeof(WaveSound)),
            new KeyValuePair<string, Type>("SequenceSound", typeof(SequenceSound)),
            new KeyValuePair<string, Type>("Bank", typeof(SoundSetBank)),
        };

        private readonly TabControl tabControl = new TabControl();
        /// <summary>
        /// Keyed by list name; the configuration applier reads and writes these same layouts.
        /// </summary>
        private readonly ListHeaderAdapterDictionary headerAdapters = new ListHeaderAdapterDictionary();
        /// <summary>
        /// Maps every list, the track list included, to the type it shows. Paste, drops and
        /// ActiveListCtrl rely on this map.
        /// </summary>
        private readonly Dictionary<CommonListCtrl, Type> listKinds = new Dictionary<CommonListCtrl, Type>();
        private readonly CommandBindingCollection commandBindings = new CommandBindingCollection();
        /// <summary>
        /// Assigned while the stream tab is built, so every member that reads it depends on Kinds
        /// containing StreamSound.
        /// </summary>
        private readonly CommonListCtrl trackList;

        /// <summary>
        /// Creates the panel of the sound set document.
        /// </summary>
        public SoundSetPanel(DocumentReference soundSetDocReference)
        {
            // The reference must hold a SoundSetDocument; any other document type makes this cast
            // throw.
            this.SoundSetDocument = (SoundSetDocument)soundSetDocReference.Document;
            this.tabControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.tabControl);

            foreach (KeyValuePair<string, Type> kind in Kinds)
            {
                TabPage page = new TabPage(kind.Key);
                CommonListCtrl list = this.CreateList(kind.Key, kind.Value);
                // Only the stream tab gets the split. The track list is created here, before any
                // selection event can refill it.
                if (kind.Value == typeof(StreamSound))
                {
                    this.trackList = this.CreateList("StreamSoundTrack", typeof(StreamSoundTrack));
                    SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
                    split.Panel1.Controls.Add(list);
                    split.Panel2.Controls.Add(this.trackList);
                    page.Controls.Add(split);
                    list.SelectedIndexChanged += delegate { this.UpdateTrackList(); };
                }
                else
                {
                    page.Controls.Add(list);
                }
                this.tabControl.TabPages.Add(page);
            }
            // A tab change alters ActiveListCtrl and so the state of commands, so the main
            // window's command UI is rebuilt.
            this.tabControl.SelectedIndexChanged += delegate { FormsApplication.Instance.UIService.MainWindow.BuildCommandUI(); };

            FormsApplication application = FormsApplication.Instance;
            // Stored layouts are applied by list name before the lists are filled. With no
            // application or configuration, the default columns from CreateList remain.
            if (application != null && application.ProjectConfiguration != null && application.ProjectConfiguration.Lists != null)
            {
                application.UIService.CreateListConfigurationApplier(this.headerAdapters).Apply(application.ProjectConfiguration.Lists);
            }
            this.UpdateLists();
            // The static event keeps a reference to this panel until OnClosed removes the handler.
            SndEdit.StateChanged += this.OnSndEditStateChanged;
            // This virtual call runs inside the base constructor, so a derived override executes
            // before the derived constructor body.
            this.InitializeCommandBindings();
            // Width handlers are attached only after the configuration is applied, so width
            // changes made while loading trigger no write-back.
            foreach (CommonListCtrl list in this.listKinds.Keys)
            {
                list.ColumnWidthChanged += delegate { this.ExtractListConfiguration(); };
            }
        }

        /// <summary>Raised to preview an item; the sender is the item.</summary>
        public event EventHandler PreviewPlay;

        /// <summary>Raised to mute or unmute a stream track in previews; the sender is the track.</summary>
        public event EventHandler PreviewMute;

        /// <summary>Raised to preview a stream track alone; the sender is the track.</summary>
        public event EventHandler PreviewSoloPlay;

        /// <summary>Gets the document the panel shows.</summary>
        public SoundSetDocument SoundSetDocument { get; private set; }

        /// <summary>Gets the list of the selected tab, or the track list while it or its cell editor has the focus.</summary>
        public CommonListCtrl ActiveListCtrl
        {
            get
            {
                // ContainsFocus is also true while an in-place editor inside the track list has
                // focus, so commands then act on tracks even though the tab's own list is the
                // stream list.
                if (this.trackList.ContainsFocus)
                {
                    return this.trackList;
                }
                TabPage page = this.tabControl.SelectedTab;
                // Picks the list the selected page contains, skipping the track list, which the
                // stream page also contains. Returns null when no tab is selected.
                return page == null ? null : this.listKinds.Keys.FirstOrDefault(list => list != this.trackList && page.Contains(list));
            }
        }

        /// <summary>
        /// Gets the items commands act on: the selected items, none in a read-only document.
        /// </summary>
        public virtual Component[] TargetComponents
        {
            get
            {
                // A read-only document reports no targets, so selection-based commands, Copy
                // included, find nothing to act on.
                if (this.SoundSetDocument.IsReadOnly || this.ActiveListCtrl == null)
                {
                    return new Component[0];
                }
                return this.ActiveListCtrl.GetComponentsBySelectedItem();
            }
        }

        /// <summary>Gets the main window.</summary>
        protected MainWindow MainWindow
        {
            get { return FormsApplication.Instance.UIService.MainWindow; }
        }

        /// <summary>
        /// Called when the panel becomes the active document; shows edits made elsewhere, such as in the find results.
        /// </summary>
        public virtual void Activated()
        {
            this.UpdateListTexts();
        }

        /// <summary>
        /// Called when the panel's document is closed.
        /// </summary>
        public virtual void OnClosed()
        {
            SndEdit.StateChanged -= this.OnSndEditStateChanged;
        }

        /// <summary>
        /// Shows the sound set's items again.
        /// </summary>
        public void UpdateLists()
        {
            // Items are matched with IsInstanceOfType, so an item appears in every list whose type
            // it derives from.
            Component[] components = this.SoundSetDocument.SoundSet.GetDescendantsAndSelf().ToArray();
            foreach (KeyValuePair<CommonListCtrl, Type> pair in this.listKinds.Where(p => p.Key != this.trackList))
            {
                pair.Key.Adapter.Items = components.Where(component => pair.Value.IsInstanceOfType(component)).ToArray();
            }
            // The track list is refilled last, from the stream list's current selection.
            this.UpdateTrackList();
        }

        /// <summary>
        /// Shows the texts of the listed items again, as the items now are.
        /// </summary>
        public void UpdateListTexts()
        {
            foreach (CommonListCtrl list in this.listKinds.Keys)
            {
                list.UpdateTexts();
            }
        }

        /// <summary>
        /// Command handlers ask the panel for these two names; any other name gets null.
        /// </summary>
        object IQueryCommandParameter.GetParameter(string parameterName)
        {
            switch (parameterName)
            {
                case "TargetComponentService":
                    return FormsApplication.Instance == null ? null : FormsApplication.Instance.ProjectService;
                case "TargetComponents":
                    return this.TargetComponents;
            }
            return null;
        }

        ICommandTarget ICommandTarget.FindTarget(Command command)
        {
            // The panel claims only commands it has a binding for and returns null for all others.
            return this.commandBindings.Contains(command.ID) ? this : null;
        }

        CommandStatus ICommandTarget.QueryStatus(Command command)
        {
            // Bindings are looked up on every call, so bindings added after construction are
            // honored too.
            return this.commandBindings.Contains(command.ID) ? this.commandBindings[command.ID].QueryStatus(command) : CommandStatus.NotSupported;
        }

        bool ICommandTarget.Execute(Command command)
        {
            return this.commandBindings.Contains(command.ID) && this.commandBindings[command.ID].Execute(command);
        }

        /// <summary>
        /// Returns the selected sounds of the active list.
        /// </summary>
        protected Sound[] GetSelectedSoundsFromListControl()
        {
            // Selected items that are not of type Sound are dropped.
            return this.ActiveListCtrl == null ? new Sound[0] : this.ActiveListCtrl.GetComponentsBySelectedItem().OfType<Sound>().ToArray();
        }

        /// <summary>
        /// Creates a list control.
        /// </summary>
        protected virtual CommonListCtrl CreateListCtrl()
        {
            return new CommonListCtrl();
        }

        /// <summary>
        /// Creates the adapter of a list.
        /// </summary>
        protected virtual CommonListAdapter CreateListAdapter()
        {
            return new CommonListAdapter();
        }

        /// <summary>
        /// Binds the command handlers that act on the selected items (Output wave file, Convert
        /// SMF file, and Open text sequence for wave only while the panel's
        /// IsTextSequenceToWaveFileEnabled, where its class has one, says so), and the preview commands to the methods of the panel's class that carry
        /// their names: QueryStatusPlay with ExecutePlay and ExecutePlayKeySpaceWithShift,
        /// QueryStatusRegisterOnPreviewBank with ExecuteRegisterOnPreviewBank.
        /// </summary>
        protected virtual void InitializeCommandBindings()
        {
            // Looks up IsTextSequenceToWaveFileEnabled on the runtime type. If it exists, it is
            // called with no arguments and its bool result decides whether this binding is made;
            // if it is absent, the binding is always made.
            MethodInfo textSequenceGate = this.GetType().GetMethod("IsTextSequenceToWaveFileEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (textSequenceGate == null || (bool)textSequenceGate.Invoke(this, null))
            {
                this.BindCommand(new CommandBinding(this, new OpenTextSequenceForWaveHandler(this)));
            }
            this.BindCommand(new CommandBinding(this, new QueryAndOutputWaveFileHandler(this)));
            this.BindCommand(new CommandBinding(this, new QueryAndConvertSmfFileHandlerCafe(this)));
            // Each of these binds only when both named methods exist on the panel's class with a
            // single Command parameter. Otherwise the command stays unbound and QueryStatus
            // reports NotSupported.
            this.BindCommand(PreviewCommands.Play, "QueryStatusPlay", "ExecutePlay");
            this.BindCommand(PreviewCommands.PlayKeySpaceWithShift, "QueryStatusPlay", "ExecutePlayKeySpaceWithShift");
            this.BindCommand(PreviewCommands.RegisterOnPreviewBankFromPanel, "QueryStatusRegisterOnPreviewBank", "ExecuteRegisterOnPreviewBank");
        }

        /// <summary>
        /// Binds a command on the panel.
        /// </summary>
        protected void BindCommand(CommandBinding binding)
        {
            this.commandBindings.Add(binding);
        }

        /// <summary>
        /// Copies the selected items to the clipboard as text.
        /// </summary>
        protected virtual bool Copy()
        {
            // With no targets, including in a read-only document, Copy returns false, and Ctrl+C
            // then goes on to normal key processing.
            Component[] components = this.TargetComponents;
            if (components.Length == 0)
            {
                return false;
            }
            StringBuilder text = new StringBuilder();
            // Each selected item is written together with all its descendants, so copying a stream
            // sound also copies its tracks.
            foreach (Component component in components.SelectMany(c => c.GetDescendantsAndSelf()))
            {
                // Items without a text kind are skipped. Each written line is the kind followed by
                // a tab-separated key=value for every parameter; for example, parameters A=1 and
                // B=2 give "<kind>\tA=1\tB=2".
                string kind = GetTextKind(component);
                if (kind != null)
                {
                    text.Append(kind);
                    foreach (string key in component.Parameters.Keys)
                    {
                        text.Append('\t').Append(key).Append('=').Append(component.Parameters.GetValue(key).ToString());
                    }
                    text.AppendLine();
                }
            }
            Clipboard.SetText(text.ToString());
            return true;
        }

        /// <summary>
        /// Adds the items of the clipboard text to the sound set, each of the type its container
        /// takes (ClipboardService.TypeChildrenTypeTable); a line of a kind the active list does
        /// not show is left out, and a track goes to the sound pasted before it.
        /// </summary>
        protected virtual bool Paste()
        {
            if (this.SoundSetDocument.IsReadOnly || this.ActiveListCtrl == null || !Clipboard.ContainsText())
            {
                return false;
            }

            // The active list's type decides where lines go: into the selected stream sound for
            // the track list, and otherwise into the first container that takes that type.
            Type kind = this.listKinds[this.ActiveListCtrl];
            Component parent = kind == typeof(StreamSoundTrack) ? this.GetSelectedStreamSound() : this.FindContainer(kind);
            Component lastSound = null;
            bool pasted = false;
            // Splitting on both '\r' and '\n' with empty entries removed drops blank lines. Lines
            // whose first field is not in TextTypeTable are skipped.
            foreach (string line in Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = line.Split('\t');
                Type[] types;
                if (!ClipboardService.TextTypeTable.TryGetValue(fields[0], out types))
                {
                    continue;
                }

                // A track line goes into the last sound pasted directly into parent. With the
                // stream list active, the lines "stream, track, track" rebuild one stream sound
                // holding both tracks, and a track line with no pasted sound yet falls back to
                // parent.
                Component target = types.Any(type => typeof(StreamSoundTrack).IsAssignableFrom(type)) && lastSound != null ? lastSound : parent;
                Type childType = target == null ? null : GetChildType(target.GetType());
                // A line is used only when one of its kind's types accepts the target's child
                // type; a line of a kind the target cannot hold is left out.
                if (childType == null || !types.Any(type => type.IsAssignableFrom(childType)))
                {
                    continue;
                }

                // The new item is always the container's child type rather than the copied item's
                // own type, so the table decides what a pasted line becomes.
                Component component = (Component)Activator.CreateInstance(childType);
                foreach (string field in fields.Skip(1))
                {
                    // Only the first '=' splits a field, so "a=b=c" sets key a to "b=c". A field
                    // without '=', a field starting with '=', or a key the new item lacks is
                    // ignored.
                    int separator = field.IndexOf('=');
                    string key = separator < 0 ? field : field.Substring(0, separator);
                    if (separator > 0 && component.Parameters.ContainsKey(key))
                    {
                        component.Parameters.GetValue(key).Parse(field.Substring(separator + 1));
                    }
                }
                target.Children.Add(component);
                if (target == parent)
                {
                    lastSound = component;
                }
                pasted = true;
            }

            // The document is marked dirty and the lists are reloaded once, and only if something
            // was added. The return value tells ProcessCmdKey whether Ctrl+V was consumed.
            if (pasted)
            {
                this.SoundSetDocument.Dirty = true;
                this.UpdateLists();
            }
            return pasted;
        }

        /// <summary>
        /// Returns whether an item made from a dropped file may join the sound set, with the
        /// message to show when not.
        /// </summary>
        protected virtual bool ValidateSoundSetItemForDragDrop(Component parent, Component component, out string message)
        {
            // The base accepts every item. An override that refuses an item can return a message,
            // which is shown when it is not empty.
            message = string.Empty;
            return true;
        }

        /// <inheritdoc/>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Copy and Paste get these keys first; when either returns false, the key goes on to
            // the base processing.
            if (keyData == (Keys.Control | Keys.C) && this.Copy())
            {
                return true;
            }
            if (keyData == (Keys.Control | Keys.V) && this.Paste())
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private CommonListCtrl CreateList(string name, Type kind)
        {
            // The virtual factories let a derived panel supply its own list and adapter types.
            CommonListCtrl list = this.CreateListCtrl();
            list.Dock = DockStyle.Fill;
            list.Adapter = this.CreateListAdapter();
            // Any value edited in place marks the document dirty.
            list.Adapter.ValueChanged += delegate { this.SoundSetDocument.Dirty = true; };
            // The default layout is a single Name column, replaced by a single FilePath column for
            // tracks. Stored layouts applied later replace these, looked up by list name.
            list.HeaderAdapter = new ListHeaderAdapter()
            {
                Columns = new List<HeaderColumnData>() { new HeaderColumnData() { Name = "Name", Text = "Name", Length = 160, Visible = true } },
            };
            if (kind == typeof(StreamSoundTrack))
            {
                list.HeaderAdapter.Columns = new List<HeaderColumnData>() { new HeaderColumnData() { Name = "FilePath", Text = "FilePath", Length = 300, Visible = true } };
            }
            // This name keys the stored layout, so it has to match the name used in the project
            // configuration.
            this.headerAdapters[name] = list.HeaderAdapter;
            this.listKinds.Add(list, kind);
            // Files can be dropped on every list except the track list.
            list.AllowDrop = kind != typeof(StreamSoundTrack);
            list.KeyDown += this.OnListKeyDown;
            // A selection change rebuilds the command UI so command states follow the selection.
            list.SelectedIndexChanged += delegate { FormsApplication.Instance.UIService.MainWindow.BuildCommandUI(); };
            list.DragEnter += this.OnListDragEnter;
            list.DragDrop += this.OnListDragDrop;
            return list;
        }

        private void ExtractListConfiguration()
        {
            FormsApplication application = FormsApplication.Instance;
            if (application != null && application.ProjectConfiguration != null && application.ProjectConfiguration.Lists != null)
            {
                // Writes the current widths of all lists back into the configuration on every
                // width change.
                application.UIService.CreateListConfigurationApplier(this.headerAdapters).Extract(application.ProjectConfiguration.Lists);
            }
        }

        private void BindCommand(Command command, string queryStatusName, string executeName)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Both methods are searched on the runtime type, public or not. CreateDelegate binds
            // them to this instance and throws if a found method does not fit its handler
            // delegate.
            MethodInfo queryStatus = this.GetType().GetMethod(queryStatusName, flags, null, new[] { typeof(Command) }, null);
            MethodInfo execute = this.GetType().GetMethod(executeName, flags, null, new[] { typeof(Command) }, null);
            if (queryStatus != null && execute != null)
            {
                this.BindCommand(new CommandBinding(
                    this,
                    command.ID,
                    (CommandBinding.QueryStatusHandler)Delegate.CreateDelegate(typeof(CommandBinding.QueryStatusHandler), this, queryStatus),
                    (CommandBinding.ExecuteHandler)Delegate.CreateDelegate(typeof(CommandBinding.ExecuteHandler), this, execute)));
            }
        }

        private void OnListKeyDown(object sender, KeyEventArgs e)
        {
            // Keys act on the first selected item only; with nothing selected, the list's own
            // handling takes the key.
            Component[] components = ((CommonListCtrl)sender).GetComponentsBySelectedItem();
            if (components.Length == 0)
            {
                return;
            }

            EventHandler handler = null;
            // Enter previews from any list, while M and S mute or solo only in the track list.
            // With no subscriber the key is not marked handled.
            if (e.KeyCode == Keys.Enter)
            {
                handler = this.PreviewPlay;
            }
            else if (e.KeyCode == Keys.M && sender == this.trackList)
            {
                handler = this.PreviewMute;
            }
            else if (e.KeyCode == Keys.S && sender == this.trackList)
            {
                handler = this.PreviewSoloPlay;
            }

            if (handler != null)
            {
                handler(components[0], EventArgs.Empty);
                e.Handled = true;
            }
        }

        private void OnListDragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are offered Copy, and none while the document is read-only.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) && !this.SoundSetDocument.IsReadOnly ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OnListDragDrop(object sender, DragEventArgs e)
        {
            string[] filePaths = e.Data.GetData(DataFormats.FileDrop) as string[];
            // Dropped files go into the first container that takes the list's type, not into the
            // selected item.
            Component parent = this.FindContainer(this.listKinds[(CommonListCtrl)sender]);
            Type childType = parent == null ? null : GetChildType(parent.GetType());
            if (filePaths == null || childType == null)
            {
                return;
            }

            foreach (string filePath in filePaths)
            {
                // Each file becomes a new item of the container's child type, named after the file
                // without its extension; for example, Loop.wav becomes Loop.
                Component component = (Component)Activator.CreateInstance(childType);
                component.Name = Path.GetFileNameWithoutExtension(filePath);
                Component fileOwner = component;
                // A stream sound keeps its file in a child of its own child type, so one such
                // child is created to hold the path.
                if (component is StreamSound)
                {
                    fileOwner = (Component)Activator.CreateInstance(GetChildType(childType));
                    component.Children.Add(fileOwner);
                }
                // The path is set only where the item has a FilePath parameter.
                if (fileOwner.Parameters.ContainsKey("FilePath"))
                {
                    fileOwner.Parameters.GetValue("FilePath").Value = filePath;
                }

                string message;
                // Validation sees the complete item, with its child, before it joins the set. A
                // refused file is skipped and the remaining files are still added.
                if (!this.ValidateSoundSetItemForDragDrop(parent, component, out message))
                {
                    if (!string.IsNullOrEmpty(message))
                    {
                        FormsApplication.Instance.UIService.ShowMessageBox(message);
                    }
                    continue;
                }
                parent.Children.Add(component);
                this.SoundSetDocument.Dirty = true;
            }
            // The lists reload even when every file was refused.
            this.UpdateLists();
        }

        private void OnSndEditStateChanged(object sender, EventArgs e)
        {
            this.UpdateListTexts();
        }

        private void UpdateTrackList()
        {
            StreamSound sound = this.GetSelectedStreamSound();
            // With no selected stream sound the track list is emptied. Otherwise it shows the
            // selected sound's direct children.
            this.trackList.Adapter.Items = sound == null ? new Component[0] : sound.Children.ToArray();
        }

        private StreamSound GetSelectedStreamSound()
        {
            // First would throw if no list showed StreamSound, but Kinds always creates one. Only
            // the first selected stream sound is used.
            CommonListCtrl streamList = this.listKinds.First(pair => pair.Value == typeof(StreamSound)).Key;
            return streamList.GetComponentsBySelectedItem().OfType<StreamSound>().FirstOrDefault();
        }

        private Component FindContainer(Type kind)
        {
            // Searches the set and its descendants, in GetDescendantsAndSelf order, for the first
            // item that is not a Sound and whose child type fits the kind. Sounds are excluded, so
            // a stream sound is never chosen. Returns null when nothing fits.
            return this.SoundSetDocument.SoundSet.GetDescendantsAndSelf().FirstOrDefault(component =>
            {
                Type childType = GetChildType(component.GetType());
                return childType != null && kind.IsAssignableFrom(childType) && !(component is Sound);
            });
        }

        private static Type GetChildType(Type parentType)
        {
            // Walks up the base types so a derived class uses its base's entry; the most derived
            // entry wins. Returns null when no class in the chain has one.
            for (Type type = parentType; type != null; type = type.BaseType)
            {
                Type childType;
                if (ClipboardService.TypeChildrenTypeTable.TryGetValue(type, out childType))
                {
                    return childType;
                }
            }
            return null;
        }

        private static string GetTextKind(Component component)
        {
            // The first table entry whose types include one the item is an instance of gives its
            // kind. Null means the item is left out of the copy.
            return ClipboardService.TextTypeTable
                .Where(pair => pair.Value.Any(type => type.IsInstanceOfType(component)))
                .Select(pair => pair.Key)
                .FirstOrDefault();
        }
    }
}
