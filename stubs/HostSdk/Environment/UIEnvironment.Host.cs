// Stand-in for the simulation host's UI: the ribbon tabs, the open windows and the events the
// host raises about them. These are plain data; the host's main window (HostMainWindow) shows them.
using System;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    public static partial class UIEnvironment
    {
        private static RibbonTab _activeRibbonTab;

        /// <summary>Bumped on every change of tabs, groups, controls or windows, so views know to redraw.</summary>
        internal static int LayoutVersion;

        /// <summary>The host's own tabs are there from the start.</summary>
        public static RibbonTabCollection RibbonTabs { get; } = HostCommands.CreateHostTabs();

        public static WindowCollection Windows { get; } = new WindowCollection();

        public static RibbonTab ActiveRibbonTab
        {
            // A tab taken out of the ribbon is no longer active: the host falls back to Home.
            get { return _activeRibbonTab != null && RibbonTabs.Contains(_activeRibbonTab) ? _activeRibbonTab : RibbonTabs["Home"]; }
            set
            {
                if (_activeRibbonTab == value)
                {
                    return;
                }
                _activeRibbonTab = value;
                OnLayoutChanged();
                ActiveRibbonTabChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        public static event EventHandler ActiveRibbonTabChanged;

        public static event EventHandler<TrackCommandBarControlEventArgs> TrackCommandBarControl;

        internal static void OnLayoutChanged()
        {
            LayoutVersion++;
        }

        /// <summary>Asks the TrackCommandBarControl handlers why a control is disabled.</summary>
        internal static string GetDisabledReason(CommandBarControl control, bool enabled)
        {
            TrackCommandBarControlEventArgs e = new TrackCommandBarControlEventArgs(control.Id, enabled);
            TrackCommandBarControl?.Invoke(control, e);
            return e.DisabledReason;
        }
    }
}
