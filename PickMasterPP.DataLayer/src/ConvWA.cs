/*
 * Represents one conveyor work area of a robot task and keeps it consistent with the conveyor
 * board, virtual conveyor, position flow and virtual controller it refers to. Setting
 * ConvBoardName or Conveyor also registers this area with the matching board or conveyor, and
 * removing the object undoes those links. Board-derived signal names fill the default work-area
 * and position-flow IO maps. The conveyor's base frame is computed in station geometry and either
 * written to the conveyor mechanical unit or compared against it, which sets the flag AutoCorrect
 * later reports. The XML methods round-trip the state, and the collection loads and saves every
 * area of a task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;

namespace PickMasterPP.DataLayer
{
	public class LgConvWA : LgWABase, ISerXML, IExportToPM, IComparable
	{
		private string m_convBoardName = string.Empty;
		private LgConveyor m_conveyor = null;

		public bool ConvBaseFrameChanged { get; set; }
		public string ConvBoardName
		{
			get
			{
				return m_convBoardName;
			}
			set
			{
				m_convBoardName = value;

				// The board is claimed only when RefTask is already set, so RefTask has to be
				// assigned before this property to mark the board Used and stamp it with this
				// area's ID.
				if (RefTask != null && RefTask.ParentCtrl.ConveyorBoards.Find(board => board.Name == value) != null)
				{
					RefTask.ParentCtrl.ConveyorBoards.Find(board => board.Name == value).Used = true;
					RefTask.ParentCtrl.ConveyorBoards.Find(board => board.Name == value).WorkAreaId = ID;
				}
			}
		}

		public LgConveyor Conveyor
		{
			get
			{
				return m_conveyor;
			}
			set
			{
				m_conveyor = value;
				// Assigning a non-null conveyor adds this area to that conveyor's ConvWAs list,
				// which the conveyor uses for ordering and export coordinates.
				if (m_conveyor != null)
				{
					m_conveyor.ConvWAs.Add(this);
				}
			}
		}

		#region Construct Function
		public LgConvWA()
		{
			// With RefTask and Conveyor null, these assignments run the setters without claiming a
			// board or joining a conveyor list.
			RefTask = null;
			Conveyor = null;
			PositionFlow = null;
			ConvBoardName = string.Empty;
			Name = GetUnusedName(Resources.ConvWA_Name, true);
			WorkAreaIndex = 1;
			UseDefaultSignals = true;
			SourceType = WaSourceType.Pick;
			ConvBaseFrameChanged = false;
			Order = 0;

			// The handler detaches this area from its task, board, conveyor and position flow when
			// the object is removed.
			ObjectRemoved += new EventHandler(LgConvWA_ObjectRemoved);
		}
		#endregion

		private void LgConvWA_ObjectRemoved(object sender, EventArgs e)
		{
			RefTask.ConvWAs.Remove(this);
			// Releases the board claimed in ConvBoardName's setter. This assumes RefTask is set;
			// a name that matches no board is skipped.
			var convBoard = RefTask.ParentCtrl.ConveyorBoards.Find(board => board.Name == ConvBoardName);
			if (convBoard != null)
			{
				convBoard.Used = false;
				convBoard.WorkAreaId = string.Empty;
			}
			if (Conveyor != null)
			{
				Conveyor.ConvWAs.Remove(this);
			}
			// A remaining position flow is marked as an error, with a reason naming this area,
			// because it has lost one of its work areas.
			if (PositionFlow != null)
			{
				LgPosFlowConv posFlow = PositionFlow as LgPosFlowConv;
				posFlow.ConvWAs.Remove(this);
				posFlow.ObjectStatus = eObjectStatus.Error;
				posFlow.StatusErrorReason = string.Format(Resources.PosFlowConv_WARemoved, Name);
			}
		}

		public void SetOrder(int order)
		{
			// Changing the order makes the conveyor re-sort its work areas, which CompareTo uses
			// when the conveyor is not in AutoOrder mode.
			Order = order;
			if (Conveyor != null)
			{
				Conveyor.UpdateConvWAOrder();
			}
		}

		public RsMechanicalUnit GetCnvMechanicalUnit()
		{
			if (RefTask.Irc5Controller == null)
			{
				return null;
			}

			// Resolves board name to board, board to mechanism, and mechanism to the controller's
			// mechanical unit; a unit whose name differs from the board name counts as no match
			// and logs a warning.
			var cnvBoard = RefTask.ParentCtrl.ConveyorBoards.Find(board => board.Name == ConvBoardName);
			var mechanism = RefTask.ParentCtrl.ConveyorBoardMap[cnvBoard];
			var mechanicalUnit = RefTask.Irc5Controller.FindMechanicalUnitsByMechanism(mechanism)[0];
			if (mechanicalUnit != null && mechanicalUnit.Name != ConvBoardName)
			{
				Helper.OutputLog("No conveyor board associated with " + Name, LogMessageSeverity.Warning);
				return null;
			}

			return mechanicalUnit;
		}

		/// <summary>
		/// Builds a new map of three digital outputs (start/stop, queue idle, position available)
		/// without touching WAIOMap, so callers decide whether to apply it.
		/// </summary>
		public Dictionary<WorkAreaSignal, string> GetDefaultWAIOMap(string cnvBoard)
		{
			Dictionary<WorkAreaSignal, string> wAIOMap = new Dictionary<WorkAreaSignal, string>();
			string startStopCnv, qIdle, posAvail;
			GenerateWASignals(cnvBoard, out startStopCnv, out qIdle, out posAvail);
			WorkAreaSignal convStartStop = new WorkAreaSignal();
			convStartStop.Name = Resources.ConvWA_SignalConvStartStop;
			convStartStop.SignalType = IOSignalType.DigitalOutput;
			WorkAreaSignal queueIdle = new WorkAreaSignal();
			queueIdle.Name = Resources.WA_SignalQueueIdle;
			queueIdle.SignalType = IOSignalType.DigitalOutput;
			WorkAreaSignal posAvailable = new WorkAreaSignal();
			posAvailable.Name = Resources.WA_SignalPosAvailable;
			posAvailable.SignalType = IOSignalType.DigitalOutput;

			wAIOMap.Add(convStartStop, startStopCnv);
			wAIOMap.Add(queueIdle, qIdle);
			wAIOMap.Add(posAvailable, posAvail);
			return wAIOMap;
		}

		private void GenerateWASignals(string cnvBoard, out string startStopCnv, out string queueIdle, out string posAvailable)
		{
			// Only the last character of the board name is used as the index: for "CNV1" the
			// outputs are "cnv1_doStartCnv", "cnv1_doQIdle" and "cnv1_doPAvail", and "CNV12"
			// yields index "2". An empty name makes Substring throw.
			string index = cnvBoard.Substring(cnvBoard.Length - 1, 1);
			startStopCnv = "cnv" + index + "_doStartCnv";
			queueIdle = "cnv" + index + "_doQIdle";
			posAvailable = "cnv" + index + "_doPAvail";
		}

		/// <summary>
		/// Sets the virtual controller's count-simulation signals and this area's start/stop and
		/// queue-idle outputs to 0. Any signal that cannot be found is skipped, and exceptions are
		/// logged, not thrown.
		/// </summary>
		public void ResetVCSignals()
		{
			if (RefTask != null && RefTask.ParentCtrl != null && RefTask.ParentCtrl.Irc5Controller != null &&
				RefTask.ParentCtrl.VirtualController != null)
			{
				try
				{
					// The count-simulation signal names come from the board name plus a fixed
					// suffix, while the other two come from the mapped WAIOMap entries.
					string cnvGiCntSim = ConvBoardName + "_giCntSim";
					if (cnvGiCntSim != string.Empty)
					{
						Signal sGiCntSim = RefTask.ParentCtrl.VirtualController.IOSystem.GetSignal(cnvGiCntSim);
						if (sGiCntSim != null)
						{
							sGiCntSim.Value = 0;
						}
					}

					string cnvGoCntSim = ConvBoardName + "_goCntSim";
					if (cnvGoCntSim != string.Empty)
					{
						Signal sGoCntSim = RefTask.ParentCtrl.VirtualController.IOSystem.GetSignal(cnvGoCntSim);
						if (sGoCntSim != null)
						{
							sGoCntSim.Value = 0;
						}
					}

					string cnvStartStop = GetWorkAreaSignal(Resources.ConvWA_SignalConvStartStop);
					if (cnvStartStop != string.Empty)
					{
						Signal sCnvStartStop = RefTask.ParentCtrl.VirtualController.IOSystem.GetSignal(cnvStartStop);
						if (sCnvStartStop != null)
						{
							sCnvStartStop.Value = 0;
						}
					}

					string cnvQueueIdle = GetWorkAreaSignal(Resources.WA_SignalQueueIdle);
					if (cnvQueueIdle != string.Empty)
					{
						Signal sCnvQueueIdle = RefTask.ParentCtrl.VirtualController.IOSystem.GetSignal(cnvQueueIdle);
						if (sCnvQueueIdle != null)
						{
							sCnvQueueIdle.Value = 0;
						}
					}
				}
				catch (Exception ex)
				{
					Helper.OutputLog(ex);
				}
			}
		}

		/// <summary>
		/// Replaces the whole position-flow map with two digital inputs (position generator,
		/// strobe) and one digital output (trigger), named from ConvBoardName.
		/// </summary>
		public override void SetDefaultPosFlowIOMap()
		{
			string posGeneratorSignal, trigSignal, strobeSignal;
			GeneratePositionFlowSignals(out posGeneratorSignal, out trigSignal, out strobeSignal);
			WorkAreaSignal posGenerator = new WorkAreaSignal();
			posGenerator.Name = Resources.WA_SignalPositionGenerator;
			posGenerator.SignalType = IOSignalType.DigitalInput;
			WorkAreaSignal trig = new WorkAreaSignal();
			trig.Name = Resources.WA_SignalTrig;
			trig.SignalType = IOSignalType.DigitalOutput;
			WorkAreaSignal strobe = new WorkAreaSignal();
			strobe.Name = Resources.WA_SignalStrobe;
			strobe.SignalType = IOSignalType.DigitalInput;

			PosFlowIOMap.Clear();
			PosFlowIOMap.Add(posGenerator, posGeneratorSignal);
			PosFlowIOMap.Add(trig, trigSignal);
			PosFlowIOMap.Add(strobe, strobeSignal);
		}

		private void GeneratePositionFlowSignals(out string posGeneratorSignal, out string trigSignal, out string strobeSignal)
		{
			// With board "CNV2" this yields "cnv2_doTrigVis", "c2NewObjStrobe" and
			// "cnv2_diPosGen"; only the last character of the name is used.
			string index = ConvBoardName.Substring(ConvBoardName.Length - 1, 1);
			trigSignal = "cnv" + index + "_doTrigVis";
			strobeSignal = "c" + index + "NewObjStrobe";
			posGeneratorSignal = "cnv" + index + "_diPosGen";
		}

		/// <summary>
		/// Writes the computed conveyor base frame to the conveyor's mechanical unit and, when a
		/// mechanism is given, also moves that mechanism in the station so the two agree.
		/// </summary>
		public async Task SetBaseFrame(bool restart, Mechanism cnvMechanism)
		{
			try
			{
				RsMechanicalUnit cnvUnit = GetCnvMechanicalUnit();
				if (cnvUnit == null)
				{
					return;
				}
				// The attribute is added only once, so repeated calls do not try to add a
				// duplicate key.
				if (!cnvUnit.Attributes.ContainsAttributeKey("SkipBaseFrameCheck"))
				{
					cnvUnit.Attributes.Add("SkipBaseFrameCheck", string.Empty);
				}
				if (cnvMechanism != null)
				{
					var robotBaseFrame = cnvMechanism.GetCalibrationPosition(0);
					// The mechanism's global transform becomes the global conveyor frame
					// multiplied by its calibration position 0.
					cnvMechanism.Transform.GlobalMatrix = GetCnvBaseFrame(true).Multiply(robotBaseFrame);
				}
				// The controller receives the frame relative to the robot's base, not the global
				// one; restart is passed through unchanged.
				await cnvUnit.SetBaseFrameAsync(GetCnvBaseFrame(false), restart);
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Compares the frame this area would write with the unit's current base frame and records
		/// the result in ConvBaseFrameChanged and ObjectStatus. Nothing changes when no flow is
		/// assigned, the board has no motion group, or no unit is found.
		/// </summary>
		public void CheckBaseFrame()
		{
			if (PositionFlow == null || !MappedToMotionGroup())
			{
				return;
			}
			Matrix4 baseFrame = Matrix4.Identity;
			RsMechanicalUnit cnvUnit = GetCnvMechanicalUnit();
			if (cnvUnit != null && PositionFlow != null)
			{
				if (PositionFlow.Detection.Detection != DetectionType.IO)
				{
					baseFrame = GetCnvBaseFrameUsingHotSpot(false);
				}
				else if (PositionFlow.Detection.Sensor != null)
				{
					baseFrame = GetCnvBaseFrameUsingIOSensor(false);
				}
				else
				{
					baseFrame = GetCnvBaseFrameUsingHotSpot(false);
				}

				// A tolerance of 0.0001 on each matrix element ignores rounding noise from the
				// matrix products.
				if (!baseFrame.AlmostEquals(cnvUnit.BaseFrame.Matrix, 0.0001))
				{
					ConvBaseFrameChanged = true;
					ObjectStatus = eObjectStatus.Error;
					StatusErrorReason = Resources.ConvWA_BaseFrameChange;
					return;
				}
				else
				{
					ConvBaseFrameChanged = false;
					ObjectStatus = eObjectStatus.Correct;
				}
			}
		}

		/// <summary>
		/// Chooses the frame source from the flow's detection: any non-IO detection uses the hot
		/// spot, IO with a sensor uses the sensor, and IO without a sensor falls back to the hot
		/// spot.
		/// </summary>
		private Matrix4 GetCnvBaseFrame(bool inGlobal)
		{
			if (PositionFlow == null)
			{
				Helper.OutputLog(Name + " is not chosen in any flow handler", LogMessageSeverity.Warning);
				return Matrix4.Identity;
			}
			Matrix4 baseFrame = Matrix4.Identity;
			if (PositionFlow.Detection.Detection != DetectionType.IO)
			{
				baseFrame = GetCnvBaseFrameUsingHotSpot(inGlobal);
			}
			else if (PositionFlow.Detection.Sensor != null)
			{
				baseFrame = GetCnvBaseFrameUsingIOSensor(inGlobal);
			}
			else
			{
				baseFrame = GetCnvBaseFrameUsingHotSpot(inGlobal);
			}
			return baseFrame;
		}

		/// <summary>
		/// The robot frame is taken from the first robot unit whose mechanism's task has this
		/// task's name; if none matches, both stay identity and the local result equals the global
		/// one.
		/// </summary>
		private Matrix4 GetCnvBaseFrameUsingHotSpot(bool inGlobal)
		{
			try
			{
				Matrix4 robotGlobalFrame = Matrix4.Identity;
				Matrix4 robotLocalFrame = Matrix4.Identity;
				// get robot frame
				foreach (RsMechanicalUnit unit in RefTask.ParentCtrl.Irc5Controller.MechanicalUnits)
				{
					if (unit.MechanicalUnitType == MechanicalUnitType.Robot &&
						unit.Mechanism != null &&
						unit.Mechanism.Task != null &&
						unit.Mechanism.Task.Name == RefTask.Name)
					{
						robotGlobalFrame = unit.BaseFrame.GlobalMatrix;
						robotLocalFrame = unit.BaseFrame.Matrix;
						break;
					}
				}
				Matrix4 baseFrameTrans = Matrix4.Identity;
				// The hot spot's offset is used only for Distance detection. Otherwise the frame
				// sits on the conveyor's centre line at its top surface: width 600 and height 800
				// give a translation of (0, 0.3, 0.8).
				if (Conveyor.BaseFrameHotSpot != null && PositionFlow.Detection.Detection == DetectionType.Distance)
				{
					baseFrameTrans.Translate(
						Conveyor.BaseFrameHotSpot.RelativeLocation.Translation.x,
						Conveyor.BaseFrameHotSpot.RelativeLocation.Translation.y,
						Conveyor.BaseFrameHotSpot.RelativeLocation.Translation.z);
				}
				else
				{
					baseFrameTrans.Translate(
						0,
						Conveyor.Width / 2 / 1000f,
						Conveyor.Height / 1000f);
				}
				Matrix4 convBase = Conveyor.GlobalMatrix.Multiply(baseFrameTrans);

				if (inGlobal)
				{
					return convBase;
				}
				else
				{
					// Maps the global conveyor frame into the frame the robot's own base is
					// expressed in: robot local × inverse(robot global) × conveyor global.
					return robotLocalFrame.Multiply(robotGlobalFrame.Inverse().Multiply(convBase));
				}
			}
			catch (Exception ex)
			{
				Helper.OutputLog(ex);
				return Matrix4.Identity;
			}
		}

		private Matrix4 GetCnvBaseFrameUsingIOSensor(bool inGlobal)
		{
			if (Conveyor == null)
			{
				Helper.OutputLogDebug(string.Format("Conveyor has been removed for {0}, cannot get base frame", Name));
				return Matrix4.Identity;
			}
			try
			{
				Matrix4 robotGlobalFrame = Matrix4.Identity;
				Matrix4 robotLocalFrame = Matrix4.Identity;
				// get robot frame
				foreach (RsMechanicalUnit unit in RefTask.ParentCtrl.Irc5Controller.MechanicalUnits)
				{
					if (unit.MechanicalUnitType == MechanicalUnitType.Robot && unit.Mechanism.Task.Name == RefTask.Name)
					{
						robotGlobalFrame = unit.BaseFrame.GlobalMatrix;
						robotLocalFrame = unit.BaseFrame.Matrix;
						break;
					}
				}
				// The sensor's global position is expressed in conveyor coordinates, and only its
				// x, the distance along the conveyor, places the base frame.
				Matrix4 convLocal = Conveyor.GlobalMatrix;
				convLocal = convLocal.Inverse();
				double x = convLocal.Multiply(PositionFlow.Detection.Sensor.GlobalMatrix).t.x;
				double y, z;
				// Height and width offsets come from the hot spot if present, otherwise from the
				// conveyor's centre line and top, as in the hot-spot method.
				if (Conveyor.BaseFrameHotSpot != null)
				{
					y = Conveyor.BaseFrameHotSpot.RelativeLocation.Translation.y;
					z = Conveyor.BaseFrameHotSpot.RelativeLocation.Translation.z;
				}
				else
				{
					y = Conveyor.Width / 2 / 1000f;
					z = Conveyor.Height / 1000f;
				}
				Matrix4 baseFrameTrans = Matrix4.Identity;
				baseFrameTrans.Translate(x, y, z);
				Matrix4 convBase = Conveyor.GlobalMatrix.Multiply(baseFrameTrans);

				if (inGlobal)
				{
					return convBase;
				}
				else
				{
					return robotLocalFrame.Multiply(robotGlobalFrame.Inverse().Multiply(convBase));
				}
			}
			catch (Exception ex)
			{
				Helper.OutputLog(ex);
				return Matrix4.Identity;
			}
		}

		/// <summary>
		/// Finds the mechanical unit named like the board and returns the inverse of its base
		/// frame, so the translation is the robot's position seen from the conveyor frame. Without
		/// a match the identity is returned.
		/// </summary>
		private Matrix4 GetRobotLocationInCnvBaseFrame()
		{
			try
			{
				Matrix4 robotPos = Matrix4.Identity;
				foreach (RsMechanicalUnit unit in RefTask.ParentCtrl.Irc5Controller.MechanicalUnits)
				{
					if (unit.Name == ConvBoardName)
					{
						robotPos = unit.BaseFrame.Matrix;
						break;
					}
				}
				return robotPos.Inverse();
			}
			catch (Exception ex)
			{
				Helper.OutputLog(ex);
				return Matrix4.Identity;
			}
		}

		/// <summary>
		/// True only when the board exists, maps to a mechanism, and that mechanism is assigned to
		/// a task.
		/// </summary>
		public bool MappedToMotionGroup()
		{
			var cnvBoard = RefTask.ParentCtrl.ConveyorBoards.Find(board => board.Name == ConvBoardName);
			var mechanism = cnvBoard != null ? RefTask.ParentCtrl.ConveyorBoardMap[cnvBoard] : null;
			if (mechanism != null && mechanism.Task != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#region AutoCorrect

		/// <summary>
		/// Checks run in a fixed order and stop at the first failure, so StatusErrorReason holds
		/// one reason: IO map, motion group, conveyor, then the base-frame flag set by
		/// CheckBaseFrame.
		/// </summary>
		public override void AutoCorrect()
		{
			base.AutoCorrect();
			StatusErrorReason = "";
			IOMapInfo ioMapInfo = LgWABase.CheckIoMapValid(this, RefTask, WAIOMap);
			if (!ioMapInfo.isValid)
			{
				ObjectStatus = eObjectStatus.Error;
				StatusErrorReason = ioMapInfo.ioMapErrorMsg;
				AutoCorrectLog(StatusErrorReason);
				// An invalid IO map returns early and skips the remaining checks.
				return;
			}

			if (!MappedToMotionGroup())
			{
				ObjectStatus = eObjectStatus.Error;
				StatusErrorReason = string.Format(Resources.ConvWA_NotMappedToMotionGroup, ConvBoardName);
				AutoCorrectLog(StatusErrorReason);
			}
			else if (Conveyor == null)
			{
				ObjectStatus = eObjectStatus.Error;
				StatusErrorReason = Resources.Conveyor_NoVirtualConveyor;
				AutoCorrectLog(StatusErrorReason);
			}
			else if (ConvBaseFrameChanged)
			{
				ObjectStatus = eObjectStatus.Error;
				StatusErrorReason = Resources.ConvWA_BaseFrameChange;
				AutoCorrectLog(StatusErrorReason);
			}
			else
			{
				ObjectStatus = eObjectStatus.Correct;
			}
		}
		#endregion

		public override void Copy(LgWABase wa)
		{
			base.Copy(wa);
			LgConvWA cWa = wa as LgConvWA;
			if (cWa != null)
			{
				// Assigning through the property also lets the copy claim the board in its own
				// task's controller, when its RefTask is set.
				cWa.ConvBoardName = ConvBoardName;
			}
		}

		#region Exports
		public int GetPmXCoordinate()
		{
			// Work areas are spread along the conveyor in the exported layout: a conveyor X of 100
			// and Order 2 give 100 + 340 = 440.
			return m_conveyor.GetPmXCoordinate() + Order * 170;
		}

		public int GetPmYCoordinate()
		{
			return m_conveyor.GetPmYCoordinate() + 20;
		}
		#endregion
		/// <summary>
		/// Reading order matters: ConvBoardName claims the board only if RefTask is already set,
		/// and the Conveyor setter adds this area to the looked-up conveyor's list.
		/// </summary>
		public LoadError LoadData(XmlNode node, object objectPool)
		{
			if (node == null)
			{
				return LoadError.None;
			}
			LoadObjectHead(node);

			WorkAreaIndex = XmlHelper.ReadAttributeInt(node, "Index", 1);
			SourceType = (WaSourceType)XmlHelper.ReadAttributeInt(node, "SourceType", 0);
			Order = XmlHelper.ReadAttributeInt(node, "WorkAreaOrder", 0);
			XmlNode boardNode = node.SelectSingleNode("ConveyorBoard");
			ConvBoardName = XmlHelper.ReadAttributeString(boardNode, "Name");
			XmlNode convNode = node.SelectSingleNode("Conveyor");
			string convID = XmlHelper.ReadAttributeString(convNode, "Id");
			Conveyor = PPProject.Project.Conveyors.GetBaseObjectByID(convID) as LgConveyor;

			// restore work area signal map
			XmlNode wASignalMaps = node.SelectSingleNode("WASignalMaps");
			// When the WASignalMaps element is missing, UseDefaultSignals defaults to true.
			UseDefaultSignals = XmlHelper.ReadAttributeBool(wASignalMaps, "UseDefaultSignals", true);
			if (wASignalMaps != null)
			{
				foreach (XmlNode wASignalMap in wASignalMaps.SelectNodes("WASignalMap"))
				{
					WorkAreaSignal signalName = new WorkAreaSignal();
					signalName.Name = XmlHelper.ReadAttributeString(wASignalMap, "SignalName");
					signalName.SignalType = (IOSignalType)XmlHelper.ReadAttributeInt(wASignalMap, "SignalType");
					string signalMap = XmlHelper.ReadAttributeString(wASignalMap, "VcSignal");
					// An entry whose key is already in the map is skipped, so the first mapping
					// read for a signal wins.
					if (signalName != null && !WAIOMap.ContainsKey(signalName))
					{
						WAIOMap.Add(signalName, signalMap);
					}
				}
			}
			// restore position flow signal map
			XmlNode posFlowSignalMaps = node.SelectSingleNode("PosFlowSignalMaps");
			if (posFlowSignalMaps != null)
			{
				foreach (XmlNode posFlowSignalMap in posFlowSignalMaps.SelectNodes("PosFlowSignalMap"))
				{
					WorkAreaSignal signalName = new WorkAreaSignal();
					signalName.Name = XmlHelper.ReadAttributeString(posFlowSignalMap, "SignalName");
					signalName.SignalType = (IOSignalType)XmlHelper.ReadAttributeInt(posFlowSignalMap, "SignalType");
					string signalMap = XmlHelper.ReadAttributeString(posFlowSignalMap, "VcSignal");
					if (signalName != null && !PosFlowIOMap.ContainsKey(signalName))
					{
						PosFlowIOMap.Add(signalName, signalMap);
					}
				}
			}

			return LoadError.None;
		}


		public void Save(XmlDocument dom, XmlElement parentNode)
		{
			// Element and attribute names here must match those read by LoadData.
			XmlElement convWANode = SaveObjectHead(dom, parentNode, "ConveyorWorkArea");
			XmlHelper.AddAttribute(dom, convWANode, "Index", WorkAreaIndex);
			XmlHelper.AddAttribute(dom, convWANode, "SourceType", (int)SourceType);
			XmlHelper.AddAttribute(dom, convWANode, "WorkAreaOrder", Order);
			XmlElement convBoardNode = XmlHelper.AddElement(dom, convWANode, "ConveyorBoard");
			XmlHelper.AddAttribute(dom, convBoardNode, "Name", ConvBoardName);
			XmlElement convNode = XmlHelper.AddElement(dom, convWANode, "Conveyor");
			if (Conveyor != null)
			{
				XmlHelper.AddAttribute(dom, convNode, "Id", Conveyor.ID);
			}
			else
			{
				// Without a conveyor an empty Id is written, so the element is always present for
				// LoadData.
				XmlHelper.AddAttribute(dom, convNode, "Id", string.Empty);
			}

			// save signal map
			XmlElement mapsNode = XmlHelper.AddElement(dom, convWANode, "WASignalMaps");
			XmlHelper.AddAttribute(dom, mapsNode, "UseDefaultSignals", UseDefaultSignals);
			// Null keys are skipped when writing both signal maps.
			foreach (var signal in WAIOMap.Keys)
			{
				if (signal != null)
				{
					string vcSignal = WAIOMap[signal];
					XmlElement mapNode = XmlHelper.AddElement(dom, mapsNode, "WASignalMap");
					XmlHelper.AddAttribute(dom, mapNode, "SignalName", signal.Name);
					XmlHelper.AddAttribute(dom, mapNode, "SignalType", (int)signal.SignalType);
					XmlHelper.AddAttribute(dom, mapNode, "VcSignal", vcSignal);
				}
			}
			XmlElement posFlowSignalMapNode = XmlHelper.AddElement(dom, convWANode, "PosFlowSignalMaps");
			foreach (var posFlowSignal in PosFlowIOMap.Keys)
			{
				if (posFlowSignal != null)
				{
					string vcSignal = PosFlowIOMap[posFlowSignal];
					XmlElement mapNode = XmlHelper.AddElement(dom, posFlowSignalMapNode, "PosFlowSignalMap");
					XmlHelper.AddAttribute(dom, mapNode, "SignalName", posFlowSignal.Name);
					XmlHelper.AddAttribute(dom, mapNode, "SignalType", (int)posFlowSignal.SignalType);
					XmlHelper.AddAttribute(dom, mapNode, "VcSignal", vcSignal);
				}
			}
		}

		/// <summary>
		/// Nothing is exported when no conveyor is assigned. The Gui and Bounds values are fixed,
		/// except X and Y, which follow the conveyor position and Order.
		/// </summary>
		public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
		{
			if (Conveyor == null) return;
			XmlElement convNode = SaveObjectHead(dom, parentNode, "ConveyorWorkArea");
			XmlElement gui = XmlHelper.AddElement(dom, convNode, "Gui");
			XmlHelper.AddElement(dom, gui, "X", GetPmXCoordinate());
			XmlHelper.AddElement(dom, gui, "Y", GetPmYCoordinate());
			XmlHelper.AddElement(dom, gui, "Width", 30);
			XmlHelper.AddElement(dom, gui, "Heigth", 30);
			XmlHelper.AddElement(dom, gui, "ShowName", "true");
			XmlElement convWADataNode = WriteWaDataToXml(dom, convNode);
			XmlHelper.AddElement(dom, convWADataNode, "CnvName", ConvBoardName);
			XmlHelper.AddElement(dom, convWADataNode, "UseDefault", "false");
			XmlHelper.AddElement(dom, convNode, "Conveyor", Conveyor.ID);

			XmlElement bounds = XmlHelper.AddElement(dom, convNode, "Bounds");
			XmlHelper.AddElement(dom, bounds, "X", 173);
			XmlHelper.AddElement(dom, bounds, "Y", 230);
			XmlHelper.AddElement(dom, bounds, "Width", 300);
			XmlHelper.AddElement(dom, bounds, "Heigth", 60);
		}

		public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// With AutoOrder, areas sort by the x of the robot's position in each conveyor frame from
		/// GetRobotLocationInCnvBaseFrame; otherwise they sort by the stored Order.
		/// </summary>
		public int CompareTo(object obj)
		{
			int result = 0;
			LgConvWA wa = (LgConvWA)obj;
			if (m_conveyor.AutoOrder)
			{
				Matrix4 robotAndWa = GetRobotLocationInCnvBaseFrame();
				Matrix4 robotAndObj = wa.GetRobotLocationInCnvBaseFrame();
				result = robotAndWa.t.x.CompareTo(robotAndObj.t.x);
			}
			else
			{
				result = Order.CompareTo(wa.Order);
			}
			return result;
		}
	}

	public class LgConvWACollection : BaseObjectCollection, ISerXML
	{
		public LgConvWACollection()
		{

		}

		public LgConvWA this[int index]
		{
			get
			{
				return (LgConvWA)_objects[index];
			}
		}

		public LgConvWA this[string id]
		{
			get
			{
				return GetBaseObjectByID(id) as LgConvWA;
			}
		}
		/// <summary>
		/// Nothing is loaded when no station is open. The node may be the ConveyorWorkAreas element
		/// itself or a parent that contains it.
		/// </summary>
		public LoadError LoadData(XmlNode node, object objectPool)
		{
			if (Helper.GetStation() == null)
			{
				return LoadError.None;
			}
			if (node == null)
			{
				return LoadError.None;
			}
			XmlNode convWAsNode = node.SelectSingleNode("ConveyorWorkAreas");

			if (convWAsNode != null)
			{
				node = convWAsNode;
			}
			foreach (XmlNode convWANode in node.SelectNodes("ConveyorWorkArea"))
			{
				LgConvWA convWA = new LgConvWA();
				// RefTask is assigned before LoadData so the board named in the XML can be claimed
				// during loading.
				convWA.RefTask = this.Parent as LgTask;
				convWA.LoadData(convWANode, objectPool);
				Add(convWA);
			}
			return LoadError.None;
		}

		public void Save(XmlDocument dom, XmlElement parentNode)
		{
			XmlElement convWAsNode = null;
			// With no parent the wrapper element becomes the document's root.
			if (parentNode == null)
			{
				convWAsNode = dom.CreateElement("ConveyorWorkAreas");
				dom.AppendChild(convWAsNode);
			}
			else
			{
				convWAsNode = XmlHelper.AddElement(dom, parentNode, "ConveyorWorkAreas");
			}
			foreach (LgConvWA convWA in this._objects)
			{
				convWA.Save(dom, convWAsNode);
			}
		}
	}
}
