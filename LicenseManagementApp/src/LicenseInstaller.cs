/*
 * Installer class found by installer tooling through RunInstaller, which hands its base class a
 * fixed identifier string.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.Windows.Forms;
using Slps.Licensing.Installation;

namespace LicenseManagementApp
{
    [RunInstaller(true)]
    public class LicenseInstaller : PermutationInstallerBase
    {
        public LicenseInstaller()
            : base("PERMUTATION_ID")
        {
        }
    }
}
