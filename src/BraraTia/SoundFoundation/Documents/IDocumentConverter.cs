namespace BraraTia.SoundFoundation.Documents
{
    /// <summary>
    /// Converts a document of one type into a document of another.
    /// </summary>
    public interface IDocumentConverter
    {
    }
}
