using System.Collections.Generic;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// What the application adds to the find results: columns, the parameters a row takes from
    /// its parent, the parameters columns show under another name, and column styles.
    /// </summary>
    public static class FindResultSettings
    {
        static FindResultSettings()
        {
            ReferenceParentParameterNames = new List<string>();
            ExtendHeaderColumnDatas = new List<ExtendHeaderColumnData>();
            ReplacedParameterNames = new Dictionary<string, string>()
            {
                { "TrackSends/AuxASend", "Sends/AuxASend" },
                { "TrackSends/AuxBSend", "Sends/AuxBSend" },
            };
            ExtendListColumnStyles = new List<ListColumnStyle>();
        }

        /// <summary>The parameters a row without them shows from its parent item.</summary>
        public static IList<string> ReferenceParentParameterNames { get; private set; }

        /// <summary>The columns added, each after the column it names.</summary>
        public static IList<ExtendHeaderColumnData> ExtendHeaderColumnDatas { get; private set; }

        /// <summary>The parameter each column name shows, where they differ.</summary>
        public static IDictionary<string, string> ReplacedParameterNames { get; private set; }

        /// <summary>The styles of the added columns.</summary>
        public static IList<ListColumnStyle> ExtendListColumnStyles { get; private set; }

        /// <summary>
        /// A column added after another one.
        /// </summary>
        public class ExtendHeaderColumnData
        {
            /// <summary>The name of the column it follows.</summary>
            public string PreviousColumnName { get; set; }

            /// <summary>The column.</summary>
            public HeaderColumnData HeaderColumnData { get; set; }
        }
    }
}
