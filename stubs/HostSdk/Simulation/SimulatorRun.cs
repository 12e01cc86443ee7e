// Stand-in for the simulation host's simulator: it runs the active station's smart components in
// simulated time. A start from Stopped gives every property binding its source's value, calls
// OnSimulationStart of every component and asks each for its state; each Step calls
// OnSimulationStep (a component after its children); Stop calls OnSimulationStop. There is no
// clock of its own: the host's part steps it.
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public static partial class Simulator
    {
        private static readonly List<SmartComponent> VirtualActors = new List<SmartComponent>();

        private static void StartComponents()
        {
            lock (SimulationContext.Sync)
            {
                State = SimulationState.Initialized;
                Station station = Station.ActiveStation;
                List<PropertyBinding> bindings = new List<PropertyBinding>();
                if (station != null)
                {
                    bindings.AddRange(station.Bindings);
                }
                List<SmartComponent> components = SimulationHost.SmartComponents(station, false);
                foreach (SmartComponent component in components)
                {
                    bindings.AddRange(component.Bindings);
                }
                foreach (PropertyBinding binding in bindings)
                {
                    SimulationHost.Bind(binding);
                }
                foreach (SmartComponent component in components)
                {
                    SimulationHost.Call(component, c => c.OnSimulationStart(component));
                }
                VirtualActors.Clear();
                foreach (SmartComponent component in components)
                {
                    SimulationHost.Call(component, c =>
                    {
                        if (c.QuerySimulationState(component) == SimulationActorState.Virtual)
                        {
                            VirtualActors.Add(component);
                        }
                    });
                }
            }
        }

        private static void StepComponents(double previousTime)
        {
            lock (SimulationContext.Sync)
            {
                foreach (SmartComponent component in SimulationHost.SmartComponents(Station.ActiveStation, true))
                {
                    if (!VirtualActors.Contains(component))
                    {
                        SimulationHost.Call(component, c => c.OnSimulationStep(component, CurrentTime, previousTime));
                    }
                }
            }
        }

        private static void StopComponents()
        {
            lock (SimulationContext.Sync)
            {
                if (State == SimulationState.Stopped)
                {
                    return;
                }
                foreach (SmartComponent component in SimulationHost.SmartComponents(Station.ActiveStation, false))
                {
                    SimulationHost.Call(component, c => c.OnSimulationStop(component));
                }
            }
        }
    }
}
