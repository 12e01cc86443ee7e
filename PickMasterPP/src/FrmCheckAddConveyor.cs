/*
 * Wraps the conveyor editor control in a modal dialog with OK, Cancel and Help buttons. The
 * conveyor itself lives in the embedded control: the constructors pass it on, or null for a new
 * one. ConveyorLibraryFile reaches the control only when the caller invokes UpdateToUI. OK writes
 * the controls back (which also adds a new conveyor to the project), auto-corrects the conveyor
 * and refreshes the line tree.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class FrmCheckAddConveyor : Form
    {
        #region Properties
        private string _conveyorLibraryFile;

        /// <summary>
        /// Library model to select in the control's list; set it before UpdateToUI.
        /// </summary>
        public string ConveyorLibraryFile
        {
            get { return _conveyorLibraryFile; }
            set { _conveyorLibraryFile = value; }
        }

        /// <summary>
        /// Holds no state of its own; reads and writes go straight to the embedded control.
        /// </summary>
        private LgConveyor Conveyor
        {
            get { return _ucCheckAddConveyor.Conveyor; }
            set { _ucCheckAddConveyor.Conveyor = value; }
        }
        #endregion Properties

        public FrmCheckAddConveyor()
        {
            InitializeComponent();
            BuildControl();
            // Null puts the control in add mode with a fresh conveyor.
            this.Conveyor = null;
        }

        public FrmCheckAddConveyor(LgConveyor lgConveyor)
        {
            InitializeComponent();
            BuildControl();
            this.Conveyor = lgConveyor;
        }

        #region Private Method
        private void BuildControl()
        {
            Text = Resources.AddConveyor_TitleConveyorProperties;
            _btnOK.Text = UIDef.StringOK();
            _btnCancel.Text = UIDef.StringCancel();
        }
        #endregion Private Method

        #region Public Method
        /// <summary>
        /// An edited conveyor has already selected its own model, so the list is only refilled
        /// when a library file was given.
        /// </summary>
        public void UpdateToUI()
        {
            if (_conveyorLibraryFile != null)
            {
                _ucCheckAddConveyor.BrowsedLibraryFile = _conveyorLibraryFile;
            }
            _ucCheckAddConveyor.UpdateDataToControls();
        }
        #endregion Public Method

        #region Event Handler
        private void _btnOK_Click(object sender, EventArgs e)
        {
            _ucCheckAddConveyor.UpdateDataFromControls();
            Conveyor.AutoCorrect();
            UIManager.Browser.RefreshLineTreeNodes();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, "doc12.html");
        }
        #endregion Event Handler
    }
}
