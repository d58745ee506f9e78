namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The sends of the Cafe sounds: the base levels and aux bus C ("Sends/AuxCSend").
    /// </summary>
    public class SendsCafe : Sends
    {
        /// <summary>
        /// Creates the sends of the owner.
        /// </summary>
        public SendsCafe(Component owner)
            : base(owner)
        {
            owner.Parameters.AddValue("Sends/AuxCSend", new Core.Parameters.ParameterValue<int>(0));
        }

        /// <summary>The send level to aux bus C.</summary>
        public int AuxCSend
        {
            get { return GetLevel("Sends/AuxCSend"); }
            set { SetLevel("Sends/AuxCSend", value); }
        }
    }
}
