/*
 * Wraps a conveyor work-area editor control in a modal dialog with OK, Cancel and Help buttons.
 * The work area itself lives in the embedded control, and the dialog's private property only
 * forwards to it. The constructors set that work area after the designer has installed a default
 * one, so the caller's value, or null, replaces it. The caller calls UpdateToUI to fill the
 * controls. OK validates the entries, writes them back, closes, auto-corrects the work area and
 * refreshes the line tree.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public class FrmManagerConvWa : Form
    {

        #region Properties
        /// <summary>
        /// Holds no state of its own; reads and writes go straight to the embedded control.
        /// </summary>
        private LgConvWA ConvWA {
            get { return _ucManagerConvWa.ConvWA; }
            set { _ucManagerConvWa.ConvWA = value; }
        }
        #endregion Properties


        public FrmManagerConvWa() {
            InitializeComponent();
            BuildControl();
            // Replaces the default work area built in InitializeComponent.
            this.ConvWA = null;
        }

        public FrmManagerConvWa(LgConvWA lgConvWA)
        {
            InitializeComponent();
            BuildControl();
            this.ConvWA = lgConvWA;
        }


        #region Private Method
        private void BuildControl() {
            Text = Resources.Title_ConvWA_Manager;
        } 
        #endregion Private Method

        #region Public Method
        /// <summary>
        /// Neither constructor calls this, so the controls show no data until the caller does.
        /// </summary>
        public void UpdateToUI() {
            _ucManagerConvWa.UpdateDataToControls();
        }
        #endregion Public Method

        #region Event Handler
        private void _btnOK_Click(object sender, EventArgs e) {
            // On a failed check the dialog stays open and the work area is left unchanged.
            if (_ucManagerConvWa.CheckAddNewConveyorWorkArea()) {
                _ucManagerConvWa.UpdateDataFromControls();
                this.DialogResult = DialogResult.OK;
                this.Close();
                // Runs after Close, on the work area that has already been updated from the
                // controls.
                ConvWA.AutoCorrect();
                UIManager.Browser.RefreshLineTreeNodes();
            }
        }

        private void _btnCancel_Click(object sender, EventArgs e) {
            // Nothing is written back from the controls, so the work area keeps its earlier
            // values.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _btnHelp_Click(object sender, EventArgs e) {
            Helper.ShowSpecifiedHelpPage(this, "doc13.html");
        }

        #endregion Event Handler


        #region Designer-generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button _btnHelp;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private PickMasterPP.UI.UCManagerConvWa _ucManagerConvWa;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() {
            PickMasterPP.DataLayer.LgConvWA PickMasterPP_DataLayer_LgConvWA_default_lgConvWA = new PickMasterPP.DataLayer.LgConvWA();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManagerConvWa));
            this._btnHelp = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._ucManagerConvWa = new PickMasterPP.UI.UCManagerConvWa();
            this.SuspendLayout();
            // 
            // _btnHelp
            // 
            this._btnHelp.Image = global::PickMasterPP.Properties.Resources.Ctrl_Help_16;
            this._btnHelp.Location = new System.Drawing.Point(12, 493);
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(25, 25);
            this._btnHelp.TabIndex = 32;
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this._btnHelp_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Location = new System.Drawing.Point(240, 495);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(63, 23);
            this._btnCancel.TabIndex = 31;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _btnOK
            // 
            this._btnOK.Location = new System.Drawing.Point(171, 495);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(63, 23);
            this._btnOK.TabIndex = 30;
            this._btnOK.Text = "OK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _ucManagerConvWa
            // 
            this._ucManagerConvWa.AccessibleName = "Product/Pallet/Sheet";
            this._ucManagerConvWa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ucManagerConvWa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._ucManagerConvWa.ControlHeaderText = null;
            this._ucManagerConvWa.ControlVisibleFlag = true;
            this._ucManagerConvWa.Conveyor = null;
            this._ucManagerConvWa.ConveyorBoardName = null;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.AutoCorrectResult = PickMasterPP.Common.eAutoCorrectResult.Unchanged;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.ConvBaseFrameChanged = false;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.ConvBoardName = "";
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.Conveyor = null;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.GraphicChanged = false;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.ID = "80968069-733b-40d3-b218-a56d8195b96d";
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.Name = "Conveyor WA 1";
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.ObjectStatus = PickMasterPP.DataLayer.eObjectStatus.Correct;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.Order = 0;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.Parent = null;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.PosFlowIOMap = ((System.Collections.Generic.Dictionary<PickMasterPP.DataLayer.WorkAreaSignal, string>)(resources.GetObject("lgConvWA1.PosFlowIOMap")));
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.PositionFlow = null;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.RefTask = null;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.SourceType = PickMasterPP.DataLayer.WaSourceType.Pick;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.StatusErrorReason = "";
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.UseDefaultSignals = true;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.VisualGc = null;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.WAIOMap = null;
            PickMasterPP_DataLayer_LgConvWA_default_lgConvWA.WorkAreaIndex = 1;
            this._ucManagerConvWa.ConvWA = PickMasterPP_DataLayer_LgConvWA_default_lgConvWA;
            this._ucManagerConvWa.HelpTopic = null;
            this._ucManagerConvWa.LastWindowPosition = new System.Drawing.Point(0, 0);
            this._ucManagerConvWa.LastWindowSize = new System.Drawing.Size(0, 0);
            this._ucManagerConvWa.Location = new System.Drawing.Point(0, -2);
            this._ucManagerConvWa.Margin = new System.Windows.Forms.Padding(4);
            this._ucManagerConvWa.Name = "_ucManagerConvWa";
            this._ucManagerConvWa.ParentObject = null;
            this._ucManagerConvWa.SelectedTask = null;
            this._ucManagerConvWa.Size = new System.Drawing.Size(310, 488);
            this._ucManagerConvWa.TabIndex = 0;
            this._ucManagerConvWa.UcDataChanged = false;
            this._ucManagerConvWa.UcSizable = true;
            this._ucManagerConvWa.UndoStepName = null;
            // 
            // FrmManagerConvWa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 529);
            this.Controls.Add(this._ucManagerConvWa);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmManagerConvWa";
            this.ShowInTaskbar = false;
            this.Text = "Conveyor Work Area Manager";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
