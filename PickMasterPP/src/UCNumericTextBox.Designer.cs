using System.ComponentModel;
using System.Drawing;
using System;
using System.Windows.Forms;
using PickMasterPP.Properties;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterPP.UI
{
  partial class UCNumericTextBox
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this._numericTextBox = new DRAVEVIO.Robotics.RobotStudio.Stations.Forms.NumericTextBox();
      this.SuspendLayout();
      // 
      // _numericTextBox
      // 
      this._numericTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                  | AnchorStyles.Right)));
      this._numericTextBox.ErrorProviderControl = null;
      this._numericTextBox.ExpressionErrorString = "Bad Expression";
      this._numericTextBox.LabelText = null;
      this._numericTextBox.Location = new Point(0, 0);
      this._numericTextBox.MaxValue = 1000000000;
      this._numericTextBox.MaxValueErrorString = "Value exceeds maximum";
      this._numericTextBox.MinValue = -1000000000;
      this._numericTextBox.MinValueErrorString = "Value is below minimum";
      this._numericTextBox.Name = "_numericTextBox";
      this._numericTextBox.Quantity = BuiltinQuantity.None;
      this._numericTextBox.ReadOnly = false;
      this._numericTextBox.ShowLabel = false;
      this._numericTextBox.Size = new Size(212, 20);
      this._numericTextBox.StepSize = 1;
      this._numericTextBox.TabIndex = 0;
      this._numericTextBox.UserEdited = false;
      this._numericTextBox.Value = 0;
      this._numericTextBox.ValueChanged += new EventHandler(this._numericTextBox_ValueChanged);
      // 
      // UCNumericTextBox
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this._numericTextBox);
      this.Name = "UCNumericTextBox";
      this.Size = new Size(212, 20);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
