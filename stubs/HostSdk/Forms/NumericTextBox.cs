// Stand-in for the simulation host's UI: its numeric input boxes. A box holds a value in SI units
// (metres, radians, metres per second) and shows it in the display unit of its quantity
// (millimetres, degrees, millimetres per second). Typed text is checked against the limits when
// the box is left or Enter is pressed; a bad entry is reported through the error provider and the
// old value stays.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio
{
    /// <summary>
    /// NumericTextBoxArray builds its boxes in the NumTextBoxes setter, which its constructor calls
    /// with 3. Each resize disposes the old boxes and creates new ones that take their quantity
    /// from the virtual BoxQuantity. PositionControl overrides that to Length and
    /// OrientationControl to Angle, so their boxes convert between SI values and millimetres or
    /// degrees, while the plain array keeps None. A change in any box's Value is passed on as the
    /// array's own ValueChanged. Vector reads and writes boxes 0 to 2, so it needs at least three
    /// boxes. LabelQuantity only picks the unit suffix added to the label and does not change the
    /// boxes.
    /// </summary>
    public enum BuiltinQuantity
    {
        None,
        Length,
        Angle,
        Speed
    }
}

namespace DRAVEVIO.Robotics.RobotStudio.Stations.Forms
{
    public class NumericTextBox : UserControl
    {
        private readonly Label _label = new Label();
        private readonly TextBox _textBox = new TextBox();
        private double _value;
        private BuiltinQuantity _quantity;
        private bool _showLabel = true;

        public NumericTextBox()
        {
            _label.AutoSize = true;
            _label.Dock = DockStyle.Top;
            _textBox.Dock = DockStyle.Top;
            _textBox.Leave += (s, e) => Commit();
            _textBox.KeyDown += TextBox_KeyDown;
            Controls.Add(_textBox);
            Controls.Add(_label);
            Height = 34;
            ShowText();
        }

        public event EventHandler ValueChanged;

        /// <summary>The value in SI units.</summary>
        public double Value
        {
            get { return _value; }
            set
            {
                bool changed = _value != value;
                _value = value;
                ShowText();
                if (changed)
                {
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public double MinValue { get; set; } = double.MinValue;

        public double MaxValue { get; set; } = double.MaxValue;

        /// <summary>How much the arrow keys change the shown value.</summary>
        public double StepSize { get; set; } = 1;

        public BuiltinQuantity Quantity
        {
            get { return _quantity; }
            set { _quantity = value; ShowText(); }
        }

        /// <summary>True once the user has typed a value.</summary>
        public bool UserEdited { get; set; }

        public bool ReadOnly
        {
            get { return _textBox.ReadOnly; }
            set { _textBox.ReadOnly = value; }
        }

        public string LabelText
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public bool ShowLabel
        {
            get { return _showLabel; }
            set { _showLabel = value; _label.Visible = value; }
        }

        [Browsable(false)]
        public ErrorProvider ErrorProviderControl { get; set; }

        public string ExpressionErrorString { get; set; } = "Bad Expression";

        public string MinValueErrorString { get; set; } = "Value is below minimum";

        public string MaxValueErrorString { get; set; } = "Value exceeds maximum";

        /// <summary>The value in the quantity's display unit.</summary>
        private double DisplayValue
        {
            get { return ToDisplay(_value, _quantity); }
        }

        internal static double ToDisplay(double value, BuiltinQuantity quantity)
        {
            switch (quantity)
            {
                case BuiltinQuantity.Length:
                case BuiltinQuantity.Speed:
                    return value * 1000.0;
                case BuiltinQuantity.Angle:
                    return value * 180.0 / System.Math.PI;
                default:
                    return value;
            }
        }

        internal static double FromDisplay(double value, BuiltinQuantity quantity)
        {
            switch (quantity)
            {
                case BuiltinQuantity.Length:
                case BuiltinQuantity.Speed:
                    return value / 1000.0;
                case BuiltinQuantity.Angle:
                    return value * System.Math.PI / 180.0;
                default:
                    return value;
            }
        }

        private void ShowText()
        {
            _textBox.Text = DisplayValue.ToString("0.###", CultureInfo.CurrentCulture);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                Commit();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                double shown = DisplayValue + (e.KeyCode == Keys.Up ? StepSize : -StepSize);
                SetFromUser(FromDisplay(shown, _quantity));
                e.Handled = true;
            }
        }

        /// <summary>Takes the typed text as the new value when it is a number within the limits.</summary>
        private void Commit()
        {
            double shown;
            if (!double.TryParse(_textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out shown))
            {
                ShowError(ExpressionErrorString);
                return;
            }
            SetFromUser(FromDisplay(shown, _quantity));
        }

        private void SetFromUser(double value)
        {
            if (value < MinValue)
            {
                ShowError(MinValueErrorString);
                return;
            }
            if (value > MaxValue)
            {
                ShowError(MaxValueErrorString);
                return;
            }
            ShowError(string.Empty);
            UserEdited = true;
            Value = value;
        }

        private void ShowError(string text)
        {
            if (ErrorProviderControl != null)
            {
                ErrorProviderControl.SetError(this, text);
            }
            if (!string.IsNullOrEmpty(text))
            {
                ShowText();
            }
        }
    }

    /// <summary>A row (or column) of numeric boxes under one label.</summary>
    public class NumericTextBoxArray : UserControl
    {
        private readonly Label _label = new Label();
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel();
        private NumericTextBox[] _boxes = new NumericTextBox[0];
        private BuiltinQuantity _labelQuantity;
        private string _labelText;
        private bool _verticalLayout;

        public NumericTextBoxArray()
        {
            _label.AutoSize = true;
            _label.Dock = DockStyle.Top;
            _panel.Dock = DockStyle.Fill;
            _panel.WrapContents = false;
            Controls.Add(_panel);
            Controls.Add(_label);
            NumTextBoxes = 3;
        }

        public event EventHandler ValueChanged;

        public int NumTextBoxes
        {
            get { return _boxes.Length; }
            set
            {
                foreach (NumericTextBox box in _boxes)
                {
                    box.ValueChanged -= Box_ValueChanged;
                    _panel.Controls.Remove(box);
                    box.Dispose();
                }
                _boxes = new NumericTextBox[value];
                for (int i = 0; i < value; i++)
                {
                    NumericTextBox box = new NumericTextBox { ShowLabel = false, Width = 60, Height = 20, Quantity = BoxQuantity };
                    box.ValueChanged += Box_ValueChanged;
                    _boxes[i] = box;
                    _panel.Controls.Add(box);
                }
            }
        }

        /// <summary>One box of the array.</summary>
        public NumericTextBox this[int index]
        {
            get { return _boxes[index]; }
        }

        /// <summary>The quantity whose display unit the label names, e.g. "Size (mm)".</summary>
        public BuiltinQuantity LabelQuantity
        {
            get { return _labelQuantity; }
            set { _labelQuantity = value; ShowLabelText(); }
        }

        public string LabelText
        {
            get { return _labelText; }
            set { _labelText = value; ShowLabelText(); }
        }

        public bool ShowLabel
        {
            get { return _label.Visible; }
            set { _label.Visible = value; }
        }

        public bool VerticalLayout
        {
            get { return _verticalLayout; }
            set { _verticalLayout = value; _panel.FlowDirection = value ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }

        public bool ReadOnly
        {
            get { return _boxes.Length > 0 && _boxes[0].ReadOnly; }
            set
            {
                foreach (NumericTextBox box in _boxes)
                {
                    box.ReadOnly = value;
                }
            }
        }

        [Browsable(false)]
        public ErrorProvider ErrorProviderControl { get; set; }

        public string ExpressionErrorString { get; set; } = "Bad Expression";

        public string MinValueErrorString { get; set; } = "Value is below minimum";

        public string MaxValueErrorString { get; set; } = "Value exceeds maximum";

        /// <summary>The quantity of the boxes themselves; the plain array shows its values as they are.</summary>
        protected virtual BuiltinQuantity BoxQuantity
        {
            get { return BuiltinQuantity.None; }
        }

        /// <summary>The three boxes as a vector, in SI units.</summary>
        protected Vector3 Vector
        {
            get { return new Vector3(_boxes[0].Value, _boxes[1].Value, _boxes[2].Value); }
            set
            {
                _boxes[0].Value = value.x;
                _boxes[1].Value = value.y;
                _boxes[2].Value = value.z;
            }
        }

        private void Box_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowLabelText()
        {
            string unit;
            switch (_labelQuantity)
            {
                case BuiltinQuantity.Length:
                    unit = " (mm)";
                    break;
                case BuiltinQuantity.Angle:
                    unit = " (deg)";
                    break;
                case BuiltinQuantity.Speed:
                    unit = " (mm/s)";
                    break;
                default:
                    unit = string.Empty;
                    break;
            }
            _label.Text = _labelText + unit;
        }
    }

    /// <summary>Three boxes giving a position; the value is in metres, shown in millimetres.</summary>
    public class PositionControl : NumericTextBoxArray
    {
        public Vector3 Value
        {
            get { return Vector; }
            set { Vector = value; }
        }

        /// <summary>The reference frames the position may be given in.</summary>
        public RefCoordSys RefCoordSys { get; set; }

        protected override BuiltinQuantity BoxQuantity
        {
            get { return BuiltinQuantity.Length; }
        }
    }

    /// <summary>Three boxes giving Euler angles (Z, Y, X order); the value is in radians, shown in degrees.</summary>
    public class OrientationControl : NumericTextBoxArray
    {
        public Vector3 Value
        {
            get { return Vector; }
            set { Vector = value; }
        }

        protected override BuiltinQuantity BoxQuantity
        {
            get { return BuiltinQuantity.Angle; }
        }
    }
}
