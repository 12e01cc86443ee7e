namespace DRAVEVIO.PickMaster.LicenseManagementServices
{
    partial class ActivationWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationWizard));
            this.advancedWizard = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.AdvancedWizard();
            this.pageStart = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage();
            this.linkLabelManualActivationStep2 = new System.Windows.Forms.LinkLabel();
            this.lblActivateStep2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButtonRequest = new System.Windows.Forms.RadioButton();
            this.radioButtonLater = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButtonInstall = new System.Windows.Forms.RadioButton();
            this.radioButtonOnline = new System.Windows.Forms.RadioButton();
            this.pageEnterKey = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxActivationKey = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pageActivating = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage();
            this.activationProgressBar = new System.Windows.Forms.ProgressBar();
            this.pageActivateFailed = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkSupport = new System.Windows.Forms.LinkLabel();
            this.textBoxActivationErrorInfo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pageCreateRequest = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage();
            this.buttonSaveRequest = new System.Windows.Forms.Button();
            this.linkLabelManualActivation = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.pageActivateSuccess = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage();
            this.buttonLicenseInfo = new System.Windows.Forms.Button();
            this.pageInstallingLicense = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage();
            this.progressBarInstallLicense = new System.Windows.Forms.ProgressBar();
            this.pageSelectLicFile = new DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxLicFile = new System.Windows.Forms.TextBox();
            this.buttonBrowseLicFile = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.saveRequestFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.advancedWizard.SuspendLayout();
            this.pageStart.SuspendLayout();
            this.pageEnterKey.SuspendLayout();
            this.pageActivating.SuspendLayout();
            this.pageActivateFailed.SuspendLayout();
            this.pageCreateRequest.SuspendLayout();
            this.pageActivateSuccess.SuspendLayout();
            this.pageInstallingLicense.SuspendLayout();
            this.pageSelectLicFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // advancedWizard
            // 
            resources.ApplyResources(this.advancedWizard, "advancedWizard");
            this.advancedWizard.ButtonLayout = DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.ButtonLayoutKind.Default;
            this.advancedWizard.Controls.Add(this.pageStart);
            this.advancedWizard.Controls.Add(this.pageEnterKey);
            this.advancedWizard.Controls.Add(this.pageActivating);
            this.advancedWizard.Controls.Add(this.pageActivateFailed);
            this.advancedWizard.Controls.Add(this.pageCreateRequest);
            this.advancedWizard.Controls.Add(this.pageActivateSuccess);
            this.advancedWizard.Controls.Add(this.pageInstallingLicense);
            this.advancedWizard.Controls.Add(this.pageSelectLicFile);
            this.advancedWizard.CurrentPageIsFinishPage = false;
            this.advancedWizard.FinishButton = false;
            this.advancedWizard.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.advancedWizard.HelpButton = false;
            this.advancedWizard.Name = "advancedWizard";
            this.advancedWizard.ProcessKeys = false;
            this.advancedWizard.WizardPages.Add(this.pageStart);
            this.advancedWizard.WizardPages.Add(this.pageEnterKey);
            this.advancedWizard.WizardPages.Add(this.pageActivating);
            this.advancedWizard.WizardPages.Add(this.pageActivateFailed);
            this.advancedWizard.WizardPages.Add(this.pageCreateRequest);
            this.advancedWizard.WizardPages.Add(this.pageSelectLicFile);
            this.advancedWizard.WizardPages.Add(this.pageInstallingLicense);
            this.advancedWizard.WizardPages.Add(this.pageActivateSuccess);
            this.advancedWizard.PageChanged += new System.EventHandler<DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.PageChangedEventArgs>(this.advancedWizard_PageChanged);
            this.advancedWizard.Finish += new System.EventHandler(this.advancedWizard_Finish);
            this.advancedWizard.Cancel += new System.EventHandler(this.advancedWizard_Cancel);
            this.advancedWizard.Back += new System.EventHandler<DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardEventArgs>(this.advancedWizard_Back);
            this.advancedWizard.Next += new System.EventHandler<DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardEventArgs>(this.advancedWizard_Next);
            this.advancedWizard.Help += new System.EventHandler(this.advancedWizard_Help);
            // 
            // pageStart
            // 
            this.pageStart.Controls.Add(this.linkLabelManualActivationStep2);
            this.pageStart.Controls.Add(this.lblActivateStep2);
            this.pageStart.Controls.Add(this.label10);
            this.pageStart.Controls.Add(this.label9);
            this.pageStart.Controls.Add(this.radioButtonRequest);
            this.pageStart.Controls.Add(this.radioButtonLater);
            this.pageStart.Controls.Add(this.label5);
            this.pageStart.Controls.Add(this.radioButtonInstall);
            this.pageStart.Controls.Add(this.radioButtonOnline);
            resources.ApplyResources(this.pageStart, "pageStart");
            this.pageStart.Header = true;
            this.pageStart.HeaderBackgroundColor = System.Drawing.Color.White;
            this.pageStart.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.pageStart.HeaderImageVisible = true;
            this.pageStart.Name = "pageStart";
            this.pageStart.PreviousPage = 0;
            this.pageStart.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // linkLabelManualActivationStep2
            // 
            resources.ApplyResources(this.linkLabelManualActivationStep2, "linkLabelManualActivationStep2");
            this.linkLabelManualActivationStep2.Name = "linkLabelManualActivationStep2";
            this.linkLabelManualActivationStep2.TabStop = true;
            this.linkLabelManualActivationStep2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelManualActivation_LinkClicked);
            // 
            // lblActivateStep2
            // 
            resources.ApplyResources(this.lblActivateStep2, "lblActivateStep2");
            this.lblActivateStep2.Name = "lblActivateStep2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // radioButtonRequest
            // 
            resources.ApplyResources(this.radioButtonRequest, "radioButtonRequest");
            this.radioButtonRequest.Name = "radioButtonRequest";
            this.radioButtonRequest.UseVisualStyleBackColor = true;
            this.radioButtonRequest.CheckedChanged += new System.EventHandler(this.radioButtonRequest_CheckedChanged);
            // 
            // radioButtonLater
            // 
            resources.ApplyResources(this.radioButtonLater, "radioButtonLater");
            this.radioButtonLater.Name = "radioButtonLater";
            this.radioButtonLater.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // radioButtonInstall
            // 
            resources.ApplyResources(this.radioButtonInstall, "radioButtonInstall");
            this.radioButtonInstall.Name = "radioButtonInstall";
            this.radioButtonInstall.UseVisualStyleBackColor = true;
            this.radioButtonInstall.CheckedChanged += new System.EventHandler(this.radioButtonInstall_CheckedChanged);
            // 
            // radioButtonOnline
            // 
            resources.ApplyResources(this.radioButtonOnline, "radioButtonOnline");
            this.radioButtonOnline.Checked = true;
            this.radioButtonOnline.Name = "radioButtonOnline";
            this.radioButtonOnline.TabStop = true;
            this.radioButtonOnline.UseVisualStyleBackColor = true;
            this.radioButtonOnline.CheckedChanged += new System.EventHandler(this.radioButtonOnline_CheckedChanged);
            // 
            // pageEnterKey
            // 
            this.pageEnterKey.Controls.Add(this.label2);
            this.pageEnterKey.Controls.Add(this.textBoxActivationKey);
            this.pageEnterKey.Controls.Add(this.label8);
            this.pageEnterKey.Controls.Add(this.label1);
            resources.ApplyResources(this.pageEnterKey, "pageEnterKey");
            this.pageEnterKey.Header = true;
            this.pageEnterKey.HeaderBackgroundColor = System.Drawing.Color.White;
            this.pageEnterKey.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.pageEnterKey.HeaderImageVisible = true;
            this.pageEnterKey.Name = "pageEnterKey";
            this.pageEnterKey.PreviousPage = 0;
            this.pageEnterKey.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.MaximumSize = new System.Drawing.Size(467, 1154);
            this.label2.Name = "label2";
            // 
            // textBoxActivationKey
            // 
            this.textBoxActivationKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBoxActivationKey, "textBoxActivationKey");
            this.textBoxActivationKey.Name = "textBoxActivationKey";
            this.textBoxActivationKey.TextChanged += new System.EventHandler(this.textBoxActivationKey_TextChanged);
            this.textBoxActivationKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxActivationKey_KeyDown);
            this.textBoxActivationKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxActivationKey_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.MaximumSize = new System.Drawing.Size(467, 1154);
            this.label8.Name = "label8";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pageActivating
            // 
            this.pageActivating.Controls.Add(this.activationProgressBar);
            resources.ApplyResources(this.pageActivating, "pageActivating");
            this.pageActivating.Header = true;
            this.pageActivating.HeaderBackgroundColor = System.Drawing.Color.White;
            this.pageActivating.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.pageActivating.HeaderImageVisible = true;
            this.pageActivating.Name = "pageActivating";
            this.pageActivating.PreviousPage = 0;
            this.pageActivating.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // activationProgressBar
            // 
            resources.ApplyResources(this.activationProgressBar, "activationProgressBar");
            this.activationProgressBar.Name = "activationProgressBar";
            this.activationProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // pageActivateFailed
            // 
            this.pageActivateFailed.Controls.Add(this.linkLabel1);
            this.pageActivateFailed.Controls.Add(this.linkSupport);
            this.pageActivateFailed.Controls.Add(this.textBoxActivationErrorInfo);
            this.pageActivateFailed.Controls.Add(this.label6);
            this.pageActivateFailed.Controls.Add(this.label7);
            resources.ApplyResources(this.pageActivateFailed, "pageActivateFailed");
            this.pageActivateFailed.Header = true;
            this.pageActivateFailed.HeaderBackgroundColor = System.Drawing.Color.White;
            this.pageActivateFailed.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.pageActivateFailed.HeaderImageVisible = true;
            this.pageActivateFailed.Name = "pageActivateFailed";
            this.pageActivateFailed.PreviousPage = 0;
            this.pageActivateFailed.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            // 
            // linkSupport
            // 
            resources.ApplyResources(this.linkSupport, "linkSupport");
            this.linkSupport.Name = "linkSupport";
            this.linkSupport.TabStop = true;
            this.linkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSupport_LinkClicked);
            // 
            // textBoxActivationErrorInfo
            // 
            resources.ApplyResources(this.textBoxActivationErrorInfo, "textBoxActivationErrorInfo");
            this.textBoxActivationErrorInfo.Name = "textBoxActivationErrorInfo";
            this.textBoxActivationErrorInfo.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pageCreateRequest
            // 
            this.pageCreateRequest.Controls.Add(this.buttonSaveRequest);
            this.pageCreateRequest.Controls.Add(this.linkLabelManualActivation);
            this.pageCreateRequest.Controls.Add(this.label3);
            resources.ApplyResources(this.pageCreateRequest, "pageCreateRequest");
            this.pageCreateRequest.Header = true;
            this.pageCreateRequest.HeaderBackgroundColor = System.Drawing.Color.White;
            this.pageCreateRequest.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.pageCreateRequest.HeaderImageVisible = true;
            this.pageCreateRequest.Name = "pageCreateRequest";
            this.pageCreateRequest.PreviousPage = 0;
            this.pageCreateRequest.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // buttonSaveRequest
            // 
            resources.ApplyResources(this.buttonSaveRequest, "buttonSaveRequest");
            this.buttonSaveRequest.Name = "buttonSaveRequest";
            this.buttonSaveRequest.UseVisualStyleBackColor = true;
            this.buttonSaveRequest.Click += new System.EventHandler(this.buttonSaveRequest_Click);
            // 
            // linkLabelManualActivation
            // 
            resources.ApplyResources(this.linkLabelManualActivation, "linkLabelManualActivation");
            this.linkLabelManualActivation.Name = "linkLabelManualActivation";
            this.linkLabelManualActivation.TabStop = true;
            this.linkLabelManualActivation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelManualActivation_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pageActivateSuccess
            // 
            this.pageActivateSuccess.Controls.Add(this.buttonLicenseInfo);
            resources.ApplyResources(this.pageActivateSuccess, "pageActivateSuccess");
            this.pageActivateSuccess.Header = true;
            this.pageActivateSuccess.HeaderBackgroundColor = System.Drawing.Color.White;
            this.pageActivateSuccess.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.pageActivateSuccess.HeaderImageVisible = true;
            this.pageActivateSuccess.Name = "pageActivateSuccess";
            this.pageActivateSuccess.PreviousPage = 0;
            this.pageActivateSuccess.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // buttonLicenseInfo
            // 
            resources.ApplyResources(this.buttonLicenseInfo, "buttonLicenseInfo");
            this.buttonLicenseInfo.Name = "buttonLicenseInfo";
            this.buttonLicenseInfo.UseVisualStyleBackColor = true;
            this.buttonLicenseInfo.Click += new System.EventHandler(this.buttonLicenseInfo_Click);
            // 
            // pageInstallingLicense
            // 
            this.pageInstallingLicense.Controls.Add(this.progressBarInstallLicense);
            resources.ApplyResources(this.pageInstallingLicense, "pageInstallingLicense");
            this.pageInstallingLicense.Header = true;
            this.pageInstallingLicense.HeaderBackgroundColor = System.Drawing.Color.White;
            this.pageInstallingLicense.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.pageInstallingLicense.HeaderImageVisible = true;
            this.pageInstallingLicense.Name = "pageInstallingLicense";
            this.pageInstallingLicense.PreviousPage = 0;
            this.pageInstallingLicense.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // progressBarInstallLicense
            // 
            resources.ApplyResources(this.progressBarInstallLicense, "progressBarInstallLicense");
            this.progressBarInstallLicense.Name = "progressBarInstallLicense";
            // 
            // pageSelectLicFile
            // 
            this.pageSelectLicFile.Controls.Add(this.label4);
            this.pageSelectLicFile.Controls.Add(this.textBoxLicFile);
            this.pageSelectLicFile.Controls.Add(this.buttonBrowseLicFile);
            resources.ApplyResources(this.pageSelectLicFile, "pageSelectLicFile");
            this.pageSelectLicFile.Header = true;
            this.pageSelectLicFile.HeaderBackgroundColor = System.Drawing.Color.White;
            this.pageSelectLicFile.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.pageSelectLicFile.HeaderImageVisible = true;
            this.pageSelectLicFile.Name = "pageSelectLicFile";
            this.pageSelectLicFile.PreviousPage = 0;
            this.pageSelectLicFile.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxLicFile
            // 
            resources.ApplyResources(this.textBoxLicFile, "textBoxLicFile");
            this.textBoxLicFile.Name = "textBoxLicFile";
            this.textBoxLicFile.TextChanged += new System.EventHandler(this.textBoxLicFile_TextChanged);
            // 
            // buttonBrowseLicFile
            // 
            resources.ApplyResources(this.buttonBrowseLicFile, "buttonBrowseLicFile");
            this.buttonBrowseLicFile.Name = "buttonBrowseLicFile";
            this.buttonBrowseLicFile.UseVisualStyleBackColor = true;
            this.buttonBrowseLicFile.Click += new System.EventHandler(this.buttonBrowseLicFile_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "bin";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // saveRequestFileDialog
            // 
            this.saveRequestFileDialog.DefaultExt = "licreqx";
            resources.ApplyResources(this.saveRequestFileDialog, "saveRequestFileDialog");
            // 
            // ActivationWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.advancedWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActivationWizard_FormClosing);
            this.advancedWizard.ResumeLayout(false);
            this.pageStart.ResumeLayout(false);
            this.pageStart.PerformLayout();
            this.pageEnterKey.ResumeLayout(false);
            this.pageEnterKey.PerformLayout();
            this.pageActivating.ResumeLayout(false);
            this.pageActivateFailed.ResumeLayout(false);
            this.pageActivateFailed.PerformLayout();
            this.pageCreateRequest.ResumeLayout(false);
            this.pageCreateRequest.PerformLayout();
            this.pageActivateSuccess.ResumeLayout(false);
            this.pageInstallingLicense.ResumeLayout(false);
            this.pageSelectLicFile.ResumeLayout(false);
            this.pageSelectLicFile.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.AdvancedWizard advancedWizard;
		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage pageStart;
		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage pageEnterKey;
		private System.Windows.Forms.TextBox textBoxActivationKey;
		private System.Windows.Forms.Label label1;
		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage pageActivating;
		private System.Windows.Forms.ProgressBar activationProgressBar;
		private System.Windows.Forms.RadioButton radioButtonOnline;
		private System.Windows.Forms.RadioButton radioButtonInstall;
		private System.Windows.Forms.RadioButton radioButtonRequest;
		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage pageActivateFailed;
		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage pageSelectLicFile;
		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage pageCreateRequest;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.LinkLabel linkLabelManualActivation;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxLicFile;
		private System.Windows.Forms.Button buttonBrowseLicFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolTip toolTip;
		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage pageInstallingLicense;
		private System.Windows.Forms.ProgressBar progressBarInstallLicense;
		private DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.WizardPage pageActivateSuccess;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxActivationErrorInfo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.LinkLabel linkSupport;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button buttonLicenseInfo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonSaveRequest;
        private System.Windows.Forms.SaveFileDialog saveRequestFileDialog;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButtonLater;
		private System.Windows.Forms.Label lblActivateStep2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.LinkLabel linkLabelManualActivationStep2;
    }
}
