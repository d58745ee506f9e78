using System;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// Handles an event on components.
    /// </summary>
    public delegate void ComponentEventHandler(object sender, ComponentEventArgs e);

    /// <summary>
    /// The data of an event on components.
    /// </summary>
    public class ComponentEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the data.
        /// </summary>
        public ComponentEventArgs(Component[] components)
        {
            this.Components = components;
        }

        /// <summary>The components.</summary>
        public Component[] Components { get; private set; }
    }
}
