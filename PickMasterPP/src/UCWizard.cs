/*
 * Hosts a sequence of page controls in one panel and steps through them, showing one page at a
 * time. _currentPageIndex is the shared state: it indexes the panel's Controls collection, and -1
 * means no page is open. Every helper and button handler reads or resets it. Next and Finish ask
 * the current page to validate, then apply and close it. Back only closes the page and shows the
 * previous one, and Cancel cancels and removes every page. After Back or Next, UpdateUICtrls
 * refreshes the window text, the header labels and which buttons are enabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PickMasterPP.Properties;
using PickMasterPP.Common;

namespace PickMasterPP.UI
{
    /// <summary>
    /// Wizard
    /// </summary>
    public class UCWizard : UCBase
    {
        #region UI

        private Button _cancelButton;
        private Panel _wizardPagesCtrl;
        private Button _finishButton;
        private PictureBox _logoPicture;
        private Button _backButton;
        private Label _pageTitleLabel;
        private Button _nextButton;
        private Panel panel1;
        private Label _DescriptionLabel;
        #endregion

        /// <summary>
        /// get current page index
        /// </summary>
        public int CurrentPageIndex
        {
            // Position of the shown page within the page panel's Controls, or -1 when no page is
            // open.
            get { return _currentPageIndex; }
        }
        
        /// <summary>
        /// gets or sets wizard title
        /// </summary>
        public string WizardTitle
        {
            get { return _wizardTitle; }
            set
            {
                _wizardTitle = value;
                // Also pushes the title into the base control's header text. UpdateUICtrls reuses
                // the stored value to build the window text.
                this.ControlHeaderText = value;                
            }
        }

        /// <summary>
        /// get or set finish button text
        /// </summary>
        public string FinishButtonText
        {
            get { return _finishButton.Text; }
            set { _finishButton.Text = value; }
        }

        /// <summary>
        /// current wizard page index
        /// </summary>
        protected int _currentPageIndex = -1;

        /// <summary>
        /// wizard title
        /// </summary>
        protected string _wizardTitle;

        /// <summary>
        /// Constructor
        /// </summary>
        public UCWizard()
        {
            InitializeComponent();
            // Replaces the designer's button captions with resource strings.
            _backButton.Text = Resources.Wizard_BTN_Back;
            _nextButton.Text = Resources.Wizard_BTN_Next;
            _cancelButton.Text = Resources.Wizard_BTN_Cancel;
            _finishButton.Text = Resources.Wizard_BTN_Finish;
            // No page is open until OnLoad or a later navigation opens one.
            _currentPageIndex = -1;
        }

        /// <summary>
        /// add a wizard page
        /// </summary>
        /// <param name="page"></param>
        public void AddPage(WizardPageControl page)
        {
            // Each page fills the page panel. Its position in the panel's Controls follows the
            // order of AddPage calls, and that position is the index all navigation uses.
            page.Size = _wizardPagesCtrl.Size;
            page.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            page.Dock = DockStyle.Fill;
            _wizardPagesCtrl.Controls.Add(page);
        }

        /// <summary>
        /// clear all wizard pages
        /// </summary>
        public void ClearAllPages()
        {
            int count = _wizardPagesCtrl.Controls.Count;
            // Walks from the last page to the first, so the indexes still to be visited stay valid
            // if disposing a page also takes it out of the panel. Clear then empties whatever
            // remains, and the index goes back to -1.
            for (int ii = count - 1; ii >= 0; ii--)
            {
                WizardPageControl page = _wizardPagesCtrl.Controls[ii] as WizardPageControl;
                if (page != null)
                    page.Dispose();
            }
            _wizardPagesCtrl.Controls.Clear();
            _currentPageIndex = -1;
        }

        #region override
        /// <summary>
        /// OnLoad event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //check and open first page
            if (_wizardPagesCtrl.Controls.Count > 0)
                OpenPage(0);
            // Runs even when there are no pages, which leaves Back and Next disabled and Finish
            // enabled.
            UpdateUICtrls();
        }        
        #endregion

        #region helper
        /// <summary>
        /// close current page
        /// </summary>
        protected void CloseCurrentPage()
        {
            // Does nothing when no page is open. Otherwise the page gets ClosePage, is hidden and
            // the index is reset, so a caller that needs the old position must read it first.
            if (_currentPageIndex>= 0)
            {
                Control ctrl = _wizardPagesCtrl.Controls[_currentPageIndex];
                ((WizardPageControl)ctrl).ClosePage();
                ctrl.Visible = false;
                _currentPageIndex = -1;
            }
        }

        /// <summary>
        /// apply current page
        /// </summary>
        protected void ApplyCurrentPage()
        {
            // Unlike CloseCurrentPage, this keeps _currentPageIndex, so the same page can be
            // closed right after it is applied, as the Next and Finish handlers do.
            if (_currentPageIndex >= 0)
            {
                Control ctrl = _wizardPagesCtrl.Controls[_currentPageIndex];
                ((WizardPageControl)ctrl).ApplyPage();
                ctrl.Visible = false;
            }
        }

        /// <summary>
        /// set current page to specify index
        /// </summary>
        /// <param name="pageIndex"></param>
        protected Control ShowPage(int pageIndex)
        {
            // Only closes the current page and shows the new one; it never calls OpenPage on the
            // page, so Back reaches earlier pages through this method without reopening them.
            if (_currentPageIndex >= 0)
            {
                CloseCurrentPage();
            }

            // No range check is done, so pageIndex must lie within the page panel's Controls.
            _currentPageIndex = pageIndex;

            Control ctrl = _wizardPagesCtrl.Controls[_currentPageIndex];
            ctrl.Visible = true;
            return ctrl;
        }

        /// <summary>
        /// open a page
        /// </summary>
        /// <param name="pageIndex"></param>
        protected void OpenPage(int pageIndex)
        {
            // Shows the page and then lets it prepare itself through OpenPage. Used for the first
            // page on load and for Next.
            Control ctrl = ShowPage(pageIndex);
            WizardPageControl page = ctrl as WizardPageControl;
            if (page != null)
            {
                page.OpenPage();
            }
        }

        /// <summary>
        /// update ui back, next, finish status
        /// </summary>
        protected void UpdateUICtrls()
        {
            try
            {
                SuspendLayout();
                //disable the buttons
                if (_wizardPagesCtrl.Controls.Count < 1)
                {
                    // With no pages, only Finish stays enabled.
                    _backButton.Enabled = false;
                    _nextButton.Enabled = false;
                    _finishButton.Enabled = true;
                }
                else if (_wizardPagesCtrl.Controls.Count == 1)
                {
                    //this is the only page
                    Control ctrl = _wizardPagesCtrl.Controls[_currentPageIndex];
                    // A single page shows the plain wizard title with no position, and it can only
                    // be finished.
                    this.Text = _wizardTitle;
                    WizardPageControl page = ctrl as WizardPageControl;
                    _pageTitleLabel.Text = page.GetPageTitle();
                    _DescriptionLabel.Text = page.GetHelpDescription();
                    _backButton.Enabled = false;
                    _nextButton.Enabled = false;
                    _finishButton.Enabled = true;
                }
                else
                {
                    //more than 1 page, check scenarios
                    Control ctrl = _wizardPagesCtrl.Controls[_currentPageIndex];
                    int pages = _wizardPagesCtrl.Controls.Count;
                    int currIndex = _currentPageIndex + 1;
                    // The window text shows a one-based position: index 1 of 3 pages gives the
                    // title followed by " : 2 - 3".
                    this.Text = _wizardTitle + " : " + currIndex + " - " + pages;
                    WizardPageControl page = ctrl as WizardPageControl;
                    _pageTitleLabel.Text = page.GetPageTitle();
                    _DescriptionLabel.Text = page.GetHelpDescription();
                    // With 3 pages, index 0 enables only Next, index 1 enables Back and Next, and
                    // index 2 enables Back and Finish. Finish is enabled only on the last page.
                    if (_currentPageIndex > 0)
                        _backButton.Enabled = true;
                    else
                        _backButton.Enabled = false;
                    if (_currentPageIndex < _wizardPagesCtrl.Controls.Count - 1)
                        _nextButton.Enabled = true;
                    else
                        _nextButton.Enabled = false;

                    if (_currentPageIndex >= _wizardPagesCtrl.Controls.Count - 1)
                        _finishButton.Enabled = true;
                    else
                        _finishButton.Enabled = false;
                }
                ResumeLayout(true);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failure leaves the labels and buttons as they were.
                Helper.OutputLog(ex);
            }
        }

        #endregion

        #region event handler

        /// <summary>
        /// back event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void _backButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (_wizardPagesCtrl.Controls.Count <= 0)
                    return;
                if (_currentPageIndex <= 0)
                    return;
                // The index is copied first because CloseCurrentPage resets it to -1.
                int count = _currentPageIndex;
                CloseCurrentPage();
                count--;
                // The previous page is shown without calling ApplyPage on the page being left or
                // OpenPage on the page reached.
                this.ShowPage(count);
                UpdateUICtrls();
            }
            catch (Exception ex)
            {
                Helper.ShowPPPMessageBox(Resources.Wizard_Exception + ". " + ex.Message);
            }            
        }

        /// <summary>
        /// Next event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void _nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (_wizardPagesCtrl.Controls.Count <= 0)
                    return;
                Control ctrl = _wizardPagesCtrl.Controls[_currentPageIndex];
                //check if currnet page is valid
                string strErr;
                WizardPageControl page = ctrl as WizardPageControl;
                // ValidatePage returning No blocks the move and shows an error built from strErr,
                // and Cancel blocks it silently. Any other result lets navigation go on.
                DialogResult rst = page.ValidatePage(out strErr);
                if (rst == DialogResult.No)
                {
                    Helper.ShowPPPMessageBox(Resources.Wizard_ErrorInPage + strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (rst == DialogResult.Cancel)
                {
                    return;
                }

                // Validation still runs on the last page, but Next stops here because there is no
                // following page.
                if (_currentPageIndex >= _wizardPagesCtrl.Controls.Count - 1)
                    return;
                int count = _currentPageIndex;
                // The page is applied and then closed before the next one opens, so each page gets
                // ApplyPage followed by ClosePage.
                ApplyCurrentPage();
                CloseCurrentPage();
                count++;
                this.OpenPage(count);
                UpdateUICtrls();
            }
            catch (Exception ex)
            {
                Helper.ShowPPPMessageBox(Resources.Wizard_Exception + ". " + ex.Message);
            }            
        }

        /// <summary>
        /// finish handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void _finishButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (_wizardPagesCtrl.Controls.Count <= 0)
                    return;
                Control ctrl = _wizardPagesCtrl.Controls[_currentPageIndex];
                //check if currnet page is valid
                string strErr;
                WizardPageControl page = ctrl as WizardPageControl;
                // Uses the same validation rules as Next, so No or Cancel keep the wizard on the
                // current page.
                DialogResult rst = page.ValidatePage(out strErr);
                if (rst == DialogResult.No)
                {
                    Helper.ShowPPPMessageBox(Resources.Wizard_ErrorInPage + strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (rst == DialogResult.Cancel)
                {
                    return;
                }                

                // Only the current page is applied here. Earlier pages were applied when Next left
                // them.
                ApplyCurrentPage();
                CloseCurrentPage();
                // Signals OK and then close to the base control, after the current page has been
                // applied and closed.
                SendOKPressed();
                SendClosePressed();
            }
            catch (Exception ex)
            {
                Helper.ShowPPPMessageBox(Resources.Wizard_Exception + ". " + ex.Message);
            }            
        }
        #endregion

        protected void _cancelButton_Click(object sender, EventArgs e)
        {            
            try
            {
                int count = _wizardPagesCtrl.Controls.Count;
                // Every page, shown or not, is cancelled and then removed, from last to first,
                // before the cancel signal is raised.
                for (int ii = count - 1; ii >= 0; ii--)
                {
                    Control ctrl = _wizardPagesCtrl.Controls[ii];
                    ((WizardPageControl)ctrl).CancelPage();
                    ((WizardPageControl)ctrl).RemovePage();
                }
                SendCancelPressed();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one logs the failure and rethrows it to the
                // caller.
                Helper.OutputLogDebug(ex);
                throw;
            }
        }

        /// <summary>
        /// deactivate control
        /// for UIController to call
        /// </summary>
        public override void DeactivateControl()
        {
            base.DeactivateControl();
            try
            {
                // Closes and removes every page, not just the current one, and leaves no page
                // open.
                foreach (Control ctrl in _wizardPagesCtrl.Controls)
                {
                    ((WizardPageControl)ctrl).ClosePage();
                    ((WizardPageControl)ctrl).RemovePage();
                }
                _currentPageIndex = -1;
            }
            catch (Exception ex)
            {
                Helper.ShowPPPMessageBox(Resources.Wizard_Exception + ". " + ex.Message);
            }
        }

        #region ui code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Lays out a white 388x56 header holding the title and description labels, a bordered page
        /// panel below it, and the four buttons anchored to the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this._cancelButton = new System.Windows.Forms.Button();
            this._wizardPagesCtrl = new System.Windows.Forms.Panel();
            this._finishButton = new System.Windows.Forms.Button();
            this._logoPicture = new System.Windows.Forms.PictureBox();
            this._backButton = new System.Windows.Forms.Button();
            this._pageTitleLabel = new System.Windows.Forms.Label();
            this._nextButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this._DescriptionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._logoPicture)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.BackColor = System.Drawing.SystemColors.Control;
            this._cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cancelButton.Location = new System.Drawing.Point(131, 563);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(60, 23);
            this._cancelButton.TabIndex = 7;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _wizardPagesCtrl
            // 
            this._wizardPagesCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._wizardPagesCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._wizardPagesCtrl.Location = new System.Drawing.Point(1, 57);
            this._wizardPagesCtrl.Name = "_wizardPagesCtrl";
            this._wizardPagesCtrl.Size = new System.Drawing.Size(388, 500);
            this._wizardPagesCtrl.TabIndex = 0;
            // 
            // _finishButton
            // 
            this._finishButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._finishButton.BackColor = System.Drawing.SystemColors.Control;
            this._finishButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._finishButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._finishButton.Location = new System.Drawing.Point(329, 563);
            this._finishButton.Name = "_finishButton";
            this._finishButton.Size = new System.Drawing.Size(60, 23);
            this._finishButton.TabIndex = 4;
            this._finishButton.Text = "Finish";
            this._finishButton.UseVisualStyleBackColor = true;
            this._finishButton.Click += new System.EventHandler(this._finishButton_Click);
            // 
            // _logoPicture
            // 
            this._logoPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._logoPicture.Location = new System.Drawing.Point(274, 3);
            this._logoPicture.Name = "_logoPicture";
            this._logoPicture.Size = new System.Drawing.Size(114, 30);
            this._logoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._logoPicture.TabIndex = 9;
            this._logoPicture.TabStop = false;
            this._logoPicture.Visible = false;
            // 
            // _backButton
            // 
            this._backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._backButton.BackColor = System.Drawing.SystemColors.Control;
            this._backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._backButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._backButton.Location = new System.Drawing.Point(197, 563);
            this._backButton.Name = "_backButton";
            this._backButton.Size = new System.Drawing.Size(60, 23);
            this._backButton.TabIndex = 5;
            this._backButton.Text = "< Back";
            this._backButton.UseVisualStyleBackColor = true;
            this._backButton.Click += new System.EventHandler(this._backButton_Click);
            // 
            // _pageTitleLabel
            // 
            this._pageTitleLabel.AutoSize = true;
            this._pageTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pageTitleLabel.Location = new System.Drawing.Point(2, 9);
            this._pageTitleLabel.Name = "_pageTitleLabel";
            this._pageTitleLabel.Size = new System.Drawing.Size(94, 24);
            this._pageTitleLabel.TabIndex = 0;
            this._pageTitleLabel.Text = "Page Title";
            // 
            // _nextButton
            // 
            this._nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._nextButton.BackColor = System.Drawing.SystemColors.Control;
            this._nextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._nextButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._nextButton.Location = new System.Drawing.Point(263, 563);
            this._nextButton.Name = "_nextButton";
            this._nextButton.Size = new System.Drawing.Size(60, 23);
            this._nextButton.TabIndex = 6;
            this._nextButton.Text = "Next >";
            this._nextButton.UseVisualStyleBackColor = true;
            this._nextButton.Click += new System.EventHandler(this._nextButton_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._logoPicture);
            this.panel1.Controls.Add(this._pageTitleLabel);
            this.panel1.Controls.Add(this._DescriptionLabel);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(388, 56);
            this.panel1.TabIndex = 0;
            // 
            // _DescriptionLabel
            // 
            this._DescriptionLabel.AutoSize = true;
            this._DescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DescriptionLabel.Location = new System.Drawing.Point(3, 37);
            this._DescriptionLabel.Name = "_DescriptionLabel";
            this._DescriptionLabel.Size = new System.Drawing.Size(136, 13);
            this._DescriptionLabel.TabIndex = 1;
            this._DescriptionLabel.Text = "Description about this page";
            // 
            // UCWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._nextButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._backButton);
            this.Controls.Add(this._wizardPagesCtrl);
            this.Controls.Add(this._finishButton);
            this.Controls.Add(this.panel1);
            this.Name = "UCWizard";
            this.Size = new System.Drawing.Size(390, 589);
            ((System.ComponentModel.ISupportInitialize)(this._logoPicture)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion        
    }
}
