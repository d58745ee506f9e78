using System;
using System.Globalization;
using System.Windows.Forms;

namespace BraraTia.SoundFoundation.Windows.Forms
{
    /// <summary>
    /// An edit box for a number in a range, with up-down buttons and, by its mode, a track bar.
    /// The value is always kept in the range; ValueChanged is raised only when the value changes.
    /// A typed number is taken on Enter or when the edit box loses the focus.
    /// </summary>
    public class NumericEdit : UserControl
    {
        private readonly NumericUpDown upDown = new NumericUpDown();
        private readonly TrackBar trackBar = new TrackBar();
        private decimal value = 0;
        private decimal minimum = 0;
        private decimal maximum = 100;
        private decimal smallChange = 1;
        private decimal largeChange = 10;
        private decimal tickFrequency = 10;
        private NumericEditMode editMode = NumericEditMode.EditBox;
        private bool updating;

        /// <summary>
        /// Creates an edit with the range 0 to 100.
        /// </summary>
        public NumericEdit()
        {
            this.upDown.Dock = DockStyle.Left;
            this.upDown.ValueChanged += delegate { this.OnControlValueChanged(this.upDown.Value); };
            this.upDown.Leave += delegate { this.OnEditLeave(); };
            this.trackBar.Dock = DockStyle.Fill;
            this.trackBar.AutoSize = false;
            this.trackBar.Visible = false;
            this.trackBar.Scroll += delegate { this.OnControlValueChanged(this.trackBar.Value / this.ScaleFactor); };
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.upDown);
            this.UpdateControls();
        }

        /// <summary>
        /// Raised when the value changes.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>The value, kept between Minimum and Maximum.</summary>
        public decimal Value
        {
            get { return this.value; }
            set { this.SetValue(value, true); }
        }

        /// <summary>The lowest value; a Maximum below it is raised to it.</summary>
        public decimal Minimum
        {
            get { return this.minimum; }
            set
            {
                this.minimum = value;
                this.maximum = Math.Max(this.maximum, value);
                this.UpdateControls();
                this.SetValue(this.value, true);
            }
        }

        /// <summary>The highest value; a Minimum above it is lowered to it.</summary>
        public decimal Maximum
        {
            get { return this.maximum; }
            set
            {
                this.maximum = value;
                this.minimum = Math.Min(this.minimum, value);
                this.UpdateControls();
                this.SetValue(this.value, true);
            }
        }

        /// <summary>The step of the up-down buttons.</summary>
        public decimal Increment
        {
            get { return this.upDown.Increment; }
            set { this.upDown.Increment = value; }
        }

        /// <summary>The step of the track bar's arrow keys.</summary>
        public decimal SmallChange
        {
            get { return this.smallChange; }
            set { this.smallChange = value; this.UpdateControls(); }
        }

        /// <summary>The step of the track bar's page keys.</summary>
        public decimal LargeChange
        {
            get { return this.largeChange; }
            set { this.largeChange = value; this.UpdateControls(); }
        }

        /// <summary>The distance between the track bar's ticks.</summary>
        public decimal TickFrequency
        {
            get { return this.tickFrequency; }
            set { this.tickFrequency = value; this.UpdateControls(); }
        }

        /// <summary>The number of decimal places shown.</summary>
        public int DecimalPlaces
        {
            get { return this.upDown.DecimalPlaces; }
            set { this.upDown.DecimalPlaces = value; this.UpdateControls(); }
        }

        /// <summary>Whether the track bar is shown besides the edit box.</summary>
        public NumericEditMode EditMode
        {
            get { return this.editMode; }
            set
            {
                this.editMode = value;
                this.trackBar.Visible = value == NumericEditMode.TrackbarAndEdit;
                this.upDown.Dock = this.trackBar.Visible ? DockStyle.Left : DockStyle.Fill;
            }
        }

        /// <summary>Where the track bar draws its ticks.</summary>
        public TickStyle TickStyle
        {
            get { return this.trackBar.TickStyle; }
            set { this.trackBar.TickStyle = value; }
        }

        /// <summary>The width of the edit box beside the track bar.</summary>
        public int UpDownEditWidth
        {
            get { return this.upDown.Width; }
            set { this.upDown.Width = value; }
        }

        /// <summary>Whether the edit box groups thousands.</summary>
        public bool ThousandsSeparator
        {
            get { return this.upDown.ThousandsSeparator; }
            set { this.upDown.ThousandsSeparator = value; }
        }

        private decimal ScaleFactor
        {
            get { return (decimal)Math.Pow(10, this.upDown.DecimalPlaces); }
        }

        /// <summary>The value as the edit box shows it.</summary>
        private string ValueText
        {
            get { return this.value.ToString((this.ThousandsSeparator ? "N" : "F") + this.DecimalPlaces, CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// Raises ValueChanged.
        /// </summary>
        protected virtual void OnValueChanged(ValueChangedEventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void OnControlValueChanged(decimal newValue)
        {
            if (!this.updating)
            {
                this.SetValue(newValue, false);
            }
        }

        /// <summary>
        /// Takes the number typed in the edit box, and shows the value again.
        /// The box's text is read here: the up-down does not always take a typed key as an edit.
        /// </summary>
        private void OnEditLeave()
        {
            decimal typed;
            if (this.upDown.Text != this.ValueText && decimal.TryParse(this.upDown.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed))
            {
                this.OnControlValueChanged(typed);
            }
            this.upDown.Text = this.ValueText;
        }

        private void SetValue(decimal newValue, bool synchronized)
        {
            newValue = Math.Max(this.minimum, Math.Min(this.maximum, newValue));
            if (newValue == this.value)
            {
                return;
            }
            this.value = newValue;
            this.UpdateControls();
            this.OnValueChanged(new ValueChangedEventArgs(true, synchronized));
        }

        private void UpdateControls()
        {
            this.updating = true;
            try
            {
                this.upDown.Minimum = this.minimum;
                this.upDown.Maximum = this.maximum;
                this.upDown.Value = Math.Max(this.minimum, Math.Min(this.maximum, this.value));
                this.trackBar.Minimum = ToTrackBar(this.minimum);
                this.trackBar.Maximum = ToTrackBar(this.maximum);
                this.trackBar.Value = Math.Max(this.trackBar.Minimum, Math.Min(this.trackBar.Maximum, ToTrackBar(this.value)));
                this.trackBar.SmallChange = Math.Max(1, ToTrackBar(this.smallChange));
                this.trackBar.LargeChange = Math.Max(1, ToTrackBar(this.largeChange));
                this.trackBar.TickFrequency = Math.Max(1, ToTrackBar(this.tickFrequency));
            }
            finally
            {
                this.updating = false;
            }
        }

        private int ToTrackBar(decimal number)
        {
            return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Math.Round(number * this.ScaleFactor)));
        }
    }
}
