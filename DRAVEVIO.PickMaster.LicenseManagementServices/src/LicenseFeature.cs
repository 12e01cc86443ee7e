namespace DRAVEVIO.PickMaster.LicenseManagementServices
{
	/// <summary>
	/// A licence feature as the licence info dialog lists it: its id, shown name and count.
	/// </summary>
	public class LicenseFeature
	{
		public string featureId;
		public string featureName;
		public int featurnCount;
	}
}
