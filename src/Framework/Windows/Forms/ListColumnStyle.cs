using System;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// How a list column of a parameter is edited: its editor kind ("Integer", "Text",
    /// "DropDownList" ...), the type of its values and the argument of its editor.
    /// </summary>
    public class ListColumnStyle
    {
        /// <summary>
        /// Creates the style of a column edited without an argument.
        /// </summary>
        public ListColumnStyle(string name, string styleName, Type valueType)
            : this(name, styleName, valueType, null)
        {
        }

        /// <summary>
        /// Creates the style of a column whose editor takes the argument's editor argument.
        /// </summary>
        public ListColumnStyle(string name, string styleName, Type valueType, ListSubItemArgument argument)
        {
            this.Name = name;
            this.StyleName = styleName;
            this.ValueType = valueType;
            this.Argument = argument;
        }

        /// <summary>The name of the parameter the column shows.</summary>
        public string Name { get; private set; }

        /// <summary>The editor kind.</summary>
        public string StyleName { get; private set; }

        /// <summary>The type of the column's values.</summary>
        public Type ValueType { get; private set; }

        /// <summary>The argument of the editor, or null.</summary>
        public ListSubItemArgument Argument { get; private set; }
    }
}
