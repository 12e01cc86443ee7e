using System;
using System.Windows.Forms;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    partial class UCWorkAreaHotspots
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
            _lbName = new System.Windows.Forms.Label();
            _tbWAName = new System.Windows.Forms.TextBox();
            _btnOK = new System.Windows.Forms.Button();
            _btnCancel = new System.Windows.Forms.Button();
            _btnHelp = new System.Windows.Forms.Button();
            _gbHotSpots = new System.Windows.Forms.GroupBox();
            _ucHotspots = new UCEditHotspots();
            _gbHotSpots.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbName
            // 
            _lbName.AutoSize = true;
            _lbName.Location = new System.Drawing.Point(6, 8);
            _lbName.Name = "_lbName";
            _lbName.Size = new System.Drawing.Size(89, 13);
            _lbName.TabIndex = 2;
            _lbName.Text = "Work area name:";
            // 
            // _tbWAName
            // 
            _tbWAName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            _tbWAName.Location = new System.Drawing.Point(119, 5);
            _tbWAName.Name = "_tbWAName";
            _tbWAName.ReadOnly = true;
            _tbWAName.Size = new System.Drawing.Size(260, 20);
            _tbWAName.TabIndex = 3;
            // 
            // _btnOK
            // 
            _btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            _btnOK.Location = new System.Drawing.Point(223, 440);
            _btnOK.Name = "_btnOK";
            _btnOK.Size = new System.Drawing.Size(75, 25);
            _btnOK.TabIndex = 7;
            _btnOK.Text = "OK";
            _btnOK.UseVisualStyleBackColor = true;
            _btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            _btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            _btnCancel.Location = new System.Drawing.Point(304, 440);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Size = new System.Drawing.Size(75, 25);
            _btnCancel.TabIndex = 8;
            _btnCancel.Text = "Cancel";
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnHelp
            // 
            _btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
            _btnHelp.Location = new System.Drawing.Point(3, 439);
            _btnHelp.Name = "_btnHelp";
            _btnHelp.Size = new System.Drawing.Size(25, 25);
            _btnHelp.TabIndex = 9;
            _btnHelp.UseVisualStyleBackColor = true;
            _btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
            // 
            // _gbHotSpots
            // 
            _gbHotSpots.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            _gbHotSpots.Controls.Add(_ucHotspots);
            _gbHotSpots.Location = new System.Drawing.Point(3, 61);
            _gbHotSpots.Name = "_gbHotSpots";
            _gbHotSpots.Size = new System.Drawing.Size(376, 373);
            _gbHotSpots.TabIndex = 10;
            _gbHotSpots.TabStop = false;
            _gbHotSpots.Text = "Hotspots";
            // 
            // _ucHotspots
            // 
            _ucHotspots.ControlHeaderText = null;
            _ucHotspots.ControlVisibleFlag = true;
            _ucHotspots.HelpTopic = null;
            _ucHotspots.LastWindowPosition = new System.Drawing.Point(0, 0);
            _ucHotspots.LastWindowSize = new System.Drawing.Size(0, 0);
            _ucHotspots.Location = new System.Drawing.Point(6, 19);
            _ucHotspots.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            _ucHotspots.Name = "_ucHotspots";
            _ucHotspots.ParentObject = null;
            _ucHotspots.RefGC = null;
            _ucHotspots.RefItemSize = 0;
            _ucHotspots.Size = new System.Drawing.Size(364, 348);
            _ucHotspots.TabIndex = 0;
            _ucHotspots.UcDataChanged = false;
            _ucHotspots.UcSizable = true;
            _ucHotspots.UndoStepName = null;
            _ucHotspots.DataChanged += new UCBase.UCBaseDataChangedEvent(_ucHotspots_DataChanged);
            // 
            // UCWorkAreaHotspots
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_gbHotSpots);
            this.Controls.Add(_btnHelp);
            this.Controls.Add(_btnCancel);
            this.Controls.Add(_btnOK);
            this.Controls.Add(_tbWAName);
            this.Controls.Add(_lbName);
            this.Name = "UCWorkAreaHotspots";
            this.Size = new System.Drawing.Size(382, 466);
            _gbHotSpots.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lbName;
        private System.Windows.Forms.TextBox _tbWAName;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnHelp;
        private UCEditHotspots _ucHotspots;
        private System.Windows.Forms.GroupBox _gbHotSpots;
    }
}
