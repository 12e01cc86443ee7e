/*
 * A Panel that, when Header is set, paints a 64-pixel band in HeaderBackgroundColor across its
 * top, with a dividing line, the title, and a word-wrapped subtitle. Child controls are not moved,
 * so any placed in that band cover it. Without Header it paints as a plain panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.PickMaster.LicenseManagementServices.Wizards
{
	/// <summary>
	/// One page of an <see cref="AdvancedWizard"/>: a panel with an optional header that shows the page's title
	/// and subtitle above the page's controls.
	/// </summary>
	public class WizardPage : Panel
	{
		private const int HeaderHeight = 64;

		public WizardPage()
		{
			HeaderBackgroundColor = Color.White;
		}

		public bool Header { get; set; }

		public Color HeaderBackgroundColor { get; set; }

		public Font HeaderFont { get; set; }

		public bool HeaderImageVisible { get; set; }

		public string HeaderTitle { get; set; }

		public string SubTitle { get; set; }

		public Font SubTitleFont { get; set; }

		public int PreviousPage { get; set; }

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if ( !Header )
				return;

			using ( Brush brush = new SolidBrush( HeaderBackgroundColor ) )
				e.Graphics.FillRectangle( brush, 0, 0, Width, HeaderHeight );
			e.Graphics.DrawLine( SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight );
			// A null HeaderFont or SubTitleFont falls back to the page's Font.
			TextRenderer.DrawText( e.Graphics, HeaderTitle, HeaderFont ?? Font, new Point( 12, 10 ), ForeColor );
			// The subtitle box starts 24 from the left and stops 12 short of the right edge,
			// wrapping within a height of 30.
			TextRenderer.DrawText( e.Graphics, SubTitle, SubTitleFont ?? Font, new Rectangle( 24, 32, Width - 36, HeaderHeight - 34 ),
				ForeColor, TextFormatFlags.WordBreak );
		}
	}
}
