using System;
using System.Collections.Generic;
using BraraTia.SoundFoundation.Core;
using BraraTia.SoundFoundation.Core.Parameters;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Gives a list control its rows, one per component, and stores the values edited in it.
    /// </summary>
    public class CommonListAdapter
    {
        private Component[] items = new Component[0];

        /// <summary>
        /// Creates an adapter without rows.
        /// </summary>
        public CommonListAdapter()
        {
            this.Setters = new Dictionary<string, Action<Component, object>>();
            this.ListItemCreator = component => new ComponentListItem(component);
        }

        /// <summary>Raised when the rows are replaced.</summary>
        public event EventHandler ItemsChanged;

        /// <summary>Raised when a value has been edited; the sender is the component.</summary>
        public event EventHandler ValueChanged;

        /// <summary>The setters of the values that are no parameters, by column name.</summary>
        public Dictionary<string, Action<Component, object>> Setters { get; private set; }

        /// <summary>Creates the row of a component.</summary>
        public Func<Component, ComponentListItem> ListItemCreator { get; set; }

        /// <summary>Gets or sets the components shown, one per row.</summary>
        public Component[] Items
        {
            get { return this.items; }
            set
            {
                this.items = value;
                if (this.ItemsChanged != null)
                {
                    this.ItemsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Stores an edited value: through the column's setter, or into the parameter, which must
        /// then validate; an invalid value is taken back and its result returned.
        /// </summary>
        public ValidationResult SetValue(Component component, string name, object value)
        {
            Action<Component, object> setter;
            if (this.Setters.TryGetValue(name, out setter))
            {
                setter(component, value);
            }
            else
            {
                IParameterValue parameter = component.Parameters.GetValue(name);
                object oldValue = parameter.Value;
                try
                {
                    if (value is string)
                    {
                        parameter.Parse((string)value);
                    }
                    else
                    {
                        parameter.Value = value;
                    }
                }
                catch (Exception e)
                {
                    return new ValidationResult(false, e.Message);
                }

                ValidationResult result = parameter.Validate();
                if (!result.IsValid)
                {
                    parameter.Value = oldValue;
                    return result;
                }
            }

            if (this.ValueChanged != null)
            {
                this.ValueChanged(component, EventArgs.Empty);
            }
            return new ValidationResult(true, string.Empty);
        }
    }
}
