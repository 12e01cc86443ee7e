using System;

namespace DRAVEVIO.PickMaster.LicenseManagementServices.Wizards
{
	/// <summary>
	/// Data of the Next and Back events: the page left, the page asked for, and whether the change may go on.
	/// </summary>
	public class WizardEventArgs : EventArgs
	{
		public WizardEventArgs( int currentTabIndex, int newTabIndex )
		{
			CurrentTabIndex = currentTabIndex;
			NewTabIndex = newTabIndex;
			AllowPageChange = true;
		}

		public int CurrentTabIndex { get; private set; }

		public int NewTabIndex { get; private set; }

		public bool AllowPageChange { get; set; }
	}

	/// <summary>
	/// Data of the PageChanged event: the index of the page left and of the page shown.
	/// </summary>
	public class PageChangedEventArgs : EventArgs
	{
		public PageChangedEventArgs( int oldTabIndex, int tabIndex )
		{
			OldTabIndex = oldTabIndex;
			TabIndex = tabIndex;
		}

		public int OldTabIndex { get; private set; }

		public int TabIndex { get; private set; }
	}

	/// <summary>
	/// How the wizard lays out its buttons.
	/// </summary>
	public enum ButtonLayoutKind
	{
		Default
	}
}
