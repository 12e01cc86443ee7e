/*
 * Wraps a conveyor position-flow editor control in a modal dialog with OK, Cancel and Help buttons, as
 * FrmManagerConvWa does for conveyor work areas. The flow itself lives in the embedded
 * control: the constructors pass it on, or null for a new one. The caller calls UpdateToUI to fill
 * the controls. OK checks the entries, writes them back, closes, auto-corrects the flow and
 * refreshes the line tree. The control adds a new flow to the project when it writes the controls back.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class FrmManagerConvFlow : Form
    {
        #region Properties
        /// <summary>
        /// Holds no state of its own; reads and writes go straight to the embedded control.
        /// </summary>
        private LgPosFlowConv PosFlow
        {
            get { return _ucManagerConvFlow.PosFlow; }
            set { _ucManagerConvFlow.PosFlow = value; }
        }
        #endregion Properties

        public FrmManagerConvFlow()
        {
            InitializeComponent();
            BuildControl();
            // Null puts the control in add mode with a fresh flow.
            this.PosFlow = null;
        }

        public FrmManagerConvFlow(LgPosFlowConv lgPosFlow)
        {
            InitializeComponent();
            BuildControl();
            this.PosFlow = lgPosFlow;
        }

        #region Private Method
        private void BuildControl()
        {
            Text = Resources.Title_ConvFlow_Manager;
            _btnOK.Text = UIDef.StringOK();
            _btnCancel.Text = UIDef.StringCancel();
        }
        #endregion Private Method

        #region Public Method
        /// <summary>
        /// Neither constructor calls this, so the controls show no data until the caller does.
        /// </summary>
        public void UpdateToUI()
        {
            _ucManagerConvFlow.UpdateDataToControls();
        }
        #endregion Public Method

        #region Event Handler
        private void _btnOK_Click(object sender, EventArgs e)
        {
            // On a failed check the dialog stays open and the flow is left unchanged.
            if (_ucManagerConvFlow.CheckAddPositionFlow())
            {
                _ucManagerConvFlow.UpdateDataFromControls();
                this.DialogResult = DialogResult.OK;
                this.Close();
                PosFlow.AutoCorrect();
                UIManager.Browser.RefreshLineTreeNodes();
            }
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, "doc15.html");
        }
        #endregion Event Handler
    }
}
