/*
 * Dialog that, on OK, pushes calibration results to the robot controllers and then reorders every
 * conveyor's work areas. The embedded calibration control supplies the controllers and a restart
 * flag, and UpdateToUI loads its data into that control.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

namespace PickMasterPP.UI
{
    public partial class FrmManagerCalibration : Form
    {
        public FrmManagerCalibration()
        {
            InitializeComponent();
            BuildControl();
        }

        #region UI Builder
        /// <summary>
        /// Initializes the form
        /// </summary>
        private void BuildControl()
        {
            _btnOK.Text =  UIDef.StringOK();
            _btnCancel.Text = UIDef.StringCancel();
        }

        /// <summary>
        /// Update work parameters to UI
        /// </summary>
        public void UpdateToUI()
        {
            this._ucCalibration.UpdateDataToControls();
        }

        /// <summary>
        /// Sort work-object cordinate list
        /// </summary>
        public void SetWAOrder()
        {
            // Runs over every conveyor in the project, not only those tied to the calibrated
            // controllers.
            foreach(LgConveyor conv in PPProject.Project.Conveyors)
            {
                conv.UpdateConvWAOrder();
            }
        }
        #endregion

        #region UI Events Handling

        /// <summary>
        /// Nothing is applied unless every controller is started, and in that case the dialog stays
        /// open. Base frames are set one controller at a time, each awaited before the next, and
        /// work areas are reordered only after all have finished.
        /// </summary>
        async void _btnOK_Click(object sender, EventArgs e)
        {
            if (!PPProject.Project.VerifyAllControllersStarted())
            {
                Logger.AddMessage(new LogMessage(Resources.Calibrate_Ctrl_NotReady, LogMessageSeverity.Warning));
                MessageBox.Show(Resources.Calibrate_Ctrl_NotReady);
                return ;
            }
            // load all work parameters to logical model
            LgControllerCollection ctrls = _ucCalibration.GetControllers();
            _btnOK.Enabled = false;
            _btnCancel.Enabled = false;
            try
            {
                foreach (LgController ctrl in ctrls)
                {
                    // The control's Restart flag is passed unchanged to each controller.
                    await ctrl.SetBaseFrames(_ucCalibration.Restart);
                }
            }
            finally
            {
                _btnOK.Enabled = true;
                _btnCancel.Enabled = true;
            }
            SetWAOrder();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, @"doc19.html");
        }

        #endregion
    }
}
