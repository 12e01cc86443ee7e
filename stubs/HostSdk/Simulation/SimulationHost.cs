// Stand-in for the simulation host: how it runs smart components. It makes each code-behind by
// reflection from CodeBehindLocation, calls it when a property or signal of its component changes,
// passes changed values on through property bindings and IO connections, and runs everything the
// code-behind starts one at a time: work it posts (async continuations) waits until nothing else
// of the simulation runs. Errors in a code-behind are logged, as the host does, and do not stop the
// simulation.
using System;
using System.Collections.Generic;
using System.Threading;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    internal static class SimulationHost
    {
        private static readonly Dictionary<string, SmartComponentCodeBehind> CodeBehinds = new Dictionary<string, SmartComponentCodeBehind>();

        internal static readonly SimulationContext Context = new SimulationContext();

        /// <summary>The code-behind object of that type, or null when the type cannot be had.</summary>
        internal static SmartComponentCodeBehind GetCodeBehind(string location)
        {
            if (string.IsNullOrEmpty(location))
            {
                return null;
            }
            lock (CodeBehinds)
            {
                SmartComponentCodeBehind codeBehind;
                if (!CodeBehinds.TryGetValue(location, out codeBehind))
                {
                    Type type = Type.GetType(location, false);
                    if (type != null && typeof(SmartComponentCodeBehind).IsAssignableFrom(type) && !type.IsAbstract)
                    {
                        codeBehind = (SmartComponentCodeBehind)Activator.CreateInstance(type);
                    }
                    CodeBehinds.Add(location, codeBehind);
                }
                return codeBehind;
            }
        }

        /// <summary>Calls the component's code-behind on the simulation context; an error is logged.</summary>
        internal static void Call(SmartComponent component, Action<SmartComponentCodeBehind> call)
        {
            SmartComponentCodeBehind codeBehind = component.CodeBehind;
            if (codeBehind != null)
            {
                Context.Run(() => call(codeBehind), component.DisplayName);
            }
        }

        internal static void OnSignalChanged(IOSignal signal)
        {
            lock (SimulationContext.Sync)
            {
                PassOn(signal);
            }
        }

        private static void PassOn(IOSignal signal)
        {
            SmartComponent component = signal.Owner as SmartComponent;
            if (component != null)
            {
                Call(component, c => c.OnIOSignalValueChanged(component, signal));
            }
            object value = signal.Value;
            foreach (IOConnection connection in Wiring<IOConnection>(signal.Owner, h => (h as IHasIOConnections)?.Connections))
            {
                IHasIOSignals target = connection.TargetObject as IHasIOSignals;
                if (connection.SourceObject == signal.Owner && connection.SourceSignal == signal.Name && target != null && target.IOSignals[connection.TargetSignal] != null)
                {
                    target.IOSignals[connection.TargetSignal].Value = value;
                }
            }
        }

        internal static void OnPropertyChanged(SmartComponent component, DynamicProperty property, object oldValue)
        {
            lock (SimulationContext.Sync)
            {
                PassOn(component, property, oldValue);
            }
        }

        private static void PassOn(SmartComponent component, DynamicProperty property, object oldValue)
        {
            Call(component, c => c.OnPropertyValueChanged(component, property, oldValue));
            foreach (PropertyBinding binding in Wiring<PropertyBinding>(component, h => (h as IHasPropertyBindings)?.Bindings))
            {
                if (binding.SourceObject == component && binding.SourceProperty == property.Name)
                {
                    Bind(binding);
                }
            }
        }

        /// <summary>Gives the binding's target property the source property's value.</summary>
        internal static void Bind(PropertyBinding binding)
        {
            IHasDynamicProperties source = binding.SourceObject as IHasDynamicProperties;
            IHasDynamicProperties target = binding.TargetObject as IHasDynamicProperties;
            if (source != null && target != null && source.Properties[binding.SourceProperty] != null && target.Properties[binding.TargetProperty] != null)
            {
                target.Properties[binding.TargetProperty].Value = source.Properties[binding.SourceProperty].Value;
            }
        }

        /// <summary>
        /// The connections or bindings kept by the object, its owners up to the station, and the
        /// active station: where the host keeps the wiring that can start at the object.
        /// </summary>
        internal static List<T> Wiring<T>(ProjectObject start, Func<ProjectObject, IEnumerable<T>> wiringOf)
        {
            List<T> result = new List<T>();
            Station station = Station.ActiveStation;
            bool stationSeen = false;
            for (ProjectObject owner = start; owner != null; owner = owner.Parent)
            {
                result.AddRange(wiringOf(owner) ?? new T[0]);
                stationSeen |= owner == station;
            }
            if (!stationSeen && station != null)
            {
                result.AddRange(wiringOf(station) ?? new T[0]);
            }
            return result;
        }

        /// <summary>The smart components held by the owner at any depth, each before its children.</summary>
        internal static List<SmartComponent> SmartComponents(IHasGraphicComponents owner, bool childrenFirst)
        {
            List<SmartComponent> result = new List<SmartComponent>();
            if (owner != null)
            {
                Collect(owner, childrenFirst, result);
            }
            return result;
        }

        private static void Collect(IHasGraphicComponents owner, bool childrenFirst, List<SmartComponent> result)
        {
            foreach (GraphicComponent component in new List<GraphicComponent>(owner.GraphicComponents))
            {
                SmartComponent sc = component as SmartComponent;
                if (sc != null && !childrenFirst)
                {
                    result.Add(sc);
                }
                if (component is IHasGraphicComponents)
                {
                    Collect((IHasGraphicComponents)component, childrenFirst, result);
                }
                if (sc != null && childrenFirst)
                {
                    result.Add(sc);
                }
            }
        }
    }

    /// <summary>
    /// The simulation's synchronization context: work that code-behind posts (async continuations)
    /// runs on a pool thread as soon as it can, but, like everything the simulation runs, only while
    /// it holds Sync, so never at the same time as a step or another code-behind call. An error in
    /// it is logged.
    /// </summary>
    internal class SimulationContext : SynchronizationContext
    {
        internal static readonly object Sync = new object();

        public override void Post(SendOrPostCallback d, object state)
        {
            ThreadPool.QueueUserWorkItem(_ => Run(() => d(state), "Simulation"));
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        internal void Run(Action action, string source)
        {
            lock (Sync)
            {
                SynchronizationContext previous = Current;
                SetSynchronizationContext(this);
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Logger.AddMessage(new LogMessage(source + ": " + ex.Message, "Simulation", LogMessageSeverity.Error));
                }
                finally
                {
                    SetSynchronizationContext(previous);
                }
            }
        }
    }
}
