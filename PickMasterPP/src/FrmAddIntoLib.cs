/*
 * Asks for the name under which an item or layout is saved into the user library. The caller
 * gives the names already in the library and a proposed name; OK is accepted only for a name that
 * is not empty, is a valid file name and is not used yet (compared without case, as the names
 * become file names). LibItemName then holds the chosen name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class FrmAddIntoLib : Form
    {
        private List<string> _existingItemNames = new List<string>();

        /// <summary>
        /// Names already in the library; the chosen name must differ from all of them.
        /// </summary>
        public List<string> ExistingItemNames
        {
            get { return _existingItemNames; }
            set { _existingItemNames = value ?? new List<string>(); }
        }

        public string LibItemName
        {
            get { return _tbName.Text.Trim(); }
            set { _tbName.Text = value; }
        }

        public FrmAddIntoLib()
        {
            InitializeComponent();
            Text = Resources.AddIntoLib_Title;
            _lbName.Text = Resources.AddIntoLib_LibraryName;
            _btnOK.Text = UIDef.StringOK();
            _btnCancel.Text = UIDef.StringCancel();
        }

        /// <summary>
        /// Empty when the name can be used, otherwise the reason it cannot.
        /// </summary>
        private string CheckName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return Resources.AddIntoLib_NameCannotBeEmpty;
            }
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return Resources.AddIntoLib_InvalidFileName;
            }
            foreach (string existing in _existingItemNames)
            {
                if (string.Equals(existing, name, StringComparison.OrdinalIgnoreCase))
                {
                    return Resources.AddIntoLib_NameAlreadyUsed;
                }
            }
            return string.Empty;
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // On a rejected name the dialog stays open.
            string error = CheckName(LibItemName);
            if (error.Length > 0)
            {
                Helper.ShowPPPMessageBox(error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
