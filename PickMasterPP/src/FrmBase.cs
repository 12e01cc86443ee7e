// System
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;

namespace PickMasterPP.UI
{
    public partial class FrmBase : Form
    {
        /// <summary>
        /// Parameterless form with only the designer layout and no hosted panel, so _uc stays null.
        /// OK then closes with DialogResult.OK without validation, and Apply and Cancel skip the
        /// panel calls.
        /// </summary>
        public FrmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hosts the panel with all three buttons shown.
        /// </summary>
        public FrmBase(UCBase uc, string frmTitle)
        {
            InitializeForm(uc, frmTitle, true, true, true);
        }

        /// <summary>
        /// Each flag decides whether that button gets a slot in the right-to-left layout and also
        /// sets its final visibility.
        /// </summary>
        public FrmBase(UCBase uc, string frmTitle, bool cancelVisible, bool applyVisible, bool okVisible)
        {
            InitializeForm(uc, frmTitle, cancelVisible, applyVisible, okVisible);
        }

        #region Events
        /// <summary>
        /// Signature shared by the three events the form raises after it has handled the matching
        /// button itself.
        /// </summary>
        public delegate void FrmEventPressed(object sender, EventArgs e);
        public event FrmEventPressed OKPressed;
        public event FrmEventPressed ApplyPressed;
        public event FrmEventPressed CancelPressed;
        #endregion

        #region Properties

        /// <summary>
        /// Only switches the Cancel button caption between the cancel and close strings; the
        /// button's handler and DialogResult stay the same.
        /// </summary>
        public bool UseCancelForClose
        {
            get { return m_useCancelForClose; }
            set
            {
                m_useCancelForClose = value;
                if (value)
                    _btnCancel.Text = UIDef.StringCancel();
                else
                    _btnCancel.Text = UIDef.StringClose();
            }
        }

        /// <summary>
        /// False freezes the current Size as both minimum and maximum, so it must be set after the
        /// final size is known. True only shows the grip and does not undo an earlier lock.
        /// </summary>
        public bool SetSizable
        {
            set
            {
                if (value)
                    SizeGripStyle = SizeGripStyle.Show;
                else
                {
                    SizeGripStyle = SizeGripStyle.Hide;
                    MinimumSize = Size;
                    MaximumSize = Size;
                    FormBorderStyle = FormBorderStyle.FixedSingle;
                }
            }
        }

        public bool CancelVisible
        {
            get { return _btnCancel.Visible; }
            set { _btnCancel.Visible = value; }
        }

        /// <summary>
        /// When Apply is hidden, Cancel takes over Apply's location; showing Apply again does not
        /// move Cancel back.
        /// </summary>
        public bool ApplyVisible
        {
            get { return _btnApply.Visible; }
            set
            {
                _btnApply.Visible = value;
                if (!_btnApply.Visible)
                    _btnCancel.Location = _btnApply.Location;
            }
        }

        public bool OKVisible
        {
            get { return _btnOK.Visible; }
            set { _btnOK.Visible = value; }
        }

        public UCBase ContainedUC { get { return _uc; } }

        #endregion

        #region Class Variables

        /// <summary>
        /// The hosted panel, null when the parameterless constructor was used, which the handlers
        /// check for.
        /// </summary>
        private UCBase _uc;
        private bool m_useCancelForClose = true;
        /// <summary>
        /// Caption text: the given title, or the panel's header text when the title is null or
        /// empty.
        /// </summary>
        private string _ucText = string.Empty;

        #endregion

        #region Methods

        private void InitializeForm(UCBase uc, string frmTitle, bool cancelVisible, bool applyVisible, bool okVisible)
        {
            // Pixel gaps between adjacent buttons and between the panel bottom and the button row.
            int DIST_BUTTON = 3;
            int DIST_PANEL = 3; 

            InitializeComponent();
            // Layout stays suspended while the panel and buttons are resized and placed, and is
            // resumed near the end.
            _panel.SuspendLayout();
            SuspendLayout();

            if (uc == null)
                return;
            _uc = uc;
            _ucText = frmTitle;

            if (String.IsNullOrEmpty(_ucText))
                _ucText = uc.ControlHeaderText;

            _uc.ParentObject = this;

            int lbutX; // position of next button (cancel, apply, ok) from left to right
            int lbutY; // position of all buttons (cancel, apply, ok)

            // set size of panel
            if (_uc.LastWindowSize.Width != 0 && _uc.LastWindowSize.Height != 0)
                _uc.Size = _uc.LastWindowSize;

            // A stored LastWindowSize with both dimensions nonzero has already replaced the
            // control's size, so the dialog reopens at its remembered size; Dock Fill then keeps
            // the control filling the panel on resize.
            _panel.ClientSize = _uc.Size;
            _uc.Dock = DockStyle.Fill;
            _uc.Location = new Point(0, 0);

            // The panel drives the buttons through these events: it can enable or disable OK and
            // Apply, and can request the same actions as a button click.
            _uc.DataChanged += new UCBase.UCBaseDataChangedEvent(_uc_DataChanged);
            _uc.OKEnabled += new UCBase.CommonUCEventEnabled(_uc_OKEnabled);
            _uc.ApplyEnabled += new UCBase.CommonUCEventEnabled(_uc_ApplyEnabled);
            _uc.OKPressed += new EventHandler(_uc_OKPressed);
            _uc.ApplyPressed += new EventHandler(_uc_ApplyPressed);
            _uc.CancelPressed += new EventHandler(_uc_CancelPressed);
            
            _panel.Controls.Add(_uc);

            // currently all buttons are same height, only ok-Button is evaluated

            // when no buttons are displayed, there is no area for buttons
            if (okVisible || applyVisible || cancelVisible)
            {
                // Room for the button row is added below the panel only when at least one button
                // shows; its height is OK's height plus 5, since all buttons share one height.
                ClientSize = new Size(_panel.Width, _panel.Height + _btnOK.Height + 5);
            }
            else
            {
                ClientSize = new Size(_panel.Width, _panel.Height);
            }
            
            // calculate button position
            lbutX = _panel.Right - 10;
            // Buttons are placed right to left, starting 10 pixels inside the panel's right edge,
            // with each button shifting lbutX left by its width plus DIST_BUTTON. For a panel at x
            // 0 and width 355 with 65-pixel buttons, Cancel lands at 280, Apply at 212 and OK at
            // 144.
            lbutY = _panel.Bottom + DIST_PANEL;

            // A hidden button is skipped without using space, so the visible ones close up to the
            // right.
            if (cancelVisible)
            {
                _btnCancel.Location = new Point(lbutX - _btnOK.Width, lbutY);
                lbutX = _btnCancel.Left - DIST_BUTTON;
            }

            if (applyVisible)
            {
                _btnApply.Location = new Point(lbutX - _btnApply.Width, lbutY);
                lbutX = _btnApply.Left - DIST_BUTTON;
            }

            if (okVisible)
            {
                _btnOK.Location = new Point(lbutX - _btnOK.Width, lbutY);
            }

            // set help button
            if(String.IsNullOrEmpty(_uc.HelpTopic))
            {
                // Help shows only when the panel names a help topic; it keeps its left x and joins
                // the row's y.
                _btnHelp.Visible = false;
            }
            else
            {
                _btnHelp.Visible = true;
                _btnHelp.Location = new Point(_btnHelp.Location.X, lbutY);
            }

            // set button visibility
            _btnCancel.Visible = cancelVisible;
            _btnApply.Visible = applyVisible;
            _btnOK.Visible = okVisible;

            Text = _ucText;

            _uc.ActivateControl();

            _panel.ResumeLayout(false);
            ResumeLayout(false);

            //Check last known window position
            if ((_uc != null) && (_uc.LastWindowPosition.X > 0 && _uc.LastWindowPosition.Y > 0))
            {
                // Only a stored position with both coordinates above zero is restored; zero or
                // negative values center the dialog on its parent.
                StartPosition = FormStartPosition.Manual;
                Location = _uc.LastWindowPosition;
            }
            else
            {
                StartPosition = FormStartPosition.CenterParent;
            }

            // Applied after all sizing because a non-sizable setting locks the size computed
            // above.
            SetSizable = uc.UcSizable;
            ShowInTaskbar = false;


            // Captions come from UIDef and replace the designer's text; setting UseCancelForClose
            // after construction can still switch Cancel's caption.
            _btnApply.Text = UIDef.StringApply();
            _btnCancel.Text = UIDef.StringCancel();
            _btnOK.Text = UIDef.StringOK();
        }

        private void _uc_DataChanged(object r, bool e)
        {
            // Any data change enables Apply whatever the bool argument is; Apply disables itself
            // again once applied.
            _btnApply.Enabled = true;
        }

       
        void _uc_ApplyEnabled(object sender, bool enable)
        {
            _btnApply.Enabled = enable;
        }

        void _uc_OKEnabled(object sender, bool enable)
        {
            _btnOK.Enabled = enable;
        }

        /// <summary>
        /// Panel requests run the same path as a button click, so validation and events behave the
        /// same; the click handlers never read the null EventArgs.
        /// </summary>
        void _uc_OKPressed(object sender, EventArgs e)
        {
            _btnOK_Click(_btnOK, null);
        }

        void _uc_ApplyPressed(object sender, EventArgs e)
        {
            _btnApply_Click(_btnApply, null);
        }

        void _uc_CancelPressed(object sender, EventArgs e)
        {
            _btnCancel_Click(_btnCancel, null);
        }       

        /// <summary>
        /// OK succeeds only when the panel validates: the data is then saved, size and position are
        /// stored, OKPressed is raised and the form closes. If validation fails, the returned
        /// message is shown and the dialog stays open.
        /// </summary>
        public void _btnOK_Click(object sender, EventArgs e)
        {
            string ls = string.Empty;
            if ((_uc != null) && (_uc.ValidateCurrentUC(out ls)))
            {
                DialogResult = DialogResult.OK;
                _uc.UpdateDataFromControls();
                _uc.DeactivateControl();
                _uc.RememberLastWindowSize();
                _uc.LastWindowPosition = Location;

                if (OKPressed != null)
                    OKPressed(this, new EventArgs());

                Close();
            }
            else
            {
                if (_uc == null)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;

                    if (OKPressed != null)
                        OKPressed(this, new EventArgs());

                    Close();
                }
                else
                {
                    Common.Helper.ShowPPPMessageBox(ls, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Apply saves without validation and keeps the dialog open; it disables itself until the
        /// panel reports another change.
        /// </summary>
        public void _btnApply_Click(object sender, EventArgs e)
        {
            if (_uc != null)
            {
                _uc.UpdateDataFromControls();
            }

            _btnApply.Enabled = false;
            if (ApplyPressed != null)
                ApplyPressed(this, new EventArgs());
        }

        /// <summary>
        /// Cancel saves no panel data; it only stores size and position before raising
        /// CancelPressed and closing.
        /// </summary>
        public void _btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;

            if (_uc != null)
            {
                _uc.RememberLastWindowSize();
                _uc.LastWindowPosition = Location;
            }

            if (CancelPressed != null)
                CancelPressed(this, new EventArgs());

            Close();
        }

        private void FrmProperties_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every close, including the title-bar close box, so size and position are stored
        /// even without OK or Cancel; after OK or Cancel these calls repeat ones already made.
        /// </summary>
        private void FrmProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_uc != null)
            {
                _uc.DeactivateControl();
                _uc.RememberLastWindowSize();
                _uc.LastWindowPosition = Location;
            }
        }

        /// <summary>
        /// Opens the page named by the panel's help topic, passing this form.
        /// </summary>
        private void _btnHelp_Click(object sender, EventArgs e)
        {
            if(_uc != null && !String.IsNullOrEmpty(_uc.HelpTopic))
                Common.Helper.ShowSpecifiedHelpPage(this, _uc.HelpTopic);
        }
        #endregion
    }
}
