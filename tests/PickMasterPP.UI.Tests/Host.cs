using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.DataLayer;
using PickMasterPP.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PickMasterPP.UI.Tests
{
    /// <summary>
    /// The host's part: the host example's station (controller System1 of a picking system, task
    /// T_ROB1 moving robot IRB_1, conveyor unit CNV1); then the add-in's own start behind the
    /// licence check, where OpenAddIn starts: the project is loaded and the UI built.
    /// </summary>
    static class Host
    {
        public static RsIrc5Controller OpenStation()
        {
            System.Reflection.Assembly.Load("HostExample").GetType("HostExample.Program").GetMethod("OpenStation", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
            return Station.ActiveStation.Irc5Controllers[0];
        }

        /// <summary>
        /// Loads the project as OpenAddIn does, and runs the load's end (after it waits for the
        /// controllers) on this thread, as the host's UI thread would; the line component is the
        /// station's.
        /// </summary>
        public static PPProject LoadProject()
        {
            PPProject.Project = null;
            var previous = SynchronizationContext.Current;
            var ui = new UiThread();
            SynchronizationContext.SetSynchronizationContext(ui);
            PPProject.Project.Load();
            SynchronizationContext.SetSynchronizationContext(previous);
            ui.RunUntilDone();
            var line = new SmartComponent { Name = "Line" };
            Station.ActiveStation.GraphicComponents.Add(line);
            PPProject.Project.VirtualLine = line;
            return PPProject.Project;
        }

        /// <summary>Every command bar control of the tab: group controls, popup and gallery content.</summary>
        public static IEnumerable<CommandBarControl> Controls(RibbonTab tab)
        {
            return tab.Groups.SelectMany(g => g.Controls).SelectMany(Flatten);
        }

        static IEnumerable<CommandBarControl> Flatten(CommandBarControl control)
        {
            yield return control;
            var children = (control as CommandBarPopup)?.Controls ?? (control as CommandBarGalleryPopup)?.GalleryControls;
            foreach (CommandBarControl child in children ?? Enumerable.Empty<CommandBarControl>())
                foreach (CommandBarControl c in Flatten(child))
                    yield return c;
        }

        /// <summary>
        /// Runs the action and closes each dialog it opens; returns the type names of every
        /// dialog and the controls in it.
        /// </summary>
        public static List<string> DialogsOf(Action action)
        {
            var seen = new List<string>();
            var closed = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !closed.Contains(f)).ToList())
                {
                    closed.Add(form);
                    seen.AddRange(TypesIn(form));
                    form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Runs the continuations posted to it until every operation started on it ended.</summary>
        sealed class UiThread : SynchronizationContext
        {
            readonly BlockingCollection<Action> _posts = new BlockingCollection<Action>();
            int _pending;

            public override void OperationStarted() { Interlocked.Increment(ref _pending); }

            public override void OperationCompleted() { if (Interlocked.Decrement(ref _pending) == 0) _posts.Add(() => { }); }

            public override void Post(SendOrPostCallback d, object state) { _posts.Add(() => d(state)); }

            public void RunUntilDone()
            {
                while (_pending > 0)
                    _posts.Take()();
            }
        }

        static IEnumerable<string> TypesIn(Control control)
        {
            yield return control.GetType().Name;
            foreach (Control child in control.Controls)
                foreach (string name in TypesIn(child))
                    yield return name;
        }
    }
}
