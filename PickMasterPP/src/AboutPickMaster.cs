using System;
using System.Drawing;
using System.Windows.Forms;
using PickMasterPP.Properties;
using PickMasterPP.Common;
using System.Reflection;
using System.IO;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Form displaying the About-box.
    /// </summary>
    public class AboutPickMaster : UCBase
    {
        /// <summary>
        /// Static, so the position lasts after the panel closes and is shared by all instances in
        /// the process.
        /// </summary>
        private static Point m_lastWindowPosition = new Point();
        public override Point LastWindowPosition
        {
            get { return m_lastWindowPosition; }
            set { m_lastWindowPosition = value; }
        }

        private Label _lbPowerPacName;
        private Button _btnOK;
        private Label _lbCopyRight;
        private Label _lbProductVersion;
        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Label _lbLicenseInfo;


        /// <summary>
        /// Constructor.
        /// </summary>
        public AboutPickMaster(string AppName, string LicenseExpirationDate)
        {
            InitializeComponent();

            // The caption joins a resource prefix and AppName with one space. For example, a
            // prefix of "About" and a name of "X" give "About X".
            this.Text = Resources.ABOUT_About + " " + AppName;
            _lbPowerPacName.Text = AppName;
            _lbCopyRight.Text = AssemblyCopyright;
            // The assembly's version number replaces the label text set in InitializeComponent.
            _lbProductVersion.Text = AssemblyVersion;
            // The expiry date is placed into the resource format string exactly as given; nothing
            // here parses or reformats it.
            _lbLicenseInfo.Text = string.Format(Resources.About_LicenseValidUntil, LicenseExpirationDate);
            _btnOK.Text = UIDef.StringOK();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._lbPowerPacName = new System.Windows.Forms.Label();
            this._btnOK = new System.Windows.Forms.Button();
            this._lbCopyRight = new System.Windows.Forms.Label();
            this._lbProductVersion = new System.Windows.Forms.Label();
            this._lbLicenseInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbPickMasterName
            // 
            this._lbPowerPacName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lbPowerPacName.Location = new System.Drawing.Point(39, 16);
            this._lbPowerPacName.Name = "_lbPowerPacName";
            this._lbPowerPacName.Size = new System.Drawing.Size(200, 13);
            this._lbPowerPacName.TabIndex = 0;
            this._lbPowerPacName.Text = "";
            this._lbPowerPacName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 

            this._btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._btnOK.Location = new System.Drawing.Point(99, 137);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(75, 23);
            this._btnOK.TabIndex = 3;
            this._btnOK.Text = "OK";
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // lbCopyRight
            // 
            this._lbCopyRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lbCopyRight.Location = new System.Drawing.Point(39, 44);
            this._lbCopyRight.Name = "_lbCopyRight";
            this._lbCopyRight.Size = new System.Drawing.Size(200, 13);
            this._lbCopyRight.TabIndex = 1;
            this._lbCopyRight.Text = "";
            this._lbCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // lbProductVersion
            // 
            this._lbProductVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lbProductVersion.Location = new System.Drawing.Point(39, 72);
            this._lbProductVersion.Name = "_lbProductVersion";
            this._lbProductVersion.Size = new System.Drawing.Size(200, 13);
            this._lbProductVersion.TabIndex = 2;
            this._lbProductVersion.Text = "5.14.2674.0158";
            this._lbProductVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLicenseInfo
            // 
            this._lbLicenseInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lbLicenseInfo.Location = new System.Drawing.Point(39, 100);
            this._lbLicenseInfo.Name = "_lbLicenseInfo";
            this._lbLicenseInfo.Size = new System.Drawing.Size(200, 13);
            this._lbLicenseInfo.TabIndex = 4;
            this._lbLicenseInfo.Text = "";
            this._lbLicenseInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutPickMaster
            // 
            this.Controls.Add(this._lbLicenseInfo);
            this.Controls.Add(this._lbProductVersion);
            this.Controls.Add(this._lbCopyRight);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._lbPowerPacName);
            this.Name = "AboutPickMaster";
            this.Size = new System.Drawing.Size(274, 136);
            this.ResumeLayout(false);

        }
        #endregion

        #region Assembly Attribute Accessors

        public string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // This fallback is used when the title attribute is missing or has an empty Title:
                // the assembly file name from CodeBase, without its extension.
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                // This getter and the ones after it take the first matching attribute, with
                // inherit false, and return an empty string when the attribute is absent.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK as well, but the completion signal goes through the
            // base class here.
            SendOKPressed();
        }
    }
}
