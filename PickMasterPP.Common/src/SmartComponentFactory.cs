/*
 * Loads a smart component from a library file named after an enum member. Members flagged by
 * IsRobotStudioSC are read from the standard library folder, and all others from the customized
 * folder. The result is null when the loaded component is not a SmartComponent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using System.Threading;
namespace PickMasterPP.Common
{
    public class SmartComponentFactory
    {
        /// <summary>
        /// Each member name, as given by ToString, is also the library file name without ".rslib",
        /// so renaming a member changes which file is loaded.
        /// </summary>
        public enum SmartComponentType
        {
            ApiInvoker,        //RobotStudio
            Attacher,
            CircularRepeater,
            ClosestObject,
            CollisionSensor,
            Comparer,
            Converter,
            Counter,
            Detacher,
            Expression,
            GetParent,
            GraphicSwitch,
            Hide,
            Highlighter,
            JointMover,
            LinearExtrusion,
            LinearMover,
            LinearMover2,
            LinearRepeater,
            LineSensor,
            Logger,
            LogicGate,
            LogicMux,
            LogicSplit,
            LogicSRLatch,
            MatrixRepeater,
            MoveToViewpoint,
            ObjectComparer,
            ParametricBox,
            ParametricCircle,
            ParametricCylinder,
            ParametricLine,
            PlaneSensor,
            PoseMover,
            Positioner,
            PositionSensor,
            Queue,
            Random,
            Repeater,
            Rotator,
            Rotator2,
            Selector,
            Show,
            Sink,
            SoundPlayer,
            Source,
            StopSimulation,
            StopWatch,
            Timer,
            TraceTCP,
            VectorConverter,
            SC_DI2GO,          //PickMaster
            SC_GI2DO,
            SC_GI2SingleDO,
            SC_MultiDI2DO,
            SC_PM_PLC,
            SC_FeederController,
            SC_PropertiesMulti2Single,
            SC_VolumeGripperController,
            SC_VolumeSensor,
            SC_VolumeGripper,
            SC_MultiSignalJudge,
            SC_MultiSignalSet,
            SC_JointMoverEx,
            SC_MultiSignalSelector,
        }

        public static string StandardSCLibPath
        {
            get
            {
                return Helper.RSLibPathSc;
            }
        }

        public static string CustomizedSCLibPath
        {
            get
            {
                return Helper.PPLibFolderSc;
            }
        }
        /// <summary>
        /// Paths are joined by plain concatenation, so both folders must end with a separator. For
        /// example Timer loads RSLibPathSc + "Timer.rslib". If the loaded component is null or of
        /// another type, the "as" cast returns null.
        /// </summary>
        public static SmartComponent CreateBasicSmartComponent(SmartComponentType scType)
        {
            GraphicComponent component = null;
            if (IsRobotStudioSC(scType))
            {
                component = Helper.LoadLibraryFile(StandardSCLibPath + scType.ToString() + ".rslib", false);
            }
            else
            {
                component = Helper.LoadLibraryFile(CustomizedSCLibPath + scType.ToString() + ".rslib", false);
            }
            return component as SmartComponent;
        }

        public static bool IsRobotStudioSC(SmartComponentType scType)
        {
            // Lists all 14 SC_ members of the enum. A new SC_ member must be added here too, or it
            // will be looked up in the standard folder.
            List<SmartComponentType> scIgnore = new List<SmartComponentType>() { 
                SmartComponentType.SC_PM_PLC,
                SmartComponentType.SC_DI2GO,
                SmartComponentType.SC_GI2DO,  
                SmartComponentType.SC_GI2SingleDO ,
                SmartComponentType.SC_MultiDI2DO,
                SmartComponentType.SC_FeederController,
                SmartComponentType.SC_PropertiesMulti2Single,
                SmartComponentType.SC_VolumeGripperController, 
                SmartComponentType.SC_VolumeSensor,
                SmartComponentType.SC_MultiSignalJudge,
                SmartComponentType.SC_MultiSignalSet,
                SmartComponentType.SC_JointMoverEx,
                SmartComponentType.SC_MultiSignalSelector,
                SmartComponentType.SC_VolumeGripper
            };
            // Every member not in the list, including every member before SC_DI2GO, counts as a
            // standard component.
            if (scIgnore.Contains(scType))
            {
                return false;
            }
            return true;
        }
    }
}
