// Stand-in for the simulation host's SDK: a station's robot controller, its tasks, mechanical units
// and their mechanisms, and the host's connection to the controller. They are plain data; the
// virtual controller itself is DRAVEVIO.Robotics.Controllers.Controller, found by the system id.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRAVEVIO.Robotics.Math;
using RobotStudio.API.Internal;
using RobotStudio.Services.RobApi;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum MechanicalUnitType
    {
        Robot,
        Single,
        Mechanical,
        Gripper
    }

    public enum JointType
    {
        Rotational,
        Prismatic
    }

    /// <summary>State of a station controller's system; a started system is running.</summary>
    public enum SystemState
    {
        Stopped,
        Starting,
        Started,
        Running = Started
    }

    public partial class RsIrc5Controller : ProjectObject
    {
        public string SystemId { get; set; }

        public SystemState SystemState { get; set; } = SystemState.Started;

        public List<RsMechanicalUnit> MechanicalUnits { get; private set; } = new List<RsMechanicalUnit>();

        public List<RsTask> Tasks { get; private set; } = new List<RsTask>();

        public RsControllerConnection ControllerConnection { get; private set; } = new RsControllerConnection();

        public RsMechanicalUnit[] FindMechanicalUnitsByMechanism(Mechanism mechanism)
        {
            return MechanicalUnits.FindAll(u => u.Mechanism == mechanism).ToArray();
        }

        /// <summary>Adds a task; it becomes a child of this controller.</summary>
        public void AddTask(RsTask task)
        {
            task.Parent = this;
            Tasks.Add(task);
        }
    }

    /// <summary>The host's connection to a station controller.</summary>
    public class RsControllerConnection
    {
        public Version RobotWareVersion { get; set; } = new Version(6, 8, 0);

        public object RobConnection { get; } = new RobControllerConnection();

        /// <summary>Runs the action while the resource's mastership is held.</summary>
        public async Task ExecuteWithMastershipResource(ApiMastershipResource resource, Func<Task> action)
        {
            await action();
        }
    }

    public class RsTask : ProjectObject
    {
        public bool IsMotionTask { get; set; } = true;

        /// <summary>The robot the task moves.</summary>
        public Mechanism Mechanism { get; set; }
    }

    /// <summary>A mechanical unit's base frame: Matrix relative to the controller's world frame,
    /// GlobalMatrix the world frame in the station.</summary>
    public class BaseFrame
    {
        public Matrix4 Matrix { get; set; } = Matrix4.Identity;

        public Matrix4 GlobalMatrix { get; set; } = Matrix4.Identity;
    }

    public class RsMechanicalUnit : ProjectObject
    {
        public MechanicalUnitType MechanicalUnitType { get; set; }

        public Mechanism Mechanism { get; set; }

        /// <summary>The motion task the unit belongs to, or null.</summary>
        public RsTask Task { get; set; }

        /// <summary>The base frame stored in the controller.</summary>
        public BaseFrame BaseFrame { get; private set; } = new BaseFrame();

        /// <summary>Whether the controller was restarted after the last base frame write.</summary>
        public bool Restarted { get; private set; }

        /// <summary>Writes the base frame; the station places the unit on it in the same controller world frame.</summary>
        public Task SetBaseFrameAsync(Matrix4 frame, bool restart)
        {
            BaseFrame.GlobalMatrix = BaseFrame.GlobalMatrix.Multiply(BaseFrame.Matrix.Inverse()).Multiply(frame);
            BaseFrame.Matrix = frame;
            Restarted = restart;
            return System.Threading.Tasks.Task.FromResult(0);
        }
    }

    public class Mechanism : GraphicComponent, IAttachableParent
    {
        /// <summary>The motion task that moves the mechanism, or null.</summary>
        public RsTask Task { get; set; }

        /// <summary>Calibration positions of the mechanism, relative to its base.</summary>
        public List<Matrix4> CalibrationPositions { get; private set; } = new List<Matrix4>();

        /// <summary>The joint values (radians or metres) and the home position.</summary>
        public double[] JointValues { get; private set; } = new double[0];

        public double[] HomePosition { get; set; } = new double[0];

        public void SetJointValues(double[] values, bool checkLimits)
        {
            JointValues = (double[])values.Clone();
        }

        /// <summary>The calibration position of that number, or identity when it has none.</summary>
        public Matrix4 GetCalibrationPosition(int index)
        {
            return index < CalibrationPositions.Count ? CalibrationPositions[index] : Matrix4.Identity;
        }

        public List<Flange> Flanges { get; private set; } = new List<Flange>();

        public Flange[] GetFlanges()
        {
            return Flanges.ToArray();
        }
    }

    public class Flange
    {
        /// <summary>The mechanism link the flange sits on; tools are attached to it.</summary>
        public ProjectObject Link { get; set; }
    }
}
