/*
 * Wraps the tool editor control in a modal dialog with OK, Cancel and Help buttons. The tool lives
 * in the embedded control: the constructors pass it on, or null for a new one. LibraryFile (the
 * tool component) and AddNew (an imported tool not on a robot yet) reach the control only when the
 * caller invokes UpdateToUI. OK checks the entries, writes them back (adding a new tool to the
 * chosen robot), auto-corrects the tool and refreshes the line tree.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class FrmCheckAddTool : Form
    {
        #region Properties
        private string _libraryFile;
        public string LibraryFile
        {
            get { return _libraryFile; }
            set { _libraryFile = value; }
        }

        /// <summary>
        /// Set true for a tool given to the constructor that is not on a robot yet.
        /// </summary>
        public bool AddNew
        {
            get { return _ucCheckAddTool.AddNew; }
            set { _ucCheckAddTool.AddNew = value; }
        }

        /// <summary>
        /// Holds no state of its own; reads and writes go straight to the embedded control.
        /// </summary>
        private LgTool Tool
        {
            get { return _ucCheckAddTool.Tool; }
            set { _ucCheckAddTool.Tool = value; }
        }
        #endregion Properties

        public FrmCheckAddTool()
        {
            InitializeComponent();
            BuildControl();
            // Null puts the control in add mode with a fresh tool.
            this.Tool = null;
        }

        public FrmCheckAddTool(LgTool lgTool)
        {
            InitializeComponent();
            BuildControl();
            this.Tool = lgTool;
        }

        #region Private Method
        private void BuildControl()
        {
            Text = Resources.AddTool_TitleAddTool;
            _btnOK.Text = UIDef.StringOK();
            _btnCancel.Text = UIDef.StringCancel();
        }
        #endregion Private Method

        #region Public Method
        /// <summary>
        /// Call after setting LibraryFile and AddNew; neither constructor fills the controls.
        /// </summary>
        public void UpdateToUI()
        {
            _ucCheckAddTool.LibraryFile = _libraryFile;
            _ucCheckAddTool.UpdateDataToControls();
        }
        #endregion Public Method

        #region Event Handler
        private void _btnOK_Click(object sender, EventArgs e)
        {
            // On a failed check the dialog stays open and the tool is left unchanged.
            if (_ucCheckAddTool.CheckAddTool())
            {
                _ucCheckAddTool.UpdateDataFromControls();
                Tool.AutoCorrect();
                UIManager.Browser.RefreshLineTreeNodes();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _btnHelp_Click(object sender, EventArgs e)
        {
            Helper.ShowSpecifiedHelpPage(this, "doc11.html");
        }
        #endregion Event Handler
    }
}
