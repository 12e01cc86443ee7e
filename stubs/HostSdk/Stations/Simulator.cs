// Stand-in for the simulation host's SDK: the simulator's active configuration, with one
// simulation setting per controller.
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public static class Simulator
    {
        public static SimulationConfiguration ActiveConfiguration { get; set; } = new SimulationConfiguration();
    }

    public class SimulationConfiguration
    {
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
