/*
 * Wraps one NumericUpDown, passing its range, precision, step and value through unchanged and
 * raising its own ValueChanged whenever the inner control's value changes. The ISupportInitialize
 * members are empty, so designer BeginInit and EndInit calls on this control have no effect.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PickMasterPP.UI
{
    public partial class UCNumericUpDown : UCBase, ISupportInitialize
    {
        public UCNumericUpDown()
        {
            InitializeComponent();
        }

        #region attributes  ---------------------------------------------------------

        public decimal Maximum
        {
            get { return _numericUpDown.Maximum; }
            set { _numericUpDown.Maximum = value; }
        }

        public decimal Minimum
        {
            get { return _numericUpDown.Minimum; }
            set { _numericUpDown.Minimum = value; }
        }

        public int DecimalPlaces
        {
            get { return _numericUpDown.DecimalPlaces; }
            set { _numericUpDown.DecimalPlaces = value; }
        }

        public decimal Increment
        {
            get { return _numericUpDown.Increment; }
            set { _numericUpDown.Increment = value; }
        }

        /// <summary>
        /// The inner NumericUpDown rejects a value outside Minimum..Maximum with an
        /// ArgumentOutOfRangeException, so set the range first.
        /// </summary>
        public decimal Value
        {
            get { return _numericUpDown.Value; }
            set { _numericUpDown.Value = value; }
        }

        #endregion

        public event EventHandler ValueChanged;

        #region ISupportInitialize Members

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion

        /// <summary>
        /// The inner NumericUpDown is forwarded as sender, not this wrapper.
        /// </summary>
        private void _numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }
    }
}
