using System.Windows.Forms;
using BraraTia.SoundFoundation.Core.Parameters;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Edits a list cell by choosing one of the values of its argument.
    /// </summary>
    public class DropDownListInplaceEditor : ComboBox
    {
        /// <summary>
        /// Creates the editor offering the argument's values.
        /// </summary>
        public DropDownListInplaceEditor(Argument argument)
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Items.AddRange(argument.Items);
        }

        /// <summary>
        /// The values a drop-down list cell offers.
        /// </summary>
        public class Argument : IInplaceEditorArgument
        {
            /// <summary>
            /// Creates the argument offering the given values.
            /// </summary>
            public Argument(IParameterValue[] items)
            {
                this.Items = items;
            }

            /// <summary>The values offered.</summary>
            public IParameterValue[] Items { get; private set; }
        }
    }
}
