/*
 * Wraps the I/O sensor editor control in a modal dialog with OK, Cancel and Help buttons. The
 * sensor lives in the embedded control: the constructors pass it on, or null for a new one. OK
 * commits the control (component, attachment, name and sizes; a new sensor is added to the
 * project), auto-corrects the sensor and refreshes the line tree.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class FrmCheckAddIOSensor : Form
    {
        #region Properties
        /// <summary>
        /// Library file of the sensor component, chosen in the gallery.
        /// </summary>
        public string LibraryFile
        {
            get { return _ucCheckAddIOSensor.LibraryFile; }
            set { _ucCheckAddIOSensor.LibraryFile = value; }
        }

        /// <summary>
        /// Holds no state of its own; reads and writes go straight to the embedded control.
        /// </summary>
        private LgIOSensor IOSensor
        {
            get { return _ucCheckAddIOSensor.IOSensor; }
            set { _ucCheckAddIOSensor.IOSensor = value; }
        }
        #endregion Properties

        public FrmCheckAddIOSensor()
        {
            InitializeComponent();
            BuildControl();
            // Null puts the control in add mode with a fresh sensor.
            this.IOSensor = null;
        }

        public FrmCheckAddIOSensor(LgIOSensor lgIOSensor)
        {
            InitializeComponent();
            BuildControl();
            this.IOSensor = lgIOSensor;
        }

        #region Private Method
        private void BuildControl()
        {
            Text = Resources.AddIOSensor_TitleIOSensorProperties;
            _btnOK.Text = UIDef.StringOK();
            _btnCancel.Text = UIDef.StringCancel();
        }
        #endregion Private Method

        #region Event Handler
        private void _btnOK_Click(object sender, EventArgs e)
        {
            _ucCheckAddIOSensor.AddNewIOSensor();
            IOSensor.AutoCorrect();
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
            Helper.ShowSpecifiedHelpPage(this, "doc14.html");
        }
        #endregion Event Handler
    }
}
