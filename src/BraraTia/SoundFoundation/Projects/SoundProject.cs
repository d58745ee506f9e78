using System.Collections.Generic;
using System.Linq;
using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// A sound project: the realtime-edit ports; its children are the sound sets.
    /// </summary>
    public class SoundProject : Component
    {
        /// <summary>
        /// Creates a project with the default ports.
        /// </summary>
        public SoundProject()
        {
            AddParameter("SyncPort", new ParameterValue<int>(4));
            AddParameter("FuncPort", new ParameterValue<int>(5));
            AddParameter("CtrlPort", new ParameterValue<int>(6));
        }

        /// <summary>Raised when components join the project's tree.</summary>
        public event ComponentEventHandler ComponentsAdded;

        /// <summary>Raised when components leave the project's tree.</summary>
        public event ComponentEventHandler ComponentsRemoved;

        /// <summary>The default stream buffer size of the sound archive player.</summary>
        public static int SoundArchivePlayerStreamBufferDefalutSize { get; set; }

        /// <summary>The stream buffer size added per extension of the sound archive player.</summary>
        public static int SoundArchivePlayerStreamBufferExtensionSize { get; set; }

        /// <summary>The port of the realtime-edit sync channel.</summary>
        public int SyncPort
        {
            get { return GetValue<int>("SyncPort"); }
            set { SetValue("SyncPort", value); }
        }

        /// <summary>The port of the realtime-edit function channel.</summary>
        public int FuncPort
        {
            get { return GetValue<int>("FuncPort"); }
            set { SetValue("FuncPort", value); }
        }

        /// <summary>The port of the realtime-edit control channel.</summary>
        public int CtrlPort
        {
            get { return GetValue<int>("CtrlPort"); }
            set { SetValue("CtrlPort", value); }
        }

        /// <summary>
        /// Returns the components of the project with the name.
        /// </summary>
        public Component[] FindComponents(string name)
        {
            return GetDescendantsAndSelf().Where(component => component.Name == name).ToArray();
        }

        protected internal override void OnComponentsAdded(Component[] components)
        {
            if (ComponentsAdded != null)
            {
                ComponentsAdded(this, new ComponentEventArgs(components));
            }
        }

        protected internal override void OnComponentsRemoved(Component[] components)
        {
            if (ComponentsRemoved != null)
            {
                ComponentsRemoved(this, new ComponentEventArgs(components));
            }
        }
    }
}
