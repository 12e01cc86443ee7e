// Stand-in for the simulation host's SDK: the host's user-interface environment. Without the host
// there is no main window unless one is set; dialogs then open without an owner. Notices for the
// notification area are kept in a list and logged.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    public static partial class UIEnvironment
    {
        public static IWin32Window MainWindow { get; set; }

        private static readonly List<string> _notifications = new List<string>();

        /// <summary>The notices shown so far, oldest first.</summary>
        public static IList<string> Notifications
        {
            get { lock (_notifications) return _notifications.ToArray(); }
        }

        public static void ShowNotificationArea(Image image, string text)
        {
            ShowNotificationArea(image, text, null, null);
        }

        public static void ShowNotificationArea(Image image, string text, int? x, int? y)
        {
            lock (_notifications) _notifications.Add(text);
            Logger.AddMessage(new LogMessage(text, LogMessageSeverity.Warning));
        }
    }
}
