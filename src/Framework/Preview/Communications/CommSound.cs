namespace BraraTia.SoundMaker.Framework.Preview.Communications
{
    /// <summary>
    /// The base of the object through which the preview talks to the sound player.
    /// </summary>
    public abstract class CommSound
    {
        /// <summary>The object in use.</summary>
        public static CommSound Instance { get; set; }
    }
}
