// Stand-in for the simulation host's SDK: the simulator, its state, and its active configuration
// with one simulation setting per controller.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum SimulationState
    {
        Stopped,
        Initialized,
        Started,
        Running = Started,
        Paused
    }

    public enum VirtualTimeMode
    {
        RunSlice,
        FreeRun
    }

    public static partial class Simulator
    {
        public static SimulationConfiguration ActiveConfiguration { get; set; } = new SimulationConfiguration();

        public static SimulationState State
        {
            get { return _state; }
            private set
            {
                _state = value;
                StateChanged?.Invoke(null, EventArgs.Empty);
            }
        }
        private static SimulationState _state = SimulationState.Stopped;

        /// <summary>Raised when State is set.</summary>
        public static event EventHandler StateChanged;

        /// <summary>Simulated time in milliseconds; a start from Stopped begins again at 0.</summary>
        public static double CurrentTime { get; private set; }

        /// <summary>Raised after each simulation step.</summary>
        public static event EventHandler Tick;

        /// <summary>
        /// Does the host's part of one simulation step: a started simulation's time moves on by
        /// the step and Tick is raised.
        /// </summary>
        public static void Step(double milliseconds)
        {
            if (State == SimulationState.Started)
            {
                CurrentTime += milliseconds;
                StepComponents(CurrentTime - milliseconds);
                Tick?.Invoke(null, EventArgs.Empty);
            }
        }

        /// <summary>Whether a run is recorded for the viewer.</summary>
        public static bool RecordingEnabled { get; set; }

        /// <summary>How long one step may take, in milliseconds.</summary>
        public static int SimulationStepTimeout { get; set; }

        public static Task StartAsync()
        {
            if (State == SimulationState.Stopped)
            {
                CurrentTime = 0;
                StartComponents();
            }
            State = SimulationState.Started;
            return Task.FromResult(0);
        }

        public static Task ResumeAsync()
        {
            State = SimulationState.Started;
            return Task.FromResult(0);
        }

        public static Task PauseAsync()
        {
            State = SimulationState.Paused;
            return Task.FromResult(0);
        }

        public static Task StopAsync()
        {
            StopComponents();
            State = SimulationState.Stopped;
            return Task.FromResult(0);
        }
    }

    public class SimulationConfiguration
    {
        public VirtualTimeMode VirtualTimeMode { get; set; } = VirtualTimeMode.RunSlice;

        public ControllerConfigurationCollection ControllerConfigurations { get; private set; } = new ControllerConfigurationCollection();
    }

    public class ControllerConfigurationCollection
    {
        private readonly Dictionary<RsIrc5Controller, ControllerSimulationConfiguration> _items =
            new Dictionary<RsIrc5Controller, ControllerSimulationConfiguration>();

        /// <summary>The controller's settings; a controller not seen before gets the defaults.</summary>
        public ControllerSimulationConfiguration this[RsIrc5Controller controller]
        {
            get
            {
                ControllerSimulationConfiguration configuration;
                if (!_items.TryGetValue(controller, out configuration))
                {
                    configuration = new ControllerSimulationConfiguration();
                    _items.Add(controller, configuration);
                }
                return configuration;
            }
        }
    }

    public class ControllerSimulationConfiguration
    {
        public bool AutoStopSimulation { get; set; } = true;

        public bool AutoStartProgram { get; set; } = true;
    }
}
