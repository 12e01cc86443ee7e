using System;
using DRAVEVIO.PickMaster.LicenseService;

namespace LicenseServiceExample
{
	/// <summary>
	/// Uses the license service the way a product does at start: initialize, acquire the license, then read
	/// its feature count and expiry.
	/// </summary>
	public class Program
	{
		public static void Main()
		{
			LicenseService service = new LicenseService();
			Console.WriteLine("Initialize: {0}", service.Initialize("PERMUTATION_ID", "PickMaster", "3.40", "http://localhost/activation"));

			if (service.AcquireLicense("PickMaster", "3.40"))
			{
				Console.WriteLine("License acquired: expires {0}, {1} days left, Execute count {2}",
					service.GetExpirationDate(), service.GetDaysLeftToExpirationDate(), service.AcquireFeature("Execute"));
			}
			else
			{
				Console.WriteLine("No license: PickMaster 3.40 may not run.");
			}
		}
	}
}
