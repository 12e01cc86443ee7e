/*
 * Shows one WizardPage at a time above a 44-pixel button bar. Next and Back raise their events
 * with a WizardEventArgs; a handler can set AllowPageChange to false to keep the page. Otherwise
 * GoToPage shows the neighbouring page, resets the buttons and raises PageChanged. On the last
 * page, or while CurrentPageIsFinishPage is set, Next raises Finish instead. A page must be in
 * WizardPages, which gives its order, and also in Controls, where it is shown and sized.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVEVIO.PickMaster.LicenseManagementServices.Wizards
{
	/// <summary>
	/// A wizard control: the pages in <see cref="WizardPages"/> are shown one at a time above a row of Back,
	/// Next, Finish, Cancel and Help buttons. Next on the last page finishes the wizard.
	/// </summary>
	public class AdvancedWizard : Control
	{
		/// <summary>
		/// Height of the bottom strip kept for the buttons; pages are sized to the rest, so a
		/// control 400 high gives pages 356.
		/// </summary>
		private const int ButtonBarHeight = 44;

		private readonly List<WizardPage> m_wizardPages = new List<WizardPage>();
		private readonly Button m_buttonBack = new Button();
		private readonly Button m_buttonNext = new Button();
		private readonly Button m_buttonFinish = new Button();
		private readonly Button m_buttonCancel = new Button();
		private readonly Button m_buttonHelp = new Button();
		/// <summary>
		/// Null until the first page is shown by OnCreateControl or GoToPage.
		/// </summary>
		private WizardPage m_currentPage;
		/// <summary>
		/// These flags also decide whether OnLayout places the Finish and Help buttons.
		/// </summary>
		private bool m_finishButton;
		private bool m_helpButton;
		private FlatStyle m_flatStyle = FlatStyle.Standard;

		public event EventHandler<PageChangedEventArgs> PageChanged;
		public event EventHandler<WizardEventArgs> Next;
		public event EventHandler<WizardEventArgs> Back;
		public event EventHandler Finish;
		public event EventHandler Cancel;
		public event EventHandler Help;

		public AdvancedWizard()
		{
			// The buttons are added to Controls here, so OnControlAdded and OnLayout skip them as
			// they are not WizardPage.
			AddButton( m_buttonBack, "buttonBack", "< &Back", delegate { MoveBack(); } );
			AddButton( m_buttonNext, "buttonNext", "&Next >", delegate { MoveNext(); } );
			AddButton( m_buttonFinish, "buttonFinish", "&Finish", delegate { Raise( Finish ); } );
			AddButton( m_buttonCancel, "buttonCancel", "Cancel", delegate { Raise( Cancel ); } );
			AddButton( m_buttonHelp, "buttonHelp", "&Help", delegate { Raise( Help ); } );
			m_buttonFinish.Visible = false;
			m_buttonHelp.Visible = false;
		}

		public List<WizardPage> WizardPages
		{
			get { return m_wizardPages; }
		}

		public WizardPage CurrentPage
		{
			get { return m_currentPage; }
		}

		public bool NextButtonEnabled
		{
			get { return m_buttonNext.Enabled; }
			set { m_buttonNext.Enabled = value; }
		}

		public bool BackButtonEnabled
		{
			get { return m_buttonBack.Enabled; }
			set { m_buttonBack.Enabled = value; }
		}

		public bool CancelButtonEnabled
		{
			get { return m_buttonCancel.Enabled; }
			set { m_buttonCancel.Enabled = value; }
		}

		public bool FinishButtonEnabled
		{
			get { return m_buttonFinish.Enabled; }
			set { m_buttonFinish.Enabled = value; }
		}

		/// <summary>
		/// When set, Next on the current page finishes the wizard as it does on the last page.
		/// </summary>
		public bool CurrentPageIsFinishPage { get; set; }

		public bool FinishButton
		{
			get { return m_finishButton; }
			// PerformLayout moves the button row so it closes up or opens a gap for the button.
			set { m_finishButton = value; m_buttonFinish.Visible = value; PerformLayout(); }
		}

		public bool HelpButton
		{
			get { return m_helpButton; }
			set { m_helpButton = value; m_buttonHelp.Visible = value; PerformLayout(); }
		}

		public bool ProcessKeys { get; set; }

		public ButtonLayoutKind ButtonLayout { get; set; }

		public FlatStyle FlatStyle
		{
			get { return m_flatStyle; }
			set
			{
				m_flatStyle = value;
				foreach ( Button b in new[] { m_buttonBack, m_buttonNext, m_buttonFinish, m_buttonCancel, m_buttonHelp } )
					b.FlatStyle = value;
			}
		}

		/// <summary>
		/// Shows a page and raises PageChanged. The buttons are first reset (Back only after the first page),
		/// so that the PageChanged handlers can set them for the new page.
		/// </summary>
		public void GoToPage( WizardPage page )
		{
			// Is -1 when no page was shown yet, and PageChanged passes it on as OldTabIndex.
			int oldIndex = m_wizardPages.IndexOf( m_currentPage );
			ShowPage( page );

			EventHandler<PageChangedEventArgs> handler = PageChanged;
			if ( handler != null )
				handler( this, new PageChangedEventArgs( oldIndex, m_wizardPages.IndexOf( page ) ) );
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Shows the first page on creation unless GoToPage already chose one; no PageChanged
			// is raised for it.
			if ( m_currentPage == null && m_wizardPages.Count > 0 )
				ShowPage( m_wizardPages[ 0 ] );
		}

		protected override void OnControlAdded( ControlEventArgs e )
		{
			base.OnControlAdded( e );
			if ( e.Control is WizardPage )
				e.Control.Visible = e.Control == m_currentPage;
		}

		protected override void OnLayout( LayoutEventArgs levent )
		{
			base.OnLayout( levent );

			foreach ( Control c in Controls )
			{
				if ( c is WizardPage )
					c.SetBounds( 0, 0, Width, Height - ButtonBarHeight );
			}

			// The buttons are placed from the right edge: Help, Cancel, Finish, Next, Back.
			int x = Width - 8;
			// Worked example: Width 500 with Help and Finish off gives Cancel at 404, Next at 316,
			// and Back at 236; Back gets no gap, so it touches Next.
			foreach ( Button b in new[] { m_buttonHelp, m_buttonCancel, m_buttonFinish, m_buttonNext, m_buttonBack } )
			{
				// && binds tighter than ||, so Help is skipped only when HelpButton is off, and
				// Finish only when FinishButton is off.
				if ( b == m_buttonHelp && !m_helpButton || b == m_buttonFinish && !m_finishButton )
					continue;
				x -= b.Width + ( b == m_buttonBack ? 0 : 8 );
				b.Location = new System.Drawing.Point( x, Height - ButtonBarHeight + 10 );
			}
		}

		private void AddButton( Button button, string name, string text, EventHandler click )
		{
			button.Name = name;
			button.Text = text;
			// Every button is 80 by 24; OnLayout's spacing is taken from these widths.
			button.Size = new System.Drawing.Size( 80, 24 );
			button.Click += click;
			Controls.Add( button );
		}

		private void ShowPage( WizardPage page )
		{
			m_currentPage = page;
			foreach ( Control c in Controls )
			{
				if ( c is WizardPage )
					c.Visible = c == page;
			}

			int index = m_wizardPages.IndexOf( page );
			// Next and Cancel are re-enabled on every page change, so a PageChanged handler that
			// wants them off must set them after this.
			BackButtonEnabled = index > 0;
			NextButtonEnabled = true;
			CancelButtonEnabled = true;
			m_buttonNext.Text = IsFinishPage( index ) ? "&Finish" : "&Next >";
		}

		private bool IsFinishPage( int index )
		{
			// CurrentPageIsFinishPage is not cleared on a page change, so it holds for every page
			// until reset. With three pages, index 2 is the finish page.
			return CurrentPageIsFinishPage || index == m_wizardPages.Count - 1;
		}

		private void MoveNext()
		{
			// With no current page the index is -1, and Next goes to page 0. With an empty list,
			// -1 equals Count - 1, so Finish is raised instead.
			int index = m_wizardPages.IndexOf( m_currentPage );
			if ( IsFinishPage( index ) )
			{
				Raise( Finish );
				return;
			}

			// AllowPageChange starts true, so the page changes unless a handler vetoes it.
			WizardEventArgs e = new WizardEventArgs( index, index + 1 );
			if ( Next != null )
				Next( this, e );

			// A Next handler may have closed the form.
			if ( e.AllowPageChange && !IsDisposed )
				GoToPage( m_wizardPages[ index + 1 ] );
		}

		private void MoveBack()
		{
			int index = m_wizardPages.IndexOf( m_currentPage );
			WizardEventArgs e = new WizardEventArgs( index, index - 1 );
			if ( Back != null )
				Back( this, e );

			// The Back event is raised even on the first page, but index > 0 keeps the wizard from
			// moving before page 0.
			if ( e.AllowPageChange && index > 0 )
				GoToPage( m_wizardPages[ index - 1 ] );
		}

		private void Raise( EventHandler handler )
		{
			if ( handler != null )
				handler( this, EventArgs.Empty );
		}
	}
}
