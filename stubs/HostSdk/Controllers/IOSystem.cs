// Stand-in for the simulation host's controller SDK: a virtual controller's IO system, a list of
// named signals with their kind and current value.
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Controllers.IOSystemDomain
{
    public enum SignalType
    {
        DNU,
        DigitalInput,
        DigitalOutput,
        AnalogInput,
        AnalogOutput,
        GroupInput,
        GroupOutput
    }

    [Flags]
    public enum IOFilterTypes
    {
        Digital = 1,
        Analog = 2,
        Group = 4,
        Input = 8,
        Output = 16,
        All = Digital | Analog | Group | Input | Output
    }

    public class Signal : NamedObject
    {
        public Signal(string name, SignalType type)
        {
            Name = name;
            Type = type;
        }

        public SignalType Type { get; private set; }

        /// <summary>
        /// In this stub, Value only stores the number it is given; in the host SDK, setting a
        /// signal's Value writes that value to the signal on the controller.
        /// </summary>
        public float Value { get; set; }
    }

    public class GroupSignal : Signal
    {
        public GroupSignal(string name, SignalType type, uint groupMaxValue) : base(name, type)
        {
            GroupMaxValue = groupMaxValue;
        }

        public uint GroupMaxValue { get; private set; }
    }

    public class SignalCollection : List<Signal>
    {
    }

    public class IOSystem
    {
        public SignalCollection Signals { get; private set; } = new SignalCollection();

        /// <summary>The signal of that name, or null.</summary>
        public Signal GetSignal(string name)
        {
            return Signals.Find(s => s.Name == name);
        }

        /// <summary>The signals whose kind and direction the filter holds.</summary>
        public SignalCollection GetSignals(IOFilterTypes filter)
        {
            SignalCollection result = new SignalCollection();
            foreach (Signal signal in Signals)
            {
                if ((filter & KindOf(signal.Type)) != 0 && (filter & DirectionOf(signal.Type)) != 0)
                {
                    result.Add(signal);
                }
            }
            return result;
        }

        private static IOFilterTypes KindOf(SignalType type)
        {
            switch (type)
            {
                case SignalType.DigitalInput:
                case SignalType.DigitalOutput:
                    return IOFilterTypes.Digital;
                case SignalType.AnalogInput:
                case SignalType.AnalogOutput:
                    return IOFilterTypes.Analog;
                case SignalType.GroupInput:
                case SignalType.GroupOutput:
                    return IOFilterTypes.Group;
                default:
                    return 0;
            }
        }

        private static IOFilterTypes DirectionOf(SignalType type)
        {
            switch (type)
            {
                case SignalType.DigitalInput:
                case SignalType.AnalogInput:
                case SignalType.GroupInput:
                    return IOFilterTypes.Input;
                case SignalType.DNU:
                    return 0;
                default:
                    return IOFilterTypes.Output;
            }
        }
    }
}
