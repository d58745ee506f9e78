namespace BraraTia.SoundFoundation.Projects
{
    /// <summary>
    /// The send levels of a sound, kept as its "Sends/..." parameters.
    /// </summary>
    public class Sends
    {
        /// <summary>
        /// Creates the sends of the owner and adds its "Sends/MainSend", "Sends/AuxASend" and
        /// "Sends/AuxBSend" parameters.
        /// </summary>
        public Sends(Component owner)
        {
            this.Owner = owner;
            owner.Parameters.AddValue("Sends/MainSend", new Core.Parameters.ParameterValue<int>(127));
            owner.Parameters.AddValue("Sends/AuxASend", new Core.Parameters.ParameterValue<int>(0));
            owner.Parameters.AddValue("Sends/AuxBSend", new Core.Parameters.ParameterValue<int>(0));
        }

        /// <summary>The component whose parameters hold the levels.</summary>
        protected Component Owner { get; private set; }

        /// <summary>The main send level.</summary>
        public int MainSend
        {
            get { return GetLevel("Sends/MainSend"); }
            set { SetLevel("Sends/MainSend", value); }
        }

        /// <summary>The send level to aux bus A.</summary>
        public int AuxASend
        {
            get { return GetLevel("Sends/AuxASend"); }
            set { SetLevel("Sends/AuxASend", value); }
        }

        /// <summary>The send level to aux bus B.</summary>
        public int AuxBSend
        {
            get { return GetLevel("Sends/AuxBSend"); }
            set { SetLevel("Sends/AuxBSend", value); }
        }

        /// <summary>
        /// Returns a level.
        /// </summary>
        protected int GetLevel(string key)
        {
            return (int)this.Owner.Parameters.GetValue(key).Value;
        }

        /// <summary>
        /// Sets a level.
        /// </summary>
        protected void SetLevel(string key, int value)
        {
            this.Owner.Parameters.GetValue(key).Value = value;
        }
    }
}
