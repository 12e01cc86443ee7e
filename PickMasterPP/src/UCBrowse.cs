/*
 * Holds a folder path that the user can type or pick with a folder dialog, and returns it
 * unchanged through GetSelectedFolderPath.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCBrowse : UCBase
    {
        public string GetSelectedFolderPath()
        {
            return tbxFolderPath.Text;
        }

        public UCBrowse()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Cancel keeps the previous text.
            if (DialogResult.OK == dlgFolderBrowse.ShowDialog())
            {
                tbxFolderPath.Text = dlgFolderBrowse.SelectedPath;
            }
        }
    }
}
