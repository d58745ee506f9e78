using System.Collections.Generic;
using System.Linq;
using BraraTia.SoundMaker.Framework.Configurations.Schemas;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// Applies the column layouts of the project configuration to list headers, and takes them
    /// back from the headers.
    /// </summary>
    public class ListConfigurationApplier
    {
        private readonly ListHeaderAdapterDictionary headerAdapters;

        /// <summary>
        /// Creates the applier of the given header adapters.
        /// </summary>
        public ListConfigurationApplier(ListHeaderAdapterDictionary headerAdapters)
        {
            this.headerAdapters = headerAdapters;
        }

        /// <summary>
        /// Gives each header the columns of the list of its name.
        /// </summary>
        public void Apply(XmlLists lists)
        {
            foreach (XmlList list in lists.List)
            {
                ListHeaderAdapter adapter;
                if (list.Name != null && this.headerAdapters.TryGetValue(list.Name, out adapter))
                {
                    adapter.Columns = list.Column
                        .Select(column => new HeaderColumnData()
                        {
                            Name = column.Name,
                            Text = this.GetHeaderText(column.Name),
                            Length = column.Length,
                            Visible = column.Visible,
                        })
                        .ToList();
                }
            }
        }

        /// <summary>
        /// Returns the header text of a column; the base applier shows the column's name.
        /// </summary>
        protected virtual string GetHeaderText(string name)
        {
            return name;
        }

        /// <summary>
        /// Writes each header's columns, with their current widths, into the list of its name.
        /// </summary>
        public void Extract(XmlLists lists)
        {
            List<XmlList> result = lists.List.Where(list => !this.headerAdapters.ContainsKey(list.Name ?? string.Empty)).ToList();
            foreach (KeyValuePair<string, ListHeaderAdapter> pair in this.headerAdapters)
            {
                result.Add(new XmlList()
                {
                    Name = pair.Key,
                    Column = pair.Value.Columns
                        .Select(column => new XmlListColumn() { Name = column.Name, Length = column.Length, Visible = column.Visible })
                        .ToArray(),
                });
            }
            lists.List = result.ToArray();
        }
    }
}
