/*
 * Edits a camera or external sensor through the embedded control and adds it to the line on OK.
 * The sensor flag comes from the constructor argument or from the given camera, and BuildControl
 * pushes it into the control. LibraryFile reaches the control only when the caller invokes
 * UpdateToUI.
 */
using System;
using System.Windows.Forms;

using DRAVEVIO.Robotics.RobotStudio.Environment;

using PickMasterPP;
using PickMasterPP.DataLayer;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
  /// <summary>
  /// Dialog for configuring a camera or an external sensor and adding it to the line.
  /// </summary>
  public partial class FrmCheckAddCamera : Form
  {
    private string _libraryFile;
    public string LibraryFile
    {
      get { return _libraryFile; }
      set { _libraryFile = value; }
    }
    private LgCamera Camera
    {
      get { return _ucCheckAddCamera.Camera; }
      set { _ucCheckAddCamera.Camera = value; }
    }
    private bool m_isExtSensor;

    public FrmCheckAddCamera(bool isExtSensor)
    {
      m_isExtSensor = isExtSensor;
      InitializeComponent();
      BuildControl();

      Camera = null;
    }

    public FrmCheckAddCamera(LgCamera LgCam)
    {
      // A null camera leaves the flag false, so the dialog opens in camera mode.
      if (LgCam != null)
      {
        m_isExtSensor = LgCam.IsExtSensor;
      }
      InitializeComponent();
      BuildControl();

      Camera = LgCam;
    }

    private void BuildControl()
    {
      m_toolTip.SetToolTip(_btnOK, Properties.Resources.AddFeeder_AddToRobotHelp);
      _btnOK.Text = UIDef.StringOK();
      _btnCancel.Text = UIDef.StringCancel();

      _ucCheckAddCamera.IsExtSensor = m_isExtSensor;
      if (m_isExtSensor)
      {
        this.Text = "Configure External sensor";
      }
      else
      {
        this.Text = Properties.Resources.AddCamera_TitleCameraProperties;
      }
    }

    public void UpdateToUI()
    {
      // Call this after setting LibraryFile, because setting the property alone does not update
      // the control.
      _ucCheckAddCamera.LibraryFile = _libraryFile;
      _ucCheckAddCamera.IsExtSensor = m_isExtSensor;
    }

    private void _btnOK_Click(object sender, EventArgs e)
    {
      // Control values are copied into the data before the camera is added. The camera is then
      // corrected and the line tree redrawn so the browser shows it.
      _ucCheckAddCamera.UpdateDataFromControls();
      _ucCheckAddCamera.AddNewCamera();
      Camera.AutoCorrect();
      UIManager.Browser.RefreshLineTreeNodes();
      DialogResult = DialogResult.OK;
      Close();
    }

    private void _btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void _btnHelp_Click(object sender, EventArgs e)
    {
      Helper.ShowSpecifiedHelpPage(this, "doc14.html");
    }
  }
}
