/*
 * Keeps a component's children and their Parent links in step. Every change goes through
 * Collection<T>'s protected hooks, which set or clear Parent, raise CollectionChanged and tell the
 * owner through OnComponentsAdded or OnComponentsRemoved. Replacing and clearing are built from
 * single removes and inserts, so listeners only ever see one-item Add and Remove events.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The children of a component; an item added gets the component as its parent.
    /// </summary>
    public class ComponentList : Collection<Component>, INotifyCollectionChanged
    {
        private readonly Component _owner;

        /// <summary>
        /// Creates the children of the owner.
        /// </summary>
        public ComponentList(Component owner)
        {
            _owner = owner;
        }

        /// <summary>Raised when a child is added or removed.</summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected override void InsertItem(int index, Component item)
        {
            base.InsertItem(index, item);
            // Parent is set after the item is stored and before any notification, so handlers find
            // it in the list with its new parent.
            item.Parent = _owner;
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
            _owner.OnComponentsAdded(new Component[] { item });
        }

        protected override void RemoveItem(int index)
        {
            Component item = this[index];
            base.RemoveItem(index);
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
            _owner.OnComponentsRemoved(new Component[] { item });
            // Parent is cleared last, so CollectionChanged and OnComponentsRemoved handlers can
            // still reach the owner through the removed item.
            item.Parent = null;
        }

        protected override void SetItem(int index, Component item)
        {
            // A replacement raises a Remove and then an Add at the same index, not a Replace
            // event.
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            while (this.Count > 0)
            {
                // Removing from the end keeps the remaining indices stable; clearing three items
                // raises Remove at 2, then 1, then 0.
                RemoveItem(this.Count - 1);
            }
        }

        private void OnChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged(this, e);
            }
        }
    }
}
