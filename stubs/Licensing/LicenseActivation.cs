// Stand-in for the outside licensing runtime's activation (namespace Microsoft.Licensing): license requests
// and the online activation service. A request is always empty, and the service refuses every request.
using System;

namespace Microsoft.Licensing
{
	public interface ILicenseRequestBuilder
	{
		void AddAvailableLicenseStores();
		ILicenseRequest CreateRequest();
	}

	public interface ILicenseRequest
	{
		byte[] GetAsByteArray();
	}

	public class LicenseActivation
	{
		public ILicenseRequestBuilder GetLicenseRequestBuilder( string activationKey )
		{
			return new EmptyRequest();
		}

		private class EmptyRequest : ILicenseRequestBuilder, ILicenseRequest
		{
			public void AddAvailableLicenseStores()
			{
			}

			public ILicenseRequest CreateRequest()
			{
				return this;
			}

			public byte[] GetAsByteArray()
			{
				return new byte[ 0 ];
			}
		}
	}

	/// <summary>
	/// The activation web service, which turns a license request into license data. It answers no request.
	/// </summary>
	public class ActivationServiceClient
	{
		public ActivationServiceClient( string activationUrl )
		{
		}

		public byte[] Activate( byte[] licenseRequest )
		{
			throw new LicensingException( "The activation service refused the request: no license is issued for this key." );
		}
	}
}
