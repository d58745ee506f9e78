using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// A list row showing a component's parameters.
    /// </summary>
    public class ComponentListItem
    {
        /// <summary>
        /// Creates the row of a component.
        /// </summary>
        public ComponentListItem(Component target)
        {
            this.Target = target;
        }

        /// <summary>The component the row shows.</summary>
        public Component Target { get; private set; }

        /// <summary>
        /// Returns the text of the named parameter; empty when the component has none.
        /// </summary>
        public virtual string GetValueText(string name)
        {
            return this.Target.Parameters.ContainsKey(name) ? this.Target.Parameters.GetValue(name).ToString() : string.Empty;
        }
    }
}
