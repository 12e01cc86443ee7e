/*
 * Wraps an SDK numeric text box in a user control that exposes its limits, step and value as
 * decimal while the inner box stores them as double, and re-raises the inner box's change event.
 * The designer code sets the inner box's limits to minus and plus one billion, its step to 1 and
 * its value to 0. BeginInit and EndInit are empty, so designer initialization blocks around this
 * control do nothing special.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PickMasterPP.Properties;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterPP.UI
{
  /// <summary>
  /// Numeric Text Box Control
  /// </summary>
  public partial class UCNumericTextBox : UCBase, ISupportInitialize
  {
    #region Controls Declaration
    /// <summary>
    /// Numeric Text Box
    /// </summary>
    private DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox _numericTextBox;
    #endregion

    #region Class Declaration
    /// <summary>
    /// The Value Changed event.
    /// </summary>
    public event EventHandler ValueChanged;

    /// <summary>
    /// Create an instance of UCNumericTextBox
    /// </summary>
    public UCNumericTextBox()
    {
      // Creates the inner box and subscribes its change event; every property below reads or
      // writes that field.
      InitializeComponent();
    }
    #endregion

    #region Properties Declaration
    /// <summary>
    /// Get or Set Maximum Property
    /// </summary>
    public decimal Maximum
    {
      get
      {
        // Converting double to decimal throws OverflowException for NaN, infinity or values beyond
        // decimal's range; the designer default of 1000000000 converts exactly.
        return (decimal)_numericTextBox.MaxValue;
      }
      set
      {
        _numericTextBox.MaxValue = (double)value;
      }
    }

    /// <summary>
    /// Get or Set Minimum Property
    /// </summary>
    public decimal Minimum
    {
      get
      {
        return (decimal)_numericTextBox.MinValue;
      }
      set
      {
        _numericTextBox.MinValue = (double)value;
      }
    }

    /// <summary>
    /// Get or Set Increment Property
    /// </summary>
    public decimal Increment
    {
      get
      {
        return (decimal)_numericTextBox.StepSize;
      }
      set
      {
        _numericTextBox.StepSize = (double)value;
      }
    }

    /// <summary>
    /// Get or Set Value Property
    /// </summary>
    public decimal Value
    {
      get
      {
        return (decimal) _numericTextBox.Value;
      }
      set
      {
        // Writing goes through the inner box; decimal to double keeps only about 15 to 17
        // significant digits, so a value read back can differ slightly from the one written.
        _numericTextBox.Value = (double) value;
      }
    }
    #endregion

    #region Methods Declaration
    /// <summary>
    /// Signals the object that initialization is starting.
    /// </summary>
    public void BeginInit()
    {
    }

    /// <summary>
    /// Signals the object that initialization is complete.
    /// </summary>
    public void EndInit()
    {
    }
    #endregion

    #region Event Handle Methods
    /// <summary>
    /// Event handler when the value in the numeric text box is changed.
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Empty event arguments</param>
    private void _numericTextBox_ValueChanged(object sender, EventArgs e)
    {
      // Nothing is raised when there are no subscribers; handlers receive the inner text box as
      // sender, not this control.
      if (this.ValueChanged != null)
      {
        this.ValueChanged(sender, e);
      }
    }
    #endregion
  }
}
