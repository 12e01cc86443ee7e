/*
 * Shows and saves the virtual picking software settings as string values through XmlHelper. The
 * constructor loads every value once. SaveProperties writes them back and is called by the owning
 * dialog only when the user confirms. Toggling autostart shows or hides the window-mode and
 * version rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
  public partial class UCPMConfiguration : UCBase
  {
    public UCPMConfiguration()
    {
      InitializeComponent();

      BuildControl();
      LoadData();
    }

    private void LoadData()
    {
      // The stored text must parse as a boolean, in the "True"/"False" form that SaveProperties
      // writes.
      _cbxAutostartVPM.Checked = bool.Parse(XmlHelper.GetConfigValue("AutoStartPM"));
      _cbxAutostartVPM_CheckedChanged(_cbxAutostartVPM, EventArgs.Empty);
      // A missing or empty value defaults to checked.
      _cbxGenerateLine.Checked = (!String.IsNullOrEmpty(XmlHelper.GetConfigValue("GenerateLineFileAtSimStart"))) ? bool.Parse(XmlHelper.GetConfigValue("GenerateLineFileAtSimStart")) : true;


      // Items are ProcessWindowStyle names held as strings, so the stored text selects an entry
      // only on an exact match such as "Minimized"; any other text leaves nothing selected.
      _cmbDisplayMode.Items.AddRange(Enum.GetNames(typeof(ProcessWindowStyle)));
      _cmbDisplayMode.SelectedItem = XmlHelper.GetConfigValue("WindowStyle");

      var allInstallations = Helper.GetVirtualPMInstallations();
      _cbxVPMInstallations.DataSource = allInstallations;
      _cbxVPMInstallations.ValueMember = "InstallLocation";
      _cbxVPMInstallations.DisplayMember = "DisplayVersion";

      if (allInstallations.Count() > 0 && allInstallations.FirstOrDefault().InstallLocation != null)
      {
        // An installation is preselected only when its install location equals the saved one.
        if (allInstallations.Where(x => x.InstallLocation == XmlHelper.GetConfigValue("PMInstallLocation")).Count() > 0)
        {
          _cbxVPMInstallations.SelectedItem = allInstallations.Where(x => x.InstallLocation == XmlHelper.GetConfigValue("PMInstallLocation")).SingleOrDefault();
        }
      }
    }

    public void SaveProperties()
    {
      XmlHelper.SetConfigValue("AutoStartPM", _cbxAutostartVPM.Checked.ToString());
      XmlHelper.SetConfigValue("GenerateLineFileAtSimStart", _cbxGenerateLine.Checked.ToString());
      XmlHelper.SetConfigValue("WindowStyle", _cmbDisplayMode.SelectedItem != null ? _cmbDisplayMode.SelectedItem.ToString() : XmlHelper.GetConfigValue("WindowStyle"));
      // With no installation selected, an empty location is saved.
      XmlHelper.SetConfigValue("PMInstallLocation", _cbxVPMInstallations.SelectedItem != null? ((Helper.VPMRegInfo)_cbxVPMInstallations.SelectedItem).InstallLocation: String.Empty);
    }

    private void BuildControl()
    {
    }

    private void _cbxAutostartVPM_CheckedChanged(object sender, EventArgs e)
    {
      _lblShowVPM.Visible = _cbxAutostartVPM.Checked;
      _cmbDisplayMode.Visible = _cbxAutostartVPM.Checked;

      _lblVPMVersion.Visible = _cbxAutostartVPM.Checked;
      _cbxVPMInstallations.Visible = _cbxAutostartVPM.Checked;
    }

    private void _cbxGenerateLine_CheckedChanged(object sender, EventArgs e)
    {
      if (!((CheckBox)sender).Checked)
      {
        if (Helper.GenerateLineFileAtSimStart)
        {
          // Unchecking while the line refresh is active asks for confirmation. Any answer but OK
          // re-checks the box, which raises this handler again with Checked true, so it ends
          // without a second prompt.
          if (Helper.ShowPPPMessageBox(Properties.Resources.PickMaster_ExportSettingWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
          {
            _cbxGenerateLine.Checked = true;
            return;
          }
        }
      }
    }
  }
}
