/*
 * Connects a line smart component to the simulation and finds the components that belong to it.
 * The line's Enabled property decides the simulation state it reports. The static lookups each
 * search by a component type name and keep only those whose parent is the line itself. Position
 * sources combine two of these searches into one array.
 */
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;
using PickMasterSimulation.Modeling.RIS2;
using System.Collections.Generic;
using System;
using Quaternion = DRAVEVIO.Robotics.Math.Quaternion;
using System.Linq;

namespace PickMasterSimulation.Modeling
{
    /// <summary>
    /// Code-behind for the line smart component; apart from the state query, every method is a
    /// static lookup.
    /// </summary>
    public class PMLine : SmartComponentCodeBehind
    {
        public const string TypeName = "PMLine";

        /// <summary>
        /// Called when an IO signal value has changed. Make sure to add a handler
        /// in the sc library editor that handles this event.
        /// </summary>
        /// <param name="scLine">The component owning this codebehind instance.</param>
        /// <param name="changedSignal">The signal that has changed.</param>
        public override void OnIOSignalValueChanged(SmartComponent scLine, IOSignal changedSignal)
        {
        }

        public override SimulationActorState QuerySimulationState(SmartComponent scLine)
        {
            // When Enabled is true the line reports Uninitialized, so it takes part in the
            // simulation; when it is false it reports Virtual.
            return GetEnabled(scLine) ? SimulationActorState.Uninitialized : SimulationActorState.Virtual;
        }

        #region Whole Line

        public static SmartComponent[] GetCameras(SmartComponent scLine)
        {
            // The Parent filter keeps only components directly under scLine, so components of this
            // type nested under a child are left out.
            return ComponentHelper
                .FindSmartComponentByType(scLine, "PMVision")
                .Where(c => c.Parent == scLine)
                .ToArray();
        }

        public static SmartComponent[] GetContainers(SmartComponent scLine)
        {
            return ComponentHelper
                .FindSmartComponentByType(scLine, "PMContainer")
                .Where(c => c.Parent == scLine)
                .ToArray();
        }

        public static SmartComponent[] GetConveyors(SmartComponent scLine)
        {
            return ComponentHelper
                .FindSmartComponentByType(scLine, "PMConveyor")
                .Where(c => c.Parent == scLine)
                .ToArray();
        }

        public static SmartComponent[] GetIndexedWorkAreas(SmartComponent scLine)
        {
            return ComponentHelper
                .FindSmartComponentByType(scLine, "PMIndexedWorkArea")
                .Where(c => c.Parent == scLine)
                .ToArray();
        }

        public static SmartComponent[] GetItems(SmartComponent scLine)
        {
            return ComponentHelper
                .FindSmartComponentByType(scLine, "PMItem")
                .Where(c => c.Parent == scLine)
                .ToArray();
        }

        public static SmartComponent[] GetJobs(SmartComponent scLine)
        {
            return ComponentHelper
                .FindSmartComponentByType(scLine, "PMJob")
                .Where(c => c.Parent == scLine)
                .ToArray();
        }

        public static SmartComponent[] GetPatterns(SmartComponent scLine)
        {
            return ComponentHelper
                .FindSmartComponentByType(scLine, "PMPattern")
                .Where(c => c.Parent == scLine)
                .ToArray();
        }

        public static SmartComponent[] GetPositionSources(SmartComponent scLine)
        {
            // The array is turned into a list so that the second search can be appended to it.
            List<SmartComponent> components = ComponentHelper.FindSmartComponentByType(scLine, "PMVision")
                .Where(c => c.Parent == scLine)
                .ToArray()
                .ToList();
            // The vision results come first, followed by the predefined ones, and the list keeps
            // that order.
            components.AddRange(ComponentHelper.FindSmartComponentByType(scLine, "PMPredefined")
                .Where(c => c.Parent == scLine)
                .ToArray());
            return components.ToArray();
        }

        private static bool GetEnabled(SmartComponent scLine)
        {
            // The unboxing cast fails unless the Enabled value is a bool.
            return (bool)scLine.Properties["Enabled"].Value;
        }

        #endregion
    }
}
