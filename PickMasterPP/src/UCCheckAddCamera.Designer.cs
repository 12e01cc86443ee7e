namespace PickMasterPP.UI
{
    partial class UCCheckAddCamera
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox _gbStationDisplay;
        private System.Windows.Forms.RadioButton _rbtnNoAttach;
        private System.Windows.Forms.RadioButton _rbtnAttachToConveyor;
        private System.Windows.Forms.ComboBox _cbConveyor;
        private System.Windows.Forms.GroupBox _gbProperties;
        private System.Windows.Forms.Label _lbName;
        private System.Windows.Forms.TextBox _tbName;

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
            this._gbStationDisplay = new System.Windows.Forms.GroupBox();
            this._rbtnNoAttach = new System.Windows.Forms.RadioButton();
            this._rbtnAttachToConveyor = new System.Windows.Forms.RadioButton();
            this._cbConveyor = new System.Windows.Forms.ComboBox();
            this._gbProperties = new System.Windows.Forms.GroupBox();
            this._lbName = new System.Windows.Forms.Label();
            this._tbName = new System.Windows.Forms.TextBox();
            this._gbStationDisplay.SuspendLayout();
            this._gbProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbStationDisplay
            // 
            this._gbStationDisplay.Controls.Add(this._rbtnNoAttach);
            this._gbStationDisplay.Controls.Add(this._rbtnAttachToConveyor);
            this._gbStationDisplay.Controls.Add(this._cbConveyor);
            this._gbStationDisplay.Location = new System.Drawing.Point(3, 3);
            this._gbStationDisplay.Name = "_gbStationDisplay";
            this._gbStationDisplay.Size = new System.Drawing.Size(300, 96);
            this._gbStationDisplay.TabIndex = 0;
            this._gbStationDisplay.TabStop = false;
            this._gbStationDisplay.Text = "Station display";
            // 
            // _rbtnNoAttach
            // 
            this._rbtnNoAttach.AutoSize = true;
            this._rbtnNoAttach.Location = new System.Drawing.Point(9, 30);
            this._rbtnNoAttach.Name = "_rbtnNoAttach";
            this._rbtnNoAttach.Size = new System.Drawing.Size(87, 17);
            this._rbtnNoAttach.TabIndex = 1;
            this._rbtnNoAttach.TabStop = true;
            this._rbtnNoAttach.Text = "Not attached";
            this._rbtnNoAttach.UseVisualStyleBackColor = true;
            // 
            // _rbtnAttachToConveyor
            // 
            this._rbtnAttachToConveyor.AutoSize = true;
            this._rbtnAttachToConveyor.Location = new System.Drawing.Point(9, 63);
            this._rbtnAttachToConveyor.Name = "_rbtnAttachToConveyor";
            this._rbtnAttachToConveyor.Size = new System.Drawing.Size(127, 17);
            this._rbtnAttachToConveyor.TabIndex = 2;
            this._rbtnAttachToConveyor.TabStop = true;
            this._rbtnAttachToConveyor.Text = "Attached to conveyor";
            this._rbtnAttachToConveyor.UseVisualStyleBackColor = true;
            this._rbtnAttachToConveyor.CheckedChanged += new System.EventHandler(this._rbtnAttachToConveyor_CheckedChanged);
            // 
            // _cbConveyor
            // 
            this._cbConveyor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbConveyor.Enabled = false;
            this._cbConveyor.FormattingEnabled = true;
            this._cbConveyor.Location = new System.Drawing.Point(153, 59);
            this._cbConveyor.Name = "_cbConveyor";
            this._cbConveyor.Size = new System.Drawing.Size(139, 21);
            this._cbConveyor.TabIndex = 3;
            this._cbConveyor.SelectedIndexChanged += new System.EventHandler(this._cbConveyor_SelectedIndexChanged);
            // 
            // _gbProperties
            // 
            this._gbProperties.Controls.Add(this._lbName);
            this._gbProperties.Controls.Add(this._tbName);
            this._gbProperties.Location = new System.Drawing.Point(3, 105);
            this._gbProperties.Name = "_gbProperties";
            this._gbProperties.Size = new System.Drawing.Size(300, 58);
            this._gbProperties.TabIndex = 1;
            this._gbProperties.TabStop = false;
            this._gbProperties.Text = "Properties";
            // 
            // _lbName
            // 
            this._lbName.AutoSize = true;
            this._lbName.Location = new System.Drawing.Point(6, 29);
            this._lbName.Name = "_lbName";
            this._lbName.Size = new System.Drawing.Size(35, 13);
            this._lbName.TabIndex = 0;
            this._lbName.Text = "Name";
            // 
            // _tbName
            // 
            this._tbName.Location = new System.Drawing.Point(144, 26);
            this._tbName.Name = "_tbName";
            this._tbName.Size = new System.Drawing.Size(144, 20);
            this._tbName.TabIndex = 1;
            // 
            // UCCheckAddCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbProperties);
            this.Controls.Add(this._gbStationDisplay);
            this.Name = "UCCheckAddCamera";
            this.Size = new System.Drawing.Size(306, 170);
            this._gbStationDisplay.ResumeLayout(false);
            this._gbStationDisplay.PerformLayout();
            this._gbProperties.ResumeLayout(false);
            this._gbProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
