// Stand-in for the outside licensing runtime's installer (namespace Slps.Licensing.Installation), the base of
// a program's installer class. It refuses: the licence services cannot be installed or removed here.
using System.Collections;
using System.Configuration.Install;

namespace Slps.Licensing.Installation
{
	public abstract class PermutationInstallerBase : Installer
	{
		protected PermutationInstallerBase( string permutationId )
		{
		}

		public override void Install( IDictionary stateSaver )
		{
			base.Install( stateSaver );
			throw new InstallException( "The license services cannot be installed on this machine." );
		}

		public override void Uninstall( IDictionary savedState )
		{
			base.Uninstall( savedState );
			throw new InstallException( "The license services are not installed on this machine." );
		}
	}
}
