// Stand-in for the simulation host's SDK: the host's user-interface environment. Without the host
// there is no main window unless one is set; dialogs then open without an owner.
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    public static class UIEnvironment
    {
        public static IWin32Window MainWindow { get; set; }
    }
}
