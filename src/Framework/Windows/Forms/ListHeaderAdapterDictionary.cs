using System.Collections.Generic;

namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// The header adapters of a panel's lists, by list name ("StreamSound", "Instrument" ...).
    /// </summary>
    public class ListHeaderAdapterDictionary : Dictionary<string, ListHeaderAdapter>
    {
    }
}
