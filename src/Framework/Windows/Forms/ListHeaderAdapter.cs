using System;
using System.Collections.Generic;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The columns of a list's header, shared by the list controls that show them.
    /// </summary>
    public class ListHeaderAdapter
    {
        private List<HeaderColumnData> columns = new List<HeaderColumnData>();

        /// <summary>Raised when the columns are replaced.</summary>
        public event EventHandler ColumnsChanged;

        /// <summary>Gets or sets the columns, in display order.</summary>
        public List<HeaderColumnData> Columns
        {
            get { return this.columns; }
            set
            {
                this.columns = value;
                if (this.ColumnsChanged != null)
                {
                    this.ColumnsChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
