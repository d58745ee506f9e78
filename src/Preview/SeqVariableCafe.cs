namespace BraraTia.SoundMaker.Preview
{
    /// <summary>
    /// One sequence variable: its number, value (32768 when it has none) and check mark.
    /// </summary>
    public class SeqVariableCafe
    {
        /// <summary>
        /// The value of a variable that holds none.
        /// </summary>
        public const int InvalidValue = 32768;

        private int _value = InvalidValue;
        private SeqVariableContainerCafe _owner;

        /// <summary>
        /// Creates a variable with no value.
        /// </summary>
        public SeqVariableCafe(uint no)
        {
            No = no;
        }

        internal SeqVariableCafe(uint no, SeqVariableContainerCafe owner) : this(no)
        {
            _owner = owner;
        }

        /// <summary>
        /// Gets the variable number.
        /// </summary>
        public uint No { get; private set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                if (value == _value) { return; }
                _value = value;
                if (_owner != null)
                {
                    _owner.OnVariableChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the variable is written.
        /// </summary>
        public bool Checked { get; set; }
    }
}
