/*
 * Wraps an indexed work-area editor control in a modal dialog with OK, Cancel and Help buttons, as
 * FrmManagerConvWa does for conveyor work areas. The work area itself lives in the embedded
 * control: the constructors pass it on, or null for a new one. The caller calls UpdateToUI to fill
 * the controls. OK checks the entries, writes them back, closes, auto-corrects the work area and
 * refreshes the line tree. The control adds a new work area to its selected task when it writes the controls back.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class FrmManagerIxWa : Form
    {
        #region Properties
        /// <summary>
        /// Holds no state of its own; reads and writes go straight to the embedded control.
        /// </summary>
        private LgIxWA IxWA
        {
            get { return _ucManagerIxWa.IxWA; }
            set { _ucManagerIxWa.IxWA = value; }
        }
        #endregion Properties

        public FrmManagerIxWa()
        {
            InitializeComponent();
            BuildControl();
            // Null puts the control in add mode with a fresh work area.
            this.IxWA = null;
        }

        public FrmManagerIxWa(LgIxWA lgIxWA)
        {
            InitializeComponent();
            BuildControl();
            this.IxWA = lgIxWA;
        }

        #region Private Method
        private void BuildControl()
        {
            Text = Resources.Title_IdxWA_Manager;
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
            _ucManagerIxWa.UpdateDataToControls();
        }
        #endregion Public Method

        #region Event Handler
        private void _btnOK_Click(object sender, EventArgs e)
        {
            // On a failed check the dialog stays open and the work area is left unchanged.
            if (_ucManagerIxWa.CheckAddNewIxWorkArea())
            {
                _ucManagerIxWa.UpdateDataFromControls();
                this.DialogResult = DialogResult.OK;
                this.Close();
                IxWA.AutoCorrect();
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
            Helper.ShowSpecifiedHelpPage(this, "doc13.html");
        }
        #endregion Event Handler
    }
}
