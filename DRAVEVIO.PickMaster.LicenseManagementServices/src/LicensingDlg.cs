/*
 * Lists the installed PickMaster licences as product, version and expiry rows. The list is filled
 * in the constructor and again after the activation wizard closes, so a licence installed by the
 * wizard shows at once. Close carries DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace DRAVEVIO.PickMaster.LicenseManagementServices
{
	/// <summary>
	/// The license management program's dialog: lists the installed PickMaster licenses and opens the
	/// activation wizard.
	/// </summary>
	public class LicensingDlg : Form
	{
		private Label labelLicenses;
		private ListView listViewLicenses;
		private Button buttonActivate;
		private Button buttonClose;

		public LicensingDlg()
		{
			InitializeComponent();
			FillLicenses();
		}

		private void FillLicenses()
		{
			listViewLicenses.Items.Clear();
			foreach ( Microsoft.Licensing.ILicense lic in ActivationServices.GetAllPickMasterLicenses() )
			{
				// An expiration year of 9999 shows as "Permanent license"; any other date shows in
				// the current culture's short date format.
				string expires = lic.ActualExpirationDate.Year == 9999 ? "Permanent license" : lic.ActualExpirationDate.ToShortDateString();
				listViewLicenses.Items.Add( new ListViewItem( new[] { lic.ProductName, lic.ProductVersion, expires } ) );
			}

			// Runs after the list is refilled, so the label follows the new row count.
			labelLicenses.Text = listViewLicenses.Items.Count == 0 ? "No PickMaster license is installed." : "Installed PickMaster licenses:";
		}

		private void buttonActivate_Click( object sender, EventArgs e )
		{
			using ( ActivationWizard wizard = new ActivationWizard() )
				wizard.ShowDialog( this );
			FillLicenses();
		}

		private void InitializeComponent()
		{
			this.labelLicenses = new Label();
			this.listViewLicenses = new ListView();
			this.buttonActivate = new Button();
			this.buttonClose = new Button();

			this.labelLicenses.Location = new System.Drawing.Point( 12, 12 );
			this.labelLicenses.Size = new System.Drawing.Size( 400, 20 );

			this.listViewLicenses.Location = new System.Drawing.Point( 12, 36 );
			this.listViewLicenses.Size = new System.Drawing.Size( 400, 160 );
			this.listViewLicenses.View = View.Details;
			this.listViewLicenses.Columns.Add( "Product", 160 );
			this.listViewLicenses.Columns.Add( "Version", 80 );
			this.listViewLicenses.Columns.Add( "Expires", 140 );

			this.buttonActivate.Location = new System.Drawing.Point( 12, 208 );
			this.buttonActivate.Size = new System.Drawing.Size( 100, 24 );
			this.buttonActivate.Name = "buttonActivate";
			this.buttonActivate.Text = "&Activate...";
			this.buttonActivate.Click += new EventHandler( this.buttonActivate_Click );

			this.buttonClose.Location = new System.Drawing.Point( 332, 208 );
			this.buttonClose.Size = new System.Drawing.Size( 80, 24 );
			this.buttonClose.Text = "Close";
			this.buttonClose.DialogResult = DialogResult.Cancel;

			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size( 424, 244 );
			this.Controls.Add( this.labelLicenses );
			this.Controls.Add( this.listViewLicenses );
			this.Controls.Add( this.buttonActivate );
			this.Controls.Add( this.buttonClose );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "PickMaster License Management";
		}
	}
}
