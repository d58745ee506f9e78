/*
 * A user control that shows the three effect slots of one aux bus as radio buttons, keeps at most
 * one of them selected, and paints a line with an arrowhead behind them. Initialize pairs each
 * button with the parameter set for its slot and subscribes to that set's change event, which
 * relabels and recolors the button. Clicks go through SelectedEffectIndex, which unbolds the old
 * button, bolds the new one and raises EffectSelectChanged. BusType must be set before Initialize,
 * because it picks which parameter sets are looked up and which change events are handled.
 */
namespace BraraTia.SoundMaker.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using BraraTia.SoundFoundation.Windows.Forms;
    using BraraTia.SoundMaker.Preview;

    using MELRATRO.ProtocolSound;

    public class EffectAuxBusControl : NUserControl
    {
        /// <summary>
        /// Pixel sizes used by OnPaint for the arrowhead and the thickness of the line leading to
        /// it.
        /// </summary>
        const int ArrowWidth = 10;
        const int ArrowHeight = 9;
        const int LineHeight = 3;

        private MELRATRO.ProtocolSound.ToolSoundAuxBusType _busType;

        /// <summary>
        /// Keyed by slot index 0 to 2 and filled by Initialize; until then, any lookup here throws
        /// KeyNotFoundException, and adding a second item with the same index throws
        /// ArgumentException.
        /// </summary>
        private SortedList<uint, EffectItem> _effectItems
            = new SortedList<uint, EffectItem>();

        /// <summary>
        /// Null means no slot is selected, which SelectedEffectIndex reports as uint.MaxValue.
        /// </summary>
        private EffectItem _selectedItem;

        private readonly Brush ArrowBrush = Brushes.DimGray;

        private IContainer components = null;
        private RadioButton _radio0;
        private RadioButton _radio1;
        private RadioButton _radio2;
        private Label _label;

        private class EffectItem
        {
            private uint _index = uint.MaxValue;
            private EffectParameterSetCafe _parameters;
            private RadioButton _button;

            public EffectItem(uint index, EffectParameterSetCafe parameters, RadioButton button)
            {
                _index = index;
                _parameters = parameters;
                _button = button;
            }

            public uint Index
            {
                get { return _index; }
            }

            public EffectParameterSetCafe Parameters
            {
                get { return _parameters; }
            }

            public RadioButton Button
            {
                get { return _button; }
            }
        }

        public EffectAuxBusControl()
        {
            InitializeComponent();
        }

        [DefaultValue("Label")]
        public string Label
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        [DefaultValue(ToolSoundAuxBusType.AuxBus_A)]
        public ToolSoundAuxBusType BusType
        {
            get { return _busType; }
            set { _busType = value; }
        }

        [Browsable(false)]
        public uint SelectedEffectIndex
        {
            get { return (null != _selectedItem) ? _selectedItem.Index : uint.MaxValue; }

            set
            {
                // Setting the already selected index does nothing and raises no event; with
                // nothing selected, setting uint.MaxValue still passes this check and raises
                // EffectSelectChanged.
                if ((null != _selectedItem) && (value == _selectedItem.Index))
                {
                    return;
                }

                if ((null != _selectedItem) && (uint.MaxValue != _selectedItem.Index))
                {
                    var button = _effectItems[_selectedItem.Index].Button;
                    button.Checked = false;
                    Font oldFont = button.Font;
                    // The button gets a new font derived from the control's Font; the replaced
                    // font is disposed unless it equals the control's Font, which the button may
                    // still be using.
                    button.Font = new Font(Font, FontStyle.Regular);
                    if (oldFont != Font)
                    {
                        oldFont.Dispose();
                    }
                }

                // Any value other than uint.MaxValue must be a key of _effectItems, so only 0, 1
                // or 2 are accepted after Initialize.
                if (uint.MaxValue != value)
                {
                    var button = _effectItems[value].Button;
                    button.Checked = true;
                    Font oldFont = button.Font;
                    button.Font = new Font(Font, FontStyle.Bold);
                    if (oldFont != Font)
                    {
                        oldFont.Dispose();
                    }
                }

                _selectedItem = (uint.MaxValue == value) ? null : _effectItems[value];

                if (null != EffectSelectChanged)
                {
                    EffectSelectChanged(this, new EventArgs());
                }
            }
        }

        [Browsable(false)]
        public EffectParameterSetCafe SelectedParameters
        {
            get { return (null != _selectedItem) ? _selectedItem.Parameters : null; }
        }

        public event EventHandler EffectSelectChanged;

        /// <summary>
        /// Draws the bar from the label's right edge to 14 pixels past _radio2, then the arrowhead,
        /// both centered on _radio0; for a 17 pixel tall button the bar starts 7 pixels and the
        /// arrowhead 4 pixels below its top.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            Rectangle lineRectangle = new Rectangle();
            lineRectangle.X = _label.Right;
            lineRectangle.Y = _radio0.Top + (_radio0.Height - LineHeight) / 2;
            lineRectangle.Width = _radio2.Right + ArrowWidth + 4 - lineRectangle.Left;
            lineRectangle.Height = LineHeight;

            Rectangle arrowRectangle = new Rectangle();
            arrowRectangle.X = lineRectangle.Right;
            arrowRectangle.Y = _radio0.Top + (_radio0.Height - ArrowHeight) / 2;
            arrowRectangle.Width = ArrowWidth;
            arrowRectangle.Height = ArrowHeight;

            e.Graphics.FillRectangle(
                ArrowBrush,
                lineRectangle);
            // The three points form a triangle pointing right, its tip halfway down the arrow
            // rectangle.
            e.Graphics.FillPolygon(
                ArrowBrush,
                new Point[]
                {
                    new Point(arrowRectangle.Left, arrowRectangle.Top),
                    new Point(arrowRectangle.Left, arrowRectangle.Bottom),
                    new Point(arrowRectangle.Right, arrowRectangle.Top + arrowRectangle.Height / 2),
                });
        }

        /// <summary>
        /// The buttons have AutoCheck off, so a click only checks a button through the
        /// SelectedEffectIndex setter.
        /// </summary>
        private void OnRadioButton0Clicked(object sender, EventArgs e)
        {
            SelectedEffectIndex = 0;
        }

        private void OnRadioButton1Clicked(object sender, EventArgs e)
        {
            SelectedEffectIndex = 1;
        }

        private void OnRadioButton2Clicked(object sender, EventArgs e)
        {
            SelectedEffectIndex = 2;
        }

        private void OnEffectParameterChanged(object sender, EventArgs e)
        {
            var parameter = sender as EffectParameterCafe;

            // Each parameter set of every bus can reach this handler only if subscribed, but the
            // bus check keeps the slot index lookup to this control's own bus.
            if (_busType != parameter.EffectID.BusType)
            {
                return;
            }

            var item = _effectItems[parameter.EffectID.EffectIndex];
            item.Button.Text = EffectMessage.FromEffectType(parameter.EffectType);

            // Slots with no effect are drawn in gray text, the same color the designer gives every
            // button at start.
            if (ToolSoundEffectType.NoEffect == parameter.EffectType)
            {
                item.Button.ForeColor = SystemColors.GrayText;
            }
            else
            {
                item.Button.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Looks up the parameter sets for slots 0 to 2 of the current bus; the indexer of the
        /// collection decides what happens when an ID is absent.
        /// </summary>
        public void Initialize(EffectParameterCollectionCafe parameterSets)
        {
            var parameterSet0 = parameterSets[new EffectIDCafe(_busType, 0)];
            var parameterSet1 = parameterSets[new EffectIDCafe(_busType, 1)];
            var parameterSet2 = parameterSets[new EffectIDCafe(_busType, 2)];

            parameterSet0.EffectParameterChanged += new EventHandler(OnEffectParameterChanged);
            parameterSet1.EffectParameterChanged += new EventHandler(OnEffectParameterChanged);
            parameterSet2.EffectParameterChanged += new EventHandler(OnEffectParameterChanged);

            AddEffectItem(new EffectItem(0, parameterSet0, _radio0));
            AddEffectItem(new EffectItem(1, parameterSet1, _radio1));
            AddEffectItem(new EffectItem(2, parameterSet2, _radio2));
        }

        /// <summary>
        /// Clears the selection, restoring the regular font and raising EffectSelectChanged.
        /// </summary>
        public void Reset()
        {
            SelectedEffectIndex = uint.MaxValue;
        }

        private void AddEffectItem(EffectItem newItem)
        {
            _effectItems.Add(newItem.Index, newItem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, position and size of the label and buttons come from the resource file;
        /// UseMnemonic is off so an ampersand in an effect name is shown as typed.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EffectAuxBusControl));
            this._label = new Label();
            this._radio0 = new RadioButton();
            this._radio1 = new RadioButton();
            this._radio2 = new RadioButton();
            this.SuspendLayout();
            //
            // _label
            //
            resources.ApplyResources(this._label, "_label");
            this._label.Name = "_label";
            //
            // _radio0
            //
            resources.ApplyResources(this._radio0, "_radio0");
            this._radio0.AutoCheck = false;
            this._radio0.ForeColor = SystemColors.GrayText;
            this._radio0.Name = "_radio0";
            this._radio0.UseMnemonic = false;
            this._radio0.UseVisualStyleBackColor = true;
            this._radio0.Click += new EventHandler(this.OnRadioButton0Clicked);
            //
            // _radio1
            //
            resources.ApplyResources(this._radio1, "_radio1");
            this._radio1.AutoCheck = false;
            this._radio1.ForeColor = SystemColors.GrayText;
            this._radio1.Name = "_radio1";
            this._radio1.UseMnemonic = false;
            this._radio1.UseVisualStyleBackColor = true;
            this._radio1.Click += new EventHandler(this.OnRadioButton1Clicked);
            //
            // _radio2
            //
            resources.ApplyResources(this._radio2, "_radio2");
            this._radio2.AutoCheck = false;
            this._radio2.ForeColor = SystemColors.GrayText;
            this._radio2.Name = "_radio2";
            this._radio2.UseMnemonic = false;
            this._radio2.UseVisualStyleBackColor = true;
            this._radio2.Click += new EventHandler(this.OnRadioButton2Clicked);
            //
            // EffectAuxBusControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._radio2);
            this.Controls.Add(this._radio1);
            this.Controls.Add(this._radio0);
            this.Controls.Add(this._label);
            this.MinimumSize = new Size(400, 0);
            this.Name = "EffectAuxBusControl";
            this.Paint += new PaintEventHandler(this.OnPaint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
