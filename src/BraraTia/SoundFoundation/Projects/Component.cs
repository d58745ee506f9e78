using System.Collections.Generic;
using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// An item of the sound project model: its parameters, its children and its parent.
    /// </summary>
    public class Component
    {
        private readonly ParameterDictionary _parameters = new ParameterDictionary();
        private readonly ComponentList _children;

        /// <summary>
        /// Creates a component with its Name and IsEnabled parameters.
        /// </summary>
        public Component()
        {
            _children = new ComponentList(this);
            AddParameter("Name", new ParameterValue<string>(string.Empty));
            AddParameter("IsEnabled", new ParameterValue<bool>(true));
        }

        /// <summary>The parameters.</summary>
        public IParameterDictionary Parameters
        {
            get { return _parameters; }
        }

        /// <summary>The children.</summary>
        public ComponentList Children
        {
            get { return _children; }
        }

        /// <summary>The parent, or null.</summary>
        public Component Parent { get; internal set; }

        /// <summary>The name.</summary>
        public string Name
        {
            get { return GetValue<string>("Name"); }
            set { SetValue("Name", value); }
        }

        /// <summary>Whether the component is enabled.</summary>
        public bool IsEnabled
        {
            get { return GetValue<bool>("IsEnabled"); }
            set { SetValue("IsEnabled", value); }
        }

        /// <summary>
        /// Returns this component and all its descendants.
        /// </summary>
        public IEnumerable<Component> GetDescendantsAndSelf()
        {
            yield return this;
            foreach (Component child in _children)
            {
                foreach (Component component in child.GetDescendantsAndSelf())
                {
                    yield return component;
                }
            }
        }

        /// <summary>
        /// Adds a parameter.
        /// </summary>
        protected void AddParameter(string key, IParameterValue value)
        {
            _parameters.AddValue(key, value);
        }

        /// <summary>
        /// Returns the value of a parameter.
        /// </summary>
        protected T GetValue<T>(string key)
        {
            return (T)_parameters.GetValue(key).Value;
        }

        /// <summary>
        /// Sets the value of a parameter.
        /// </summary>
        protected void SetValue<T>(string key, T value)
        {
            _parameters.GetValue(key).Value = value;
        }

        /// <summary>
        /// Called when components join the tree below this one; passes them up to the parent.
        /// </summary>
        protected internal virtual void OnComponentsAdded(Component[] components)
        {
            if (this.Parent != null)
            {
                this.Parent.OnComponentsAdded(components);
            }
        }

        /// <summary>
        /// Called when components leave the tree below this one; passes them up to the parent.
        /// </summary>
        protected internal virtual void OnComponentsRemoved(Component[] components)
        {
            if (this.Parent != null)
            {
                this.Parent.OnComponentsRemoved(components);
            }
        }
    }
}
