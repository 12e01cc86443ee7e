// Stand-in for the simulation host's UI: the host's own commands and ribbon tabs. Add-ins reach
// these commands by id through CommandBarButton.FromID and run them with Execute. The 3D view is
// a blank panel, so the view commands (freehand, examine) have nothing to draw; the edit and
// simulation commands act on the station's selection and on the simulator.
using System.Collections.Generic;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    internal static class HostCommands
    {
        private static readonly object _lock = new object();
        private static bool _created;

        /// <summary>The freehand tool last chosen in the views: the id of its command.</summary>
        internal static string FreehandMode { get; private set; }

        internal static RibbonTabCollection CreateHostTabs()
        {
            EnsureCreated();
            RibbonTabCollection tabs = new RibbonTabCollection();

            RibbonTab home = new RibbonTab("Home", "Home");
            RibbonGroup freehand = new RibbonGroup("HomeFreehand", "Freehand");
            freehand.Controls.Add(CommandBarButton.FromID("ViewFreehandModeMove"));
            freehand.Controls.Add(CommandBarButton.FromID("ViewFreehandModeRotate"));
            home.Groups.Add(freehand);
            RibbonGroup simulation = new RibbonGroup("HomeSimulation", "Simulation");
            simulation.Controls.Add(CommandBarButton.FromID("SimulationPlay"));
            simulation.Controls.Add(CommandBarButton.FromID("SimulationPause"));
            home.Groups.Add(simulation);
            tabs.Add(home);

            tabs.Add(new RibbonTab("Modeling", "Modeling"));
            return tabs;
        }

        internal static void EnsureCreated()
        {
            lock (_lock)
            {
                if (_created)
                {
                    return;
                }
                _created = true;
            }
            Add("ViewFreehandModeMove", "Move", () => FreehandMode = "ViewFreehandModeMove");
            Add("ViewFreehandModeRotate", "Rotate", () => FreehandMode = "ViewFreehandModeRotate");
            Add("ViewExamine", "Examine", () => { });
            Add("EditCopy", "Copy", () => { });
            Add("EditCut", "Cut", () => { });
            Add("EditPaste", "Paste", () => { });
            Add("EditRename", "Rename", () => { });
            Add("EditDelete", "Delete", DeleteSelection);
            Add("JumpHome", "Jump Home", () => { });
            Add("SetPosition", "Set Position", () => { });
            Add("SimulationPlay", "Play", () =>
            {
                if (Simulator.State == SimulationState.Paused)
                    Simulator.ResumeAsync();
                else
                    Simulator.StartAsync();
            });
            Add("SimulationPause", "Pause", () => Simulator.PauseAsync());
        }

        private static void Add(string id, string caption, System.Action action)
        {
            CommandBarButton button = new CommandBarButton(id, caption);
            button.DefaultEnabled = true;
            button.ExecuteCommand += (sender, e) => action();
        }

        /// <summary>Takes the selected components out of the station.</summary>
        private static void DeleteSelection()
        {
            List<object> selected = new List<object>();
            foreach (object obj in Selection.SelectedObjects)
            {
                selected.Add(obj);
            }
            foreach (object obj in selected)
            {
                GraphicComponent gc = obj as GraphicComponent;
                if (gc != null)
                {
                    gc.Delete();
                }
                Selection.SelectedObjects.Remove(obj);
            }
        }
    }
}
