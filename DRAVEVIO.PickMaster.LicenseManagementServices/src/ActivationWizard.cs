using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using DRAVEVIO.PickMaster.LicenseManagementServices.Wizards;

namespace DRAVEVIO.PickMaster.LicenseManagementServices
{
	public partial class ActivationWizard : System.Windows.Forms.Form
	{
		private const string m_validKeyChars = "2345789ABCDEFHJKLMNPRSTUVWXYZ";
		private const string sPickMaster = "PickMaster";

		private OnlineActivator m_onlineActivator = new OnlineActivator();

		private List<WizardPage> m_curPageSet;
		private List<WizardPage> m_onlinePages = new List<WizardPage>();
		private List<WizardPage> m_requestPages = new List<WizardPage>();

		private byte[] m_requestBytes;

		private List<WizardPage> m_licFilePages = new List<WizardPage>();

		/// <summary>
		/// Initializes a new instance of the <see cref="ActivationWizard"/> class.
		/// </summary>
		public ActivationWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Manually set localizable labels so that the new name of the application is shown correctly.
			pageInstallingLicense.SubTitle = string.Format( pageInstallingLicense.SubTitle, sPickMaster );
			pageActivateFailed.SubTitle = string.Format( pageActivateFailed.SubTitle, sPickMaster );
			pageActivating.HeaderTitle = string.Format( pageActivating.HeaderTitle, sPickMaster );
			pageActivating.SubTitle = string.Format( pageActivating.SubTitle, sPickMaster );
			pageEnterKey.SubTitle = string.Format( pageEnterKey.SubTitle, sPickMaster );
			label5.Text = string.Format( label5.Text, sPickMaster );
			radioButtonOnline.Text = string.Format( radioButtonOnline.Text, sPickMaster );
			pageStart.HeaderTitle = string.Format( pageStart.HeaderTitle, sPickMaster );
			pageStart.SubTitle = string.Format( pageStart.SubTitle, sPickMaster );
			pageActivateSuccess.SubTitle = string.Format( pageActivateSuccess.SubTitle, sPickMaster );
			this.Text = string.Format( this.Text, "PickMaster Activation Wizard" );

			pageActivating.VisibleChanged += new EventHandler( this.pageActivating_VisibleChanged );

			m_onlineActivator.Fail += new EventHandler( m_onlineActivator_Fail );
			m_onlineActivator.Success += new EventHandler( m_onlineActivator_Success );

			m_onlinePages.Add( pageEnterKey );
			m_onlinePages.Add( pageActivating );
			m_onlinePages.Add( pageActivateFailed );
			// Matches the designer default, where radioButtonOnline starts checked. ChangeTabSet
			// relies on m_curPageSet naming the pages that are currently added.
			m_curPageSet = m_onlinePages;

			m_requestPages.Add( pageEnterKey );
			m_requestPages.Add( pageCreateRequest );
			// Only the online page set stays in the wizard at start. The other sets are added by
			// ChangeTabSet when their radio button is checked.
			advancedWizard.WizardPages.Remove( pageCreateRequest );

			m_licFilePages.Add( pageSelectLicFile );
			m_licFilePages.Add( pageInstallingLicense );
			// pageActivateFailed belongs to both the online and the licence file sets. It shows
			// the error from either path.
			m_licFilePages.Add( pageActivateFailed );
			advancedWizard.WizardPages.Remove( pageSelectLicFile );
			advancedWizard.WizardPages.Remove( pageInstallingLicense );
			// pageActivateSuccess is added back only once activation or installation has
			// succeeded, so the user cannot reach it by pressing Next.
			advancedWizard.WizardPages.Remove( pageActivateSuccess );
		} // constructor


		/// <summary>
		/// Gets or sets the first page image.
		/// </summary>
		/// <value>The first page image.</value>
		public System.Drawing.Image FirstPageImage
		{
			get;
			set;
		} // FirstPageImage

		/// <summary>
		/// Handles the VisibleChanged event of the pageActivating control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void pageActivating_VisibleChanged( object sender, EventArgs e )
		{

		} // pageActivating_VisibleChanged

		/// <summary>
		/// Handles the TextChanged event of the textBoxActivationKey control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void textBoxActivationKey_TextChanged( object sender, EventArgs e )
		{
			// Rebuilds the key as five groups of five characters joined by dashes, for 29
			// characters in all. Characters outside m_validKeyChars, typed dashes included, are
			// dropped, and the dashes are put back at fixed positions.
			StringBuilder newText = new StringBuilder();

			foreach ( char c in textBoxActivationKey.Text )
			{
				int len = newText.Length;

				// 29 is 25 key characters plus 4 dashes. Input beyond a full key is cut off.
				if ( len == 29 )			// too many characters
					break;

				// A dash goes in before the character that would land at position 5, 11, 17 or 23.
				// For example, typing "ABCDEF" becomes "ABCDE-F".
				switch ( len )
				{
					case 5:
					case 11:
					case 17:
					case 23:
						newText.Append( '-' );
						break;
				}

				if ( m_validKeyChars.IndexOf( c ) >= 0 )
				{
					newText.Append( c );
				}
			}

			string s2 = newText.ToString();
			// Setting Text raises TextChanged again. The second pass produces the same string and
			// stops here, so the handler does not recurse without end.
			if ( s2 != textBoxActivationKey.Text )
			{
				textBoxActivationKey.Text = s2;
				// Moves the caret to the end, because replacing Text would otherwise leave it at
				// the start.
				textBoxActivationKey.Select( s2.Length, 0 );
			}

			CheckKey();
		} // textBoxActivationKey_TextChanged

		/// <summary>
		/// Handles the KeyDown event of the textBoxActivationKey control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void textBoxActivationKey_KeyDown( object sender, KeyEventArgs e )
		{

		} // textBoxActivationKey_KeyDown

		/// <summary>
		/// Handles the KeyPress event of the textBoxActivationKey control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void textBoxActivationKey_KeyPress( object sender, KeyPressEventArgs e )
		{

		} // textBoxActivationKey_KeyPress

		/// <summary>
		/// Handles the Finish event of the advancedWizard control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void advancedWizard_Finish( object sender, EventArgs e )
		{
			this.Close();
		} // advancedWizard_Finish

		private void advancedWizard_Next( object sender, WizardEventArgs e )
		{
			Control currentPage = advancedWizard.WizardPages[e.CurrentTabIndex];
			Control newPage = advancedWizard.WizardPages[e.NewTabIndex];

			if ( currentPage == pageStart )
			{
				// "Later" ends the wizard from the first page, without going through the key page.
				if ( radioButtonLater.Checked )
				{
					Close();
					return;
				}
			}
			else if ( currentPage == pageEnterKey )
			{
				// Next stays on the key page until a complete 29-character key is present and the
				// licensing service accepts it.
				if ( textBoxActivationKey.Text.Length != 29 )
				{
					e.AllowPageChange = false;
					return;
				}

				if ( !ActivationServices.CheckKey( textBoxActivationKey.Text ) )
				{
					MessageBox.Show( this, "This is not a valid Activation Key.", sPickMaster, MessageBoxButtons.OK, MessageBoxIcon.Error );
					e.AllowPageChange = false;
					return;
				}

			}
			else if ( currentPage == pageActivating )
			{
				// Leaving the activating page is blocked while the online request is still
				// running.
				if ( m_onlineActivator.Activating )
					e.AllowPageChange = false;
			}
		} // advancedWizard_Next

		private void advancedWizard_Back( object sender, WizardEventArgs e )
		{
			Control currentPage = advancedWizard.WizardPages[e.CurrentTabIndex];

			if ( currentPage == pageActivateFailed )
			{
				// The default Back step is cancelled in favour of the explicit jump below.
				e.AllowPageChange = false;

				// skal vaere index til pageEnterKey
				advancedWizard.GoToPage( advancedWizard.WizardPages[1] );
				return;
			}

		} // advancedWizard_Back

		/// <summary>
		/// Advancedwizard_s the page changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DRAVEVIO.PickMaster.LicenseManagementServices.Wizards.PageChangedEventArgs"/> instance containing the event data.</param>
		private void advancedWizard_PageChanged( object sender, PageChangedEventArgs e )
		{
			Control oldPage = advancedWizard.WizardPages[e.OldTabIndex];
			Control newPage = advancedWizard.WizardPages[e.TabIndex];

			if ( newPage == pageEnterKey )
			{
				textBoxActivationKey.Focus();
				CheckKey();
			}
			else if ( newPage == pageActivating )
			{
				// All buttons stay disabled during activation. The Fail handler enables them
				// again, and the Success handler moves on to the success page.
				advancedWizard.NextButtonEnabled = false;
				advancedWizard.CancelButtonEnabled = false;
				advancedWizard.BackButtonEnabled = false;

				// Repaints so the disabled buttons and the page show before Start is called.
				Refresh();

				m_onlineActivator.Start( textBoxActivationKey.Text );
			}
			else if ( newPage == pageCreateRequest )
			{
				// The request is built from the entered key each time the page is entered.
				// buttonSaveRequest_Click writes these bytes.
				m_requestBytes = ActivationServices.CreateActivationRequest( textBoxActivationKey.Text );

				// Next and Finish stay off until a request file has been saved.
				advancedWizard.NextButtonEnabled = false;
				advancedWizard.FinishButtonEnabled = false;
			}
			else if ( newPage == pageSelectLicFile )
			{
				// Next is enabled by textBoxLicFile_TextChanged once the path names an existing
				// file.
				advancedWizard.NextButtonEnabled = false;
			}
			else if ( newPage == pageInstallingLicense )
			{
				advancedWizard.NextButtonEnabled = false;
				advancedWizard.CancelButtonEnabled = false;
				advancedWizard.BackButtonEnabled = false;

				// Installation runs at once, on the UI thread, as soon as the page is shown.
				InstallLicense();
			}
			else if ( newPage == pageActivateSuccess )
			{
				// Next is the only way out of the success page, because Cancel and Back are
				// disabled.
				advancedWizard.NextButtonEnabled = true;
				advancedWizard.CancelButtonEnabled = false;
				advancedWizard.BackButtonEnabled = false;
			}

		} // advancedwizard_PageChanged

		/// <summary>
		/// Keeps the Next button in step with the key. It is enabled only for a 29-character key
		/// that ActivationServices.CheckKey accepts.
		/// </summary>
		private void CheckKey()
		{
			string s = textBoxActivationKey.Text;

			if ( s.Length == 29 && ActivationServices.CheckKey( s ) )
				advancedWizard.NextButtonEnabled = true;
			else
				advancedWizard.NextButtonEnabled = false;
		} // CheckKey

		/// <summary>
		/// Enables the buttons again, which the activating page disabled, so the user can go back
		/// or retry from the failure page.
		/// </summary>
		private void m_onlineActivator_Fail( object sender, EventArgs e )
		{
			advancedWizard.NextButtonEnabled = true;
			advancedWizard.CancelButtonEnabled = true;
			advancedWizard.BackButtonEnabled = true;
			advancedWizard.GoToPage( pageActivateFailed );

			textBoxActivationErrorInfo.Text = m_onlineActivator.ErrorInfo;
		} // m_onlineActivator_Fail

		private void m_onlineActivator_Success(object sender, EventArgs e)
		{
			// The success page is added before moving to it, because the constructor removed it
			// from the wizard.
			advancedWizard.WizardPages.Add( pageActivateSuccess );
			advancedWizard.GoToPage( pageActivateSuccess );
		} // m_onlineActivator_Success

		/// <summary>
		/// Removes the pages of the current set, then appends the new set after the pages that
		/// remain. Pages shared by two sets are removed and added again, so their order follows the
		/// new set.
		/// </summary>
		private void ChangeTabSet( List<WizardPage> pageSet )
		{
			// A null current set means there is nothing known to remove, and the swap is skipped.
			if ( m_curPageSet == null )
				return;
			foreach ( WizardPage p in m_curPageSet )
				advancedWizard.WizardPages.Remove( p );

			m_curPageSet = pageSet;

			foreach ( WizardPage p in m_curPageSet )
				advancedWizard.WizardPages.Add( p );
		} // ChangeTabSet

		/// <summary>
		/// Handles the CheckedChanged event of the radioButtonOnline control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void radioButtonOnline_CheckedChanged(object sender, EventArgs e)
		{
			if ( radioButtonOnline.Checked )
			{
				ChangeTabSet( m_onlinePages );
			}
		} // radioButtonOnline_CheckedChanged

		/// <summary>
		/// Handles the CheckedChanged event of the radioButtonRequest control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void radioButtonRequest_CheckedChanged(object sender, EventArgs e)
		{
			if ( radioButtonRequest.Checked )
			{
				ChangeTabSet( m_requestPages );
			}
		} // radioButtonRequest_CheckedChanged

		/// <summary>
		/// Handles the CheckedChanged event of the radioButtonInstall control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void radioButtonInstall_CheckedChanged( object sender, EventArgs e )
		{
			if ( radioButtonInstall.Checked )
			{
				ChangeTabSet( m_licFilePages );
			}
		} // radioButtonInstall_CheckedChanged

		/// <summary>
		/// Handles the Click event of the buttonBrowseLicFile control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void buttonBrowseLicFile_Click( object sender, EventArgs e )
		{
			// The chosen path goes through textBoxLicFile, so its TextChanged handler updates the
			// Next button.
			DialogResult res = openFileDialog.ShowDialog( this );
			if ( res == DialogResult.OK )
			{
				textBoxLicFile.Text = openFileDialog.FileName;
			}
		} // buttonBrowseLicFile_Click

		/// <summary>
		/// Handles the Cancel event of the advancedWizard control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void advancedWizard_Cancel( object sender, EventArgs e )
		{
			// Cancel is ignored while activation is running, just as FormClosing refuses to close.
			if ( m_onlineActivator.Activating )
				return;

			this.Close();
		} // advancedWizard_Cancel

		/// <summary>
		/// Handles the Help event of the advancedWizard control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void advancedWizard_Help( object sender, EventArgs e )
		{

		} // advancedWizard_Help

		private void ActivationWizard_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the form is refused while an online activation is in progress, whatever the
			// reason for the close.
			if ( m_onlineActivator.Activating )
				e.Cancel = true;
		} // ActivationWizard_FormClosing

		private void textBoxLicFile_TextChanged( object sender, EventArgs e )
		{
			// The text can change while another page is shown, for example after browsing. Only
			// the select-file page drives the Next button.
			if ( advancedWizard.CurrentPage != pageSelectLicFile )
				return;

			// Next is enabled only when the path names an existing file. The file's contents are
			// not checked until installation.
			advancedWizard.NextButtonEnabled = File.Exists( textBoxLicFile.Text );
		} // textBoxLicFile_TextChanged

		private void InstallLicense()
		{
			// Each Refresh repaints the bar at once, because the work below blocks the UI thread
			// and the bar would not redraw otherwise.
			progressBarInstallLicense.Value = 20;
			progressBarInstallLicense.Refresh();

			try
			{
				byte[] licBytes = File.ReadAllBytes( textBoxLicFile.Text );

				progressBarInstallLicense.Value = 40;
				progressBarInstallLicense.Refresh();

				ActivationServices.InstallLicense( licBytes );

				progressBarInstallLicense.Value = 100;
				progressBarInstallLicense.Refresh();

				advancedWizard.WizardPages.Add( pageActivateSuccess );
				advancedWizard.GoToPage( pageActivateSuccess );
			}
			catch ( Exception ex )
			{
				advancedWizard.NextButtonEnabled = true;
				advancedWizard.CancelButtonEnabled = true;
				advancedWizard.BackButtonEnabled = true;
				advancedWizard.GoToPage( pageActivateFailed );

				// Unwraps TargetInvocationException so that the message shown is the underlying
				// error rather than the reflection wrapper.
				if ( ex is TargetInvocationException )
					ex = ex.InnerException;

				textBoxActivationErrorInfo.Text = ex.Message;
			}
		} // InstallLicense

		/// <summary>
		/// Handles the LinkClicked event of the linkSupport control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void linkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start( "mailto:support@vendor.example" );
		} // linkSupport_LinkClicked


		private void myTest()
		{
			string lic = null;

			LicenseInfoDlg licInDlg = new LicenseInfoDlg();

			Microsoft.Licensing.ILicense currLic = ActivationServices.GetLastInstalledLicense();

			if ( currLic != null )
			{

				string expDate = "";
				lic = currLic.ProductName + ", version " + currLic.ProductVersion + "\n";

				// An expiry year of 9999 is treated as a permanent licence, and no date is shown.
				if ( currLic.ActualExpirationDate.Year == 9999 )
				{
					lic = lic + "Permanent license";
				}
				else
				{
					expDate = currLic.ActualExpirationDate.ToShortDateString();
					lic = lic + "License expiration date: " + expDate;
				}

				ArrayList fList = new ArrayList();
				// Only the feature names listed below are shown. Any other feature in the licence
				// is skipped.
				for ( int f = 0 ; f < currLic.Features.Count ; f++ )
				{
					LicenseFeature licFeat = new LicenseFeature();
					Microsoft.Licensing.IFeature feat = currLic.Features[ f ];
					licFeat.featureId = feat.Name;
					switch ( feat.Name )
					{
						case ( "ID_PM_ATC" ): licFeat.featureName = "ATC";
							// ConcurrentUsageLimit is cast to int for display.
							licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_CAMERAS" ): licFeat.featureName = "Cameras";
							licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_CAM_DISTR" ): licFeat.featureName = "Camera Distributions";
							licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_EXTERNALS" ): licFeat.featureName = "External Sensors";
							licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_INSPECTIONS" ): licFeat.featureName = "Inspections";
							licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_DEMO" ): licFeat.featureName = "PickMaster Demo";
							licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_SERVER" ):
							licFeat.featureName = "PickMaster Server";
							licFeat.featurnCount = ( int ) feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_ROBOTS" ): licFeat.featureName = "Robots";
							licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_NO_CNV" ): licFeat.featureName = "No Conveyor Tracking";
							licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
							fList.Add( licFeat );
							break;
						case ( "ID_PM_DESIGN" ): licFeat.featureName = "PickMaster Design";
							// The design feature is always listed with a count of 0 and does not
							// read a usage limit.
							licFeat.featurnCount = 0;
							fList.Add( licFeat );
							break;
					} // switch
				}   // for

				licInDlg.LicenseInfo( lic );
				licInDlg.LicenseFeatures( fList );
			}   // if currLic != null
			else
			{
				lic = "No license with Id '" + "" + "' found.";
			} // else
			licInDlg.ShowDialog();
		} // myTest

		/// <summary>
		/// Handles the Click event of the buttonLicenseInfo control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void buttonLicenseInfo_Click( object sender, EventArgs e )
		{
			// Any exception while reading or showing the licence is swallowed, so the button
			// simply does nothing visible.
			try
			{
				string lic = null;

				LicenseInfoDlg licInDlg = new LicenseInfoDlg();

				Microsoft.Licensing.ILicense currLic = ActivationServices.GetLastInstalledLicense();

				// With no installed licence, the dialog still opens but gets no licence text or
				// features.
				if ( currLic != null )
				{

					string expDate = "";
					lic = currLic.ProductName + ", version " + currLic.ProductVersion + "\n";

					// An expiry year of 9999 is treated as a permanent licence, and no date is
					// shown.
					if ( currLic.ActualExpirationDate.Year == 9999 )
					{
						lic = lic + "Permanent license";
					}
					else
					{
						expDate = currLic.ActualExpirationDate.ToShortDateString();
						lic = lic + "License expiration date: " + expDate;
					}

					ArrayList fList = new ArrayList();
					// Only the feature names listed below are shown. Any other feature in the
					// licence is skipped.
					for ( int f = 0 ; f < currLic.Features.Count ; f++ )
					{
						LicenseFeature licFeat = new LicenseFeature();
						Microsoft.Licensing.IFeature feat = currLic.Features[ f ];
						licFeat.featureId = feat.Name;
						switch ( feat.Name )
						{
							case ( "ID_PM_ATC" ): licFeat.featureName = "ATC";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_CAMERAS" ): licFeat.featureName = "Cameras";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_CAM_DISTR" ): licFeat.featureName = "Camera Distributions";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_EXTERNALS" ): licFeat.featureName = "External Sensors";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_INSPECTIONS" ): licFeat.featureName = "Inspections";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_DEMO" ): licFeat.featureName = "PickMaster Demo";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_SERVER" ): licFeat.featureName = "PickMaster Server";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_ROBOTS" ): licFeat.featureName = "Robots";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_NO_CNV" ): licFeat.featureName = "No Conveyor Tracking";
								licFeat.featurnCount = ( int )feat.Limitations.ConcurrentUsageLimit;
								fList.Add( licFeat );
								break;
							case ( "ID_PM_DESIGN" ): licFeat.featureName = "PickMaster Design";
								// The design feature is always listed with a count of 0.
								licFeat.featurnCount = 0;
								fList.Add( licFeat );
								break;
						} // switch
					}   // for

					licInDlg.LicenseInfo( lic );
					licInDlg.LicenseFeatures( fList );
				}   // if currLic != null
				else
				{
					lic = "No license with Id '" + textBoxActivationKey.Text + "' found.";
				} // else
				licInDlg.ShowDialog();
			}
			catch { }
		} // buttonLicenseInfo_Click

		/// <summary>
		/// Handles the LinkClicked event of the linkPurchase control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void linkPurchase_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			System.Diagnostics.Process.Start( "http://www.vendor.example/robotics" );
		} // linkPurchase_LinkClicked

		/// <summary>
		/// Handles the Click event of the buttonSaveRequest control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void buttonSaveRequest_Click( object sender, EventArgs e )
		{
			DialogResult res = saveRequestFileDialog.ShowDialog( this );
			if ( res == DialogResult.OK )
			{
				// Next is enabled only after the request file has actually been written. A
				// cancelled dialog leaves it off.
				File.WriteAllBytes( saveRequestFileDialog.FileName, m_requestBytes );
				advancedWizard.NextButtonEnabled = true;
			}
		} // buttonSaveRequest_Click

		/// <summary>
		/// Handles the LinkClicked event of the linkLabelManualActivation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// </remarks>
		private void linkLabelManualActivation_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			System.Diagnostics.Process.Start( "http://manualactivation.vendor.example" );
		} // linkLabelManualActivation_LinkClicked
	}
}
