using System;
using System.ComponentModel;

namespace DRAVEVIO.PickMaster.LicenseManagementServices
{
	/// <summary>
	/// Activates online: sends the activation request for a key to the activation service at
	/// <see cref="ActivationServices.ActivationUrl"/> and installs the license it returns. The work runs in the
	/// background; Success or Fail is raised on the thread that called Start.
	/// </summary>
	public class OnlineActivator
	{
		private bool m_activating;

		public event EventHandler Fail;
		public event EventHandler Success;

		public OnlineActivator()
		{
			ErrorInfo = "";
		}

		/// <summary>
		/// Gets whether an activation is running.
		/// </summary>
		public bool Activating
		{
			get { return m_activating; }
		}

		/// <summary>
		/// Gets the error text of the last failed activation.
		/// </summary>
		public string ErrorInfo { get; private set; }

		public void Start( string activationKey )
		{
			m_activating = true;
			ErrorInfo = "";

			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += delegate
			{
				byte[] request = ActivationServices.CreateActivationRequest( activationKey );
				byte[] license = new Microsoft.Licensing.ActivationServiceClient( ActivationServices.ActivationUrl ).Activate( request );
				ActivationServices.InstallLicense( license );
			};
			worker.RunWorkerCompleted += delegate( object sender, RunWorkerCompletedEventArgs e )
			{
				m_activating = false;
				if ( e.Error != null )
				{
					ErrorInfo = e.Error.Message;
					if ( Fail != null )
						Fail( this, EventArgs.Empty );
				}
				else if ( Success != null )
				{
					Success( this, EventArgs.Empty );
				}
			};
			worker.RunWorkerAsync();
		}
	}
}
