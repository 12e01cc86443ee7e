/*
 * Maps one mechanism joint to a logical external axis, names that axis, and checks from joint
 * limit arrays whether its travel is wide enough to move.
 */
using System;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterPP.Common
{
	public class ExtAxesMapping
	{
		public string MechanicalUnitName;

		public string MechanismName;

		public int JointIndex;

		public int LogicalAxis;

		public JointType JointType;

		public string LogicalAxisName
		{
			get
			{
				// Axes 7 to 12 become ExtAx_a to ExtAx_f in order, so 8 gives ExtAx_b; any other
				// number gives ExtAx_X.
				switch (LogicalAxis)
				{
				case 7:
					return "ExtAx_a";
				case 8:
					return "ExtAx_b";
				case 9:
					return "ExtAx_c";
				case 10:
					return "ExtAx_d";
				case 11:
					return "ExtAx_e";
				case 12:
					return "ExtAx_f";
				default:
					return "ExtAx_X";
				}
			}
		}

		public ExtAxesMapping(string MechanicalUnitName, string MechanismName, int JointIndex, int LogicalAxis, JointType JointType)
		{
			this.MechanicalUnitName = MechanicalUnitName;
			this.MechanismName = MechanismName;
			this.JointIndex = JointIndex;
			this.LogicalAxis = LogicalAxis;
			this.JointType = JointType;
		}

		public override string ToString()
		{
			return MechanismName + "  J" + JointIndex + "  :   " + MechanicalUnitName + "  " + LogicalAxisName;
		}

		public bool AxesCanBeMoved(ref double[] Min, ref double[] Max)
		{
			if (LogicalAxis < 7 || LogicalAxis > 12)
			{
				return false;
			}
			// The span |Max − Min| at JointIndex, which must index both arrays, has to reach 0.001
			// for prismatic joints and π/180 otherwise; limits 0 and 0.01 on a rotary joint return
			// false.
			if (JointType == JointType.Prismatic)
			{
				if (Math.Abs(Max[JointIndex] - Min[JointIndex]) >= 0.001)
				{
					return true;
				}
				return false;
			}
			if (Math.Abs(Max[JointIndex] - Min[JointIndex]) >= 0.017453292519943295)
			{
				return true;
			}
			return false;
		}
	}
}
