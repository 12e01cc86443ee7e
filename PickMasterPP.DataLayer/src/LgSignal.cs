/*
 * Wraps a controller I/O signal so it can be listed, compared and shown by name, with an empty
 * wrapper standing for no signal. A wrapper equals another wrapper that holds the same signal or a
 * signal of the same name. It also equals a string that matches its name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Controllers;

namespace PickMasterPP.DataLayer
{
    public class LgSignal
    {
        private Signal _controllerSignal;
        private static LgSignal m_blankSignal;
        public string Name
        {
            get
            {
                return _controllerSignal.Name;
            }
        }

        public Signal ControllerSignal
        {
            get
            {
                return _controllerSignal;
            }
            set
            {
                _controllerSignal = value;
            }
        }

        /// <summary>
        /// One shared empty wrapper, created on first use. Its Name getter throws because no signal
        /// is wrapped, so callers need ToString for a null-tolerant name.
        /// </summary>
        public static LgSignal BlankSignal
        {
            get
            {
                if (m_blankSignal == null)
                {
                    m_blankSignal = new LgSignal();
                }
                return m_blankSignal;
            }
        }

        public SignalType SignalType
        {
            get
            {
                if (_controllerSignal != null)
                    return _controllerSignal.Type;
                else
                    return SignalType.DNU;
            }
        }

        public LgSignal() { }

        public LgSignal(Signal signal)
        {
            _controllerSignal = signal;
        }


        public override string ToString()
        {
            if (_controllerSignal != null)
                return _controllerSignal.Name;
            else
                return string.Empty;
        }

        public override bool Equals(object obj)
        {
            LgSignal lgSignal = obj as LgSignal;
            if (lgSignal != null)
            {
                // We also need to check the referenced signal
                if (_controllerSignal != null                                                       // we only want to test valid objects
                        && (lgSignal.ControllerSignal == _controllerSignal                              // if these are same references -> EQUAL
                        || (lgSignal.ControllerSignal != null
                            && lgSignal.ControllerSignal.Name == _controllerSignal.Name)))              // or if these objects have the same name -> EQUAL
                    return true;
            }

            // We are now comparing a LgSignal with a string
            if (obj as string == this.ToString())
                return true;

            // Otherwise reference equality decides, so the shared blank wrapper equals itself.
            // Through the string check above, a blank also equals the empty string.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
