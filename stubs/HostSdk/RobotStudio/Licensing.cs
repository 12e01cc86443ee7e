// Stand-in for the simulation host's SDK: the host's licence API. There is no licence server
// here, so every request is refused.
using System;

namespace DRAVEVIO.Robotics.RobotStudio
{
    public enum LicenseHoldType
    {
        ExtenderHold
    }

    public class LicenseInformation
    {
        public DateTime ExpirationDate { get; set; }
    }

    public static class LicenseValidator
    {
        public static bool AcquireLicense(string feature, LicenseHoldType holdType)
        {
            return false;
        }

        public static bool GetLicenseInformation(string feature, ref LicenseInformation information)
        {
            return false;
        }

        public static void ReleaseLicense(string feature)
        {
        }
    }
}
