namespace BraraTia.SoundFoundation.Conversion
{
    /// <summary>
    /// Keeps what each converted file depends on.
    /// </summary>
    public interface ISoundProjectConvertDependencyService
    {
    }
}
