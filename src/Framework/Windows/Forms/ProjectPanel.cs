/*
 * Shows the open project as a tree of its components and lets the user drag, open or play them.
 * Setting Project hooks the project's add and remove events, and every such event or any "Name"
 * change rebuilds the whole tree from the project. Each node's Tag is its component, and drag,
 * open and the command parameter all read it from there. Commands reach the panel only through the
 * bindings added with BindCommand, and the selected component is given to them as the
 * "TargetComponents" parameter.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BraraTia.SoundFoundation.CommandHandlers;
using BraraTia.SoundFoundation.Commands;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The project tree: the project, its sound sets and their items. Items can be dragged (as
    /// component data); a double click or Enter opens a bank, or plays a sound.
    /// </summary>
    public class ProjectPanel : UserControl, ICommandTarget, IQueryCommandParameter
    {
        private readonly TreeView treeView = new TreeView() { Dock = DockStyle.Fill, HideSelection = false };
        private readonly CommandBindingCollection commandBindings = new CommandBindingCollection();
        private SoundProject project;
        /// <summary>
        /// The node under the last mouse press; a drag carries this node's component, not the
        /// selected node's.
        /// </summary>
        private TreeNode pressedNode;

        /// <summary>
        /// Creates an empty tree.
        /// </summary>
        public ProjectPanel()
        {
            this.Controls.Add(this.treeView);
            // A press on empty space records null, so dragging from there carries nothing.
            this.treeView.MouseDown += delegate(object sender, MouseEventArgs e) { this.pressedNode = this.treeView.GetNodeAt(e.Location); };
            this.treeView.ItemDrag += delegate(object sender, ItemDragEventArgs e)
            {
                Component component = this.pressedNode == null ? null : this.pressedNode.Tag as Component;
                if (component != null)
                {
                    this.DoDragDrop(ComponentDataObject.Create(new[] { component }), DragDropEffects.Copy | DragDropEffects.Link);
                }
            };
            this.treeView.NodeMouseDoubleClick += delegate(object sender, TreeNodeMouseClickEventArgs e) { this.OpenNode(e.Node); };
            this.treeView.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && this.treeView.SelectedNode != null)
                {
                    this.OpenNode(this.treeView.SelectedNode);
                    // Marking Enter handled keeps it from going any further once a node has been
                    // opened.
                    e.Handled = true;
                }
            };
        }

        /// <summary>Raised to play a sound opened in the tree; the sender is the sound.</summary>
        public event EventHandler PreviewPlay;

        /// <summary>Gets or sets the project shown; null shows nothing.</summary>
        public SoundProject Project
        {
            get { return this.project; }
            set
            {
                // The old project is unhooked first, so it can no longer rebuild this tree.
                if (this.project != null)
                {
                    this.project.ComponentsAdded -= this.OnComponentsChanged;
                    this.project.ComponentsRemoved -= this.OnComponentsChanged;
                }
                this.project = value;
                if (this.project != null)
                {
                    this.project.ComponentsAdded += this.OnComponentsChanged;
                    this.project.ComponentsRemoved += this.OnComponentsChanged;
                }
                // Also runs when the value is null, which empties the tree.
                this.UpdateTree();
            }
        }

        /// <summary>Gets the selected item, as an array of one; empty without a selection.</summary>
        public Component[] TargetComponents
        {
            get
            {
                Component component = this.treeView.SelectedNode == null ? null : this.treeView.SelectedNode.Tag as Component;
                // Never returns null; with no selection, or a node without a component, the array
                // is empty.
                return component == null ? new Component[0] : new[] { component };
            }
        }

        /// <summary>
        /// Binds a command on the panel.
        /// </summary>
        public void BindCommand(CommandBinding binding)
        {
            this.commandBindings.Add(binding);
        }

        ICommandTarget ICommandTarget.FindTarget(Command command)
        {
            // The panel is a command target only for the IDs bound on it.
            return this.commandBindings.Contains(command.ID) ? this : null;
        }

        CommandStatus ICommandTarget.QueryStatus(Command command)
        {
            // Unbound commands report NotSupported, so the command can be looked for elsewhere.
            return this.commandBindings.Contains(command.ID) ? this.commandBindings[command.ID].QueryStatus(command) : CommandStatus.NotSupported;
        }

        bool ICommandTarget.Execute(Command command)
        {
            // An unbound command returns false without running anything.
            return this.commandBindings.Contains(command.ID) && this.commandBindings[command.ID].Execute(command);
        }

        object IQueryCommandParameter.GetParameter(string parameterName)
        {
            // The selection is given only under that exact name and only when something is
            // selected; otherwise the caller gets null.
            return parameterName == "TargetComponents" && this.TargetComponents.Length > 0 ? this.TargetComponents : null;
        }

        private void OpenNode(TreeNode node)
        {
            SoundSetBank bank = node.Tag as SoundSetBank;
            // A bank without a file path is not opened; with a path it opens, or brings forward,
            // its tab in the main window.
            if (bank != null && !string.IsNullOrEmpty(bank.FilePath))
            {
                FormsApplication.Instance.UIService.MainWindow.OpenBankPanel(bank.FilePath);
            }
            else if (node.Tag is Sound && this.PreviewPlay != null)
            {
                // Other nodes, such as sound sets, do nothing when opened.
                this.PreviewPlay(node.Tag, EventArgs.Empty);
            }
        }

        private void UpdateTree()
        {
            // The whole tree is rebuilt, so selection and expansion are lost and only the root is
            // expanded again.
            this.treeView.BeginUpdate();
            this.treeView.Nodes.Clear();
            if (this.project != null)
            {
                TreeNode root = CreateNode(this.project);
                this.treeView.Nodes.Add(root);
                root.Expand();
            }
            this.treeView.EndUpdate();
        }

        private TreeNode CreateNode(Component component)
        {
            // A component with no name is shown under its type's name.
            TreeNode node = new TreeNode(string.IsNullOrEmpty(component.Name) ? component.GetType().Name : component.Name) { Tag = component };
            component.Parameters.ParameterValueChanged -= this.OnParameterValueChanged;
            // Removing before adding keeps one handler per component, however often the tree is
            // rebuilt.
            component.Parameters.ParameterValueChanged += this.OnParameterValueChanged;
            // Stream sound tracks and everything below them are left out of the tree; every other
            // child is added recursively.
            node.Nodes.AddRange(component.Children.Where(child => !(child is StreamSoundTrack)).Select(CreateNode).ToArray());
            return node;
        }

        private void OnComponentsChanged(object sender, ComponentEventArgs e)
        {
            this.UpdateTree();
        }

        private void OnParameterValueChanged(object sender, ParameterEventArgs e)
        {
            // Only a change of "Name" alters the tree's text, so other parameter changes are
            // ignored.
            if (e.Key == "Name")
            {
                this.UpdateTree();
            }
        }
    }
}
