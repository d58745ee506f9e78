using System;
using System.Collections.Generic;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// A list row that also shows values that are no parameters of its component, each read by a
    /// getter.
    /// </summary>
    public class CommonListItem : ComponentListItem
    {
        /// <summary>
        /// Creates the row of a component.
        /// </summary>
        public CommonListItem(Component target)
            : base(target)
        {
            this.ConstValueGetters = new Dictionary<string, Func<Component, object>>();
        }

        /// <summary>The getters of the values that are no parameters, by column name.</summary>
        public Dictionary<string, Func<Component, object>> ConstValueGetters { get; private set; }

        /// <inheritdoc/>
        public override string GetValueText(string name)
        {
            Func<Component, object> getter;
            if (this.ConstValueGetters.TryGetValue(name, out getter))
            {
                object value = getter(this.Target);
                return value == null ? string.Empty : value.ToString();
            }
            return base.GetValueText(name);
        }
    }
}
