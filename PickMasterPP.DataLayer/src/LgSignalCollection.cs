/*
 * Gathers LgSignal wrappers without duplicates and filters them by name or signal type. Duplicates
 * are judged by LgSignal equality. A wrapper whose signal shares a name with one already stored is
 * therefore dropped, and the first one is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;

namespace PickMasterPP.DataLayer
{
    public class LgSignalCollection : ObjectCollection
    {
        public LgSignalCollection()
        {
        }

        /// <summary>
        /// A null argument is ignored without any error.
        /// </summary>
        public void Add(LgSignal newObj)
        {
            if (newObj != null)
            {
                // We only want unique signal objects
                if (!_objects.Contains(newObj))
                    _objects.Add(newObj);
                else
                    return;
            }
        }

        public  void AddRange(LgSignalCollection objCol)
        {
            foreach (LgSignal obj in objCol)
            {
                Add(obj);
            }
        }


        public bool ContainsAny(LgSignalCollection objCol)
        {
            foreach (LgSignal obj in objCol)
            {
                if (this.Contains(obj))
                    return true;
            }
            return false;
        }

        public LgSignal GetLgSignalByName(string name)
        {
            foreach (LgSignal obj in _objects)
            {
                // Reads the wrapped signal directly, so a stored blank wrapper would throw here.
                // The first match by name is returned.
                if (obj.ControllerSignal.Name == name)
                    return obj;
            }

            return null;
        }

        /// <summary>
        /// Unions the results for each type and drops duplicates. The order follows the type list
        /// first, then the stored order.
        /// </summary>
        public LgSignalCollection GetSignals(List<SignalType> sigTypes)
        {
            LgSignalCollection lgSignalCollection = new LgSignalCollection();

            foreach (SignalType sigType in sigTypes)
            {
                lgSignalCollection.AddRange(GetSignals(sigType));
            }

            return lgSignalCollection;
        }

        public LgSignalCollection GetSignals(SignalType sigType)
        {
            LgSignalCollection lgSignalCollection = new LgSignalCollection();

            foreach (LgSignal obj in _objects)
            {
                if (obj.SignalType == sigType)
                    lgSignalCollection.Add(obj);
            }

            return lgSignalCollection;
        }
    }
}
