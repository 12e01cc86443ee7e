/*
 * Fills a fixed-size dialog with a licence description and a two-column feature list. Callers set
 * LicenseInfo and LicenseFeatures before showing it, and OK closes it with DialogResult.OK.
 */
using System.Collections;
using System.Windows.Forms;

namespace DRAVEVIO.PickMaster.LicenseManagementServices
{
	/// <summary>
	/// Shows a licence's description and its features with their counts.
	/// </summary>
	public class LicenseInfoDlg : Form
	{
		private Label labelLicense;
		private ListView listViewFeatures;
		private Button buttonOK;

		public LicenseInfoDlg()
		{
			InitializeComponent();
		}

		public void LicenseInfo( string info )
		{
			labelLicense.Text = info;
		}

		public void LicenseFeatures( ArrayList features )
		{
			// Clearing first means a second call replaces the rows instead of adding to them.
			listViewFeatures.Items.Clear();
			// Each element must be a LicenseFeature, or the cast in the loop throws.
			foreach ( LicenseFeature f in features )
				listViewFeatures.Items.Add( new ListViewItem( new[] { f.featureName, f.featurnCount.ToString() } ) );
		}

		private void InitializeComponent()
		{
			this.labelLicense = new Label();
			this.listViewFeatures = new ListView();
			this.buttonOK = new Button();

			this.labelLicense.Location = new System.Drawing.Point( 12, 12 );
			this.labelLicense.Size = new System.Drawing.Size( 360, 40 );

			this.listViewFeatures.Location = new System.Drawing.Point( 12, 60 );
			this.listViewFeatures.Size = new System.Drawing.Size( 360, 160 );
			this.listViewFeatures.View = View.Details;
			this.listViewFeatures.Columns.Add( "Feature", 260 );
			this.listViewFeatures.Columns.Add( "Count", 80 );

			this.buttonOK.Location = new System.Drawing.Point( 292, 230 );
			this.buttonOK.Size = new System.Drawing.Size( 80, 24 );
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;

			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size( 384, 266 );
			this.Controls.Add( this.labelLicense );
			this.Controls.Add( this.listViewFeatures );
			this.Controls.Add( this.buttonOK );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "License Information";
		}
	}
}
