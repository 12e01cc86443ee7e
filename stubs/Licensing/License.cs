// Stand-in for the outside licensing runtime's licence types (namespace Microsoft.Licensing), as its callers
// read them. The stand-in never creates a licence.
using System;

namespace Microsoft.Licensing
{
	public enum LicenseState
	{
		Expired,
		Superseded
	}

	public interface ILicense
	{
		string ProductName { get; }
		string ProductVersion { get; }
		LicenseState State { get; }
		DateTime ActualExpirationDate { get; }
		DateTime IssueDate { get; }
		bool IsValid { get; }
		IFeatureCollection Features { get; }
	}

	public interface ILicenseCollection
	{
		int Count { get; }
		ILicense this[ int index ] { get; }
	}

	public interface IFeatureCollection
	{
		int Count { get; }
		IFeature this[ int index ] { get; }
	}

	public interface IFeature
	{
		string Name { get; }
		IFeatureLimitations Limitations { get; }
	}

	public interface IFeatureLimitations
	{
		long ConcurrentUsageLimit { get; }
	}
}
