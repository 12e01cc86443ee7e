// Stand-in for the simulation host's SDK: IO signals of station objects. A smart component has the
// signals its library declares; a controller has a signal from the first time it is named. A signal
// set to a new value tells its component's code-behind and passes the value on through the IO
// connections that start at it.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public interface IHasIOSignals
    {
        IOSignalCollection IOSignals { get; }
    }

    public class IOSignal
    {
        private readonly bool _typed;
        private object _value;

        internal IOSignal(string name, IOSignalType signalType) : this(name, signalType, true)
        {
        }

        private IOSignal(string name, IOSignalType signalType, bool typed)
        {
            Name = name;
            SignalType = signalType;
            _typed = typed;
            _value = ToType(0);
        }

        /// <summary>A signal of a controller, which takes whatever value a connection brings.</summary>
        internal static IOSignal Untyped(string name)
        {
            return new IOSignal(name, IOSignalType.DigitalOutput, false);
        }

        public string Name { get; private set; }

        internal IOSignalType SignalType { get; private set; }

        internal ProjectObject Owner { get; set; }

        /// <summary>An int for digital and group signals, a double for analog ones.</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                object newValue = ToType(value);
                if (Equals(newValue, _value))
                {
                    return;
                }
                _value = newValue;
                SimulationHost.OnSignalChanged(this);
            }
        }

        /// <summary>Sets the signal to 1 and back to 0.</summary>
        public void Pulse()
        {
            Value = 1;
            Value = 0;
        }

        internal void SetValueSilently(object value)
        {
            _value = ToType(value);
        }

        internal IOSignal CopyFor(ProjectObject owner)
        {
            return new IOSignal(Name, SignalType, _typed) { _value = _value, Owner = owner };
        }

        private object ToType(object value)
        {
            if (!_typed || value == null)
            {
                return value;
            }
            if (SignalType == IOSignalType.AnalogInput || SignalType == IOSignalType.AnalogOutput)
            {
                return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            return System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }
    }

    public class IOSignalCollection : IEnumerable<IOSignal>
    {
        private readonly ProjectObject _owner;
        private readonly bool _createOnUse;
        private readonly List<IOSignal> _items = new List<IOSignal>();

        internal IOSignalCollection(ProjectObject owner, bool createOnUse)
        {
            _owner = owner;
            _createOnUse = createOnUse;
        }

        /// <summary>The signal of that name; null when a component has none.</summary>
        public IOSignal this[string name]
        {
            get
            {
                IOSignal signal = _items.Find(s => s.Name == name);
                if (signal == null && _createOnUse && !string.IsNullOrEmpty(name))
                {
                    signal = IOSignal.Untyped(name);
                    Add(signal);
                }
                return signal;
            }
        }

        internal void Add(IOSignal signal)
        {
            signal.Owner = _owner;
            _items.Add(signal);
        }

        public IEnumerator<IOSignal> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
