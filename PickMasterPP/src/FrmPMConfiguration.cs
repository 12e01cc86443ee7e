/*
 * Hosts the settings control with OK, Cancel and Help buttons, and takes the button and title
 * texts from resources.
 */
using System;
using System.Windows.Forms;

using PickMasterPP.Common;

namespace PickMasterPP.UI
{
  public partial class FrmPMConfiguration : Form
  {
    public FrmPMConfiguration()
    {
      InitializeComponent();

      BuildControl();
    }

    private void BuildControl()
    {
      m_toolTip.SetToolTip(_btnOK, Properties.Resources.AddFeeder_AddToRobotHelp);
      _btnOK.Text = UIDef.StringOK();
      _btnCancel.Text = UIDef.StringCancel();

      this.Text = Properties.Resources.Title_VirtualPickMaster_Settings;
    }

    private void _btnOK_Click(object sender, EventArgs e)
    {
      // Settings are written only here, so Cancel or closing the window leaves the stored
      // configuration unchanged.
      ucpmConfiguration1.SaveProperties();
      // The DialogResult tells the caller whether the values were saved.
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
      Helper.ShowSpecifiedHelpPage(this, "doc26.html");
    }
  }
}
