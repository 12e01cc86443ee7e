// Stand-in for the outside licensing runtime (namespace Microsoft.Licensing): the runtime object with its
// session, licence store and activation. It always refuses: no key, licence or feature is ever granted.
using System;

namespace Microsoft.Licensing
{
	public class SLMRuntime
	{
		private readonly LicenseSession m_session = new LicenseSession();

		public SLMRuntime( string permutationShortId )
		{
			Licenses = new LicenseStore();
			Activation = new LicenseActivation();
		}

		public LicenseSession Session
		{
			get { return m_session; }
		}

		public LicenseStore Licenses { get; private set; }

		public LicenseActivation Activation { get; private set; }

		/// <summary>
		/// A session opens, but it holds no licence: locking any of its features fails.
		/// </summary>
		public void OpenSession( string productName, string productVersion )
		{
			m_session.IsOpen = true;
		}

		public void CloseSession()
		{
			m_session.IsOpen = false;
		}

		public bool IsSessionOpen
		{
			get { return m_session.IsOpen; }
		}
	}

	public class LicenseSession
	{
		internal bool IsOpen;

		public void LockFeatures( string[] featureNames, bool lockAll )
		{
			throw new LicensingException( "No license holds the features " + string.Join( ", ", featureNames ) + "." );
		}
	}

	/// <summary>
	/// The licence store: it is empty, and nothing can be opened or installed in it.
	/// </summary>
	public class LicenseStore
	{
		public void OpenActivationKey( string activationKey )
		{
			throw new LicensingException( "The activation key is not accepted." );
		}

		public ILicense GetLicense( string licenseKey )
		{
			throw new LicensingException( "No license is installed for this key." );
		}

		public ILicenseCollection GetLicenses()
		{
			return new LicenseCollection();
		}

		public ILicense OpenLicense( byte[] licenseData )
		{
			throw new LicensingException( "The license data is not accepted." );
		}

		public void InstallLicense( ILicense license )
		{
			throw new LicensingException( "The license cannot be installed." );
		}

		private class LicenseCollection : ILicenseCollection
		{
			public int Count
			{
				get { return 0; }
			}

			public ILicense this[ int index ]
			{
				get { throw new ArgumentOutOfRangeException( "index" ); }
			}
		}
	}

	public class LicensingException : Exception
	{
		public LicensingException( string message )
			: base( message )
		{
		}
	}
}
