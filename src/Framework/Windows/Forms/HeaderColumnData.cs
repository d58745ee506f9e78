namespace BraraTia.SoundMaker.Framework.Windows.Forms
{
    /// <summary>
    /// A column of a list header: the parameter it shows, its text, width and whether it is shown.
    /// </summary>
    public class HeaderColumnData
    {
        /// <summary>The name of the parameter the column shows.</summary>
        public string Name { get; set; }

        /// <summary>The header text.</summary>
        public string Text { get; set; }

        /// <summary>The width in pixels.</summary>
        public int Length { get; set; }

        /// <summary>Whether the column is shown.</summary>
        public bool Visible { get; set; }
    }
}
