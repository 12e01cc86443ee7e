// Stand-in for the simulation host's SDK: the code-behind of a smart component and the state an
// actor reports to the simulator. The host makes one object of the type that a component's
// CodeBehindLocation names ("Type, Assembly") and calls it for every component of that type.
namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum SimulationActorState
    {
        Unknown,
        Uninitialized,
        Running,
        NotRunning,
        Virtual
    }

    public abstract class SmartComponentCodeBehind
    {
        public virtual void OnPropertyValueChanged(SmartComponent component, DynamicProperty changedProperty, object oldValue)
        {
        }

        public virtual void OnIOSignalValueChanged(SmartComponent component, IOSignal changedSignal)
        {
        }

        public virtual void OnSimulationStart(SmartComponent component)
        {
        }

        public virtual void OnSimulationStep(SmartComponent component, double simulationTime, double previousTime)
        {
        }

        public virtual void OnSimulationStop(SmartComponent component)
        {
        }

        /// <summary>Asked once the simulation has started; a Virtual actor takes no steps.</summary>
        public virtual SimulationActorState QuerySimulationState(SmartComponent component)
        {
            return SimulationActorState.Unknown;
        }
    }
}
