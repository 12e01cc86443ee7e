/*
 * ComponentHelper wires the PickMaster smart components of a RobotStudio station together and
 * supplies geometry and logging helpers to the other components. Components are recognised by a
 * short type name cut from their CodeBehindLocation, and they are found by a breadth-first search
 * of graphic components. RebuildLine is the main entry point: it removes stale connections and
 * bindings, then re-creates I/O connections and property bindings from the line's conveyors, work
 * areas and position sources to the matching controllers, the pick-place tool and the item
 * generators. The geometry helpers find the nearest item or pattern position to a point, pick out
 * items inside a vision window, and send their poses through PMHelper. Logging goes to Logger, and
 * the conditional symbols defined at the top of the file decide which log calls are compiled here.
 */
#define PM_LOGMESSAGES
#define PM_LOGBINDINGMESSAGES
#define PM_LOGCONNECTIONMESSAGES
#pragma warning disable 1591

namespace PickMasterSimulationAddin.Modeling
{
	#region Using Directives
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	using DRAVEVIO.Robotics.Math;
	using DRAVEVIO.Robotics.RobotStudio;
	using DRAVEVIO.Robotics.RobotStudio.Stations;

	using PickMasterSimulationAddin.Modeling.RIS2;
	#endregion

    /// <summary>
    /// This is an utility class.
    /// In some situations when components are not allowed to link to each other there is a need of
    /// a way out of this. ComponentHelper serves as a middle connecting link between components, because
    /// it is allowed to link to and from ComponentHelper and components in general.
    /// </summary>
	public static class ComponentHelper
	{
        #region Constants

		/// <summary>
		/// Another place with compatible components
		/// </summary>
		internal const string CodeBehindPrefix = "PickMasterSimulationAddin.Modeling.";
		internal const string CodeBehindPrefixBuiltIn = "RobotStudio.Services.Modeling.BuiltIn.";

		/// <summary>
		/// Library file extension for RobotStudio shapes and symbols.
		/// </summary>
		public const string LibraryExtension = ".rslib";

#endregion


		#region Public methods

		/// <summary>
		/// Searches the whole station tree for PMConveyor components; a conveyor nested inside
		/// another matching conveyor is not found, because the search does not descend into
		/// matches.
		/// </summary>
		public static SmartComponent[] GetConveyors(Station station)
		{
			return FindSmartComponentByType(station, "PMConveyor");
		}

		/// <summary>
		/// Returns the single selected object only when it is a SmartComponent whose short type
		/// name equals requestedType; any other selection, including one that is not a
		/// SmartComponent, gives null.
		/// </summary>
		public static SmartComponent GetSelection(string requestedType)
		{
			SmartComponent scSelected = Selection.SelectedObjects.SingleSelectedObject as SmartComponent;
			if (GetTypeName(scSelected) != requestedType || scSelected == null)
				return null;
			return scSelected;
		}

		/// <summary>
		/// Helper function. Returns type name for tag.
		/// </summary>
		/// <returns>Tag name</returns>
		public static string GetTypeName(SmartComponent sc)
		{
			// A null input gives an empty name, so callers can pass the result of an `as` cast
			// straight in, as FindSmartComponentByType does for children that are not smart
			// components.
			if (sc == null)
				return string.Empty;

			// CodeBehindLocation contains full type and assembly name but we would like to
			// find only the name of the tag.
			string[] splittedName = sc.CodeBehindLocation.Split(new char[] { ',' },
				StringSplitOptions.RemoveEmptyEntries);
			// The first part contains the wanted value
			// The second should be assembly name
			if (splittedName.Length != 2)
			{
				// The location must split into exactly two non-empty comma-separated parts; a
				// location with more fields, such as version or culture entries, gives an empty
				// name and matches no type.
				return string.Empty;
			}

			// Example: "PickMasterSimulationAddin.Modeling.PMConveyor, Asm" splits into two parts,
			// and the first becomes "PMConveyor"; type names under any other namespace keep their
			// full name and so never equal short names such as "PMItem".
			return splittedName[0].Replace(CodeBehindPrefix, string.Empty);
		}

		/// <summary>
		/// Does nothing unless the line sits directly under a Station. The first pass goes over
		/// every conveyor and work area: it resets the motion containers and records which position
		/// source and which controller each work area uses. The second pass wires each position
		/// source to its work areas and to the controller signals reported by VcManager. The third
		/// pass sets up the pick-place tool of every controller that was used, and the last pass
		/// links item generators to the conveyor of their position source. Each connection is
		/// removed before it is added again, so the method can be run more than once.
		/// </summary>
		public static void RebuildLine(SmartComponent scLine)
		{
			Station stn = scLine.Parent as Station;
			if (stn == null)
				return;

			LogMessage(scLine, "Rebuilding...");

			RemoveInvalidConnections(stn); // sometimes connections remain after the conveyor is removed
			// The line's own connection list is checked as well, because the line owns the
			// StrobeOut and PosGenOut connections added below.
			RemoveInvalidConnections(scLine);

			// The names in this list are searched once for each work area, so the sources are
			// fetched a single time.
			List<SmartComponent> allPositionSources = new List<SmartComponent>(PMLine.GetPositionSources(scLine));
			// Removes the line bindings that target each position source, such as ConveyorPosition
			// bindings from an earlier rebuild, so that re-adding them below does not hit a
			// duplicate.
			foreach (SmartComponent psCurr in allPositionSources)
				RemoveBindings(scLine, psCurr, false);

			// Each distance-triggered source is collected here once it has its Position binding,
			// so a source shared by several work areas is bound only once.
			List<SmartComponent> colUsedPositionSources = new List<SmartComponent>();
			// Filled in the first pass and read by the second pass and by the item-generator pass;
			// a source gets an entry only after at least one work area is added to it.
			Dictionary<SmartComponent, List<SmartComponent>> dictPositionSourceToWorkAreas = new Dictionary<SmartComponent, List<SmartComponent>>();
			// Only work areas whose SystemId resolves to a station controller get an entry; the
			// others are left out of all controller wiring.
			Dictionary<SmartComponent, RsIrc5Controller> dictWorkAreaToController = new Dictionary<SmartComponent, RsIrc5Controller>();
			
			foreach (SmartComponent conveyorCurr in PMLine.GetConveyors(scLine))
			{
				// Removes the bindings that have this conveyor as their source, which is where the
				// Position binding to a position source starts.
				RemoveBindings(scLine, conveyorCurr, true);
				IHasGraphicComponents motionContainer = PMConveyor.GetMotionContainer(conveyorCurr);
				LogMessage(conveyorCurr, "Refreshing motion container");
				// Clearing the motion container also drops any items from an earlier run; the
				// container is then aligned to the conveyor and set as the object the mover moves.
				motionContainer.GraphicComponents.Clear(); // clear all items
                ((IHasTransform)motionContainer).Transform.GlobalMatrix = conveyorCurr.Transform.GlobalMatrix;
				SmartComponent mover = PMConveyor.GetMover(conveyorCurr);
				mover.Properties["Object"].Value = motionContainer;

				// Removes station-level connections into the conveyor, such as CnvStartStopIn, and
				// then any broken entries in the conveyor's own list.
				RemoveConnections(stn, conveyorCurr, false);
				RemoveInvalidConnections(conveyorCurr);

				foreach (SmartComponent workareaCurr in PMConveyor.GetWorkAreas(conveyorCurr))
				{
					// The conveyor owns the connections from work-area outputs to the controller,
					// which are added again in the second pass.
					RemoveConnections(conveyorCurr, workareaCurr, true);

					// The match against the source list ignores case; a work area without a
					// matching source gets no strobe or position wiring, but its controller is
					// still looked up.
					string positionSourceName = PMWorkAreaBase.GetPositionSource(workareaCurr);
					// find position source based on it's id
					SmartComponent scPositionSource = allPositionSources.FirstOrDefault(c => string.Compare(c.Name, positionSourceName, StringComparison.OrdinalIgnoreCase) == 0);
					if (scPositionSource != null)
					{
						if (!dictPositionSourceToWorkAreas.ContainsKey(scPositionSource))
							dictPositionSourceToWorkAreas.Add(scPositionSource, new List<SmartComponent>());
						dictPositionSourceToWorkAreas[scPositionSource].Add(workareaCurr); // save the position source to work area conncetion

						// Only distance-triggered sources receive the conveyor Position binding.
						// When several conveyors feed the same source, the first conveyor met in
						// this loop is the one bound.
						if (PMPositionSourceBase.GetTriggerType(scPositionSource) == PMPositionSourceBase.TriggerType.Distance &&
							!colUsedPositionSources.Contains(scPositionSource) // we need only one set of position signals for each position source
							)
						{
							AddBinding(scLine, conveyorCurr, "Position", scPositionSource, "ConveyorPosition");
							colUsedPositionSources.Add(scPositionSource);
						}
					}
					else
						LogError("Position source not specified for '{0}'!", workareaCurr.DisplayName);

					// work areas can be connected to different controllers
					string waSystemId = PMWorkAreaBase.GetSystemId(workareaCurr);
					if (!string.IsNullOrEmpty(waSystemId))
					{
						RsIrc5ControllerCollection controllers = stn.Irc5Controllers;
						// The SystemId match ignores case; a controller that is not listed in the
						// station's Irc5Controllers is reported as not found.
						RsIrc5Controller controller = controllers.FirstOrDefault(c => string.Compare(waSystemId, c.SystemId, StringComparison.OrdinalIgnoreCase) == 0);

						if (controller != null)
							dictWorkAreaToController.Add(workareaCurr, controller);
						else
							LogError("Controller '{0}' is not found/started!", waSystemId);
					}
					else
						LogError("Controller not specified for '{0}'!", workareaCurr.DisplayName);
				}
			}

			// Holds each controller that drives at least one wired work area, in the order first
			// met, for the tool setup that follows.
			List<RsIrc5Controller> colUsedControllers = new List<RsIrc5Controller>();
			// connect position sources to work areas
			foreach(KeyValuePair<SmartComponent, List<SmartComponent>> kvPair in dictPositionSourceToWorkAreas)
			{
				SmartComponent scPositionSource = kvPair.Key;
				// Clears station connections into the source and line connections out of it before
				// StrobeOut and PosGenOut are added again.
				RemoveConnections(stn, scPositionSource, false);
				RemoveConnections(scLine, scPositionSource, true);
				
				// fill in work area connections
				foreach (SmartComponent workareaCurr in kvPair.Value)
				{
					// Station connections into the work area are cleared here because the
					// controller-to-work-area inputs below are owned by the station.
					RemoveConnections(stn, workareaCurr, false);
					// Every work area sharing this position source gets the same strobe, even when
					// there is no controller for it.
					AddConnection(scLine, scPositionSource, "StrobeOut",
						workareaCurr, "SyncCnvIn");

					RsIrc5Controller controller = null;
					// Work areas with no resolved controller stop here, after only the strobe
					// connection.
					dictWorkAreaToController.TryGetValue(workareaCurr, out controller);
					if (controller != null)
					{
						if (!colUsedControllers.Contains(controller))
							colUsedControllers.Add(controller);

						// A vision source can trigger itself through TrigVisionIn, which changes
						// which missing signals count as errors.
						bool fVisionControlledTrigger = GetTypeName(scPositionSource) == "PMVision";
						PMPositionSourceBase.TriggerType triggerType = PMPositionSourceBase.GetTriggerType(scPositionSource);
						// position generator signal exists only for conveyor work areas
						string positionGenSignal = PMWorkAreaBase.GetPositionGeneratorSignal(workareaCurr);
						// A missing position generator is an error only for sources that are not
						// vision, or that are distance-triggered; a vision source with any other
						// trigger type skips this step without a message.
						if (!string.IsNullOrEmpty(positionGenSignal))
						{
							if (controller != null)
								AddConnection(scLine, scPositionSource, "PosGenOut", controller, positionGenSignal);
						}
						else if (!fVisionControlledTrigger || triggerType == PMPositionSourceBase.TriggerType.Distance)
							LogError("Position Generator not specified for '{0}'!", workareaCurr.DisplayName);

						// Connects the controller output to the source's TrigVisionIn; its absence
						// is reported only for vision sources.
						string trigVisionSignal = PMWorkAreaBase.GetTrigVisionSignal(workareaCurr);
						if (!string.IsNullOrEmpty(trigVisionSignal))
							AddConnection(stn, controller, trigVisionSignal, scPositionSource, "TrigVisionIn");
						else if (fVisionControlledTrigger)
							LogError("Trig not specified for '{0}'!", workareaCurr.DisplayName);

						// Work areas were reached through GetWorkAreas of their conveyor, so the
						// parent is the conveyor that owns CnvStartStopIn and the output
						// connections below.
						SmartComponent scConveyor = (SmartComponent)workareaCurr.Parent;
						string cnvStartStopSignal = PMConveyorWorkArea.GetCnvStartStopSignal(workareaCurr);
						// The start/stop signal is optional, so its absence is not logged.
						if (!string.IsNullOrEmpty(cnvStartStopSignal))
							AddConnection(stn, controller, cnvStartStopSignal, scConveyor, "CnvStartStopIn");

						string trackingSignal = "";
						// Asks VcManager for the signal names configured for this work area's
						// mechanical unit, discarding two of the outputs. Each non-empty name
						// becomes a connection, and each empty one is logged as an error.
						RobotStudio.Services.Controller.VcManager.GetConveyorProperties(controller, PMConveyorWorkArea.GetMechUnit(workareaCurr), out _,
							out trackingSignal, out string positionSignal, out string jobFailedSignal,
							out _, out string wobjPrg, out string partialProc,
							out string strobeSignal, out string cnvFromEncSignal, out string lookAheadSignal,
							out string pos1Job0b, out string pos2Job0b, out uint countsPerMeter);
						LogMessage(workareaCurr, $"Applying counts per meter '{countsPerMeter}'");
						// The counts-per-meter value reported by the controller is stored on the
						// work area before its signals are connected.
						PMConveyorWorkArea.SetCountsPerMeter(workareaCurr, countsPerMeter);
						// The next five connections carry controller outputs into work-area inputs
						// and are owned by the station.
						if (!string.IsNullOrEmpty(pos1Job0b))
							AddConnection(stn, controller, pos1Job0b, workareaCurr, "Cnt1ToEncIn");
						else
							LogError("Cnt1ToEnc not specified for '{0}'!", workareaCurr.DisplayName);

						if (!string.IsNullOrEmpty(pos2Job0b))
							AddConnection(stn, controller, pos2Job0b, workareaCurr, "Cnt2ToEncIn");
						else
							LogError("Cnt2ToEnc not specified for '{0}'!", workareaCurr.DisplayName);

						if (!string.IsNullOrEmpty(strobeSignal))
							AddConnection(stn, controller, strobeSignal, workareaCurr, "CntToEncStrobeIn");
						else
							LogError("CntToEncStrobe not specified for '{0}'!", workareaCurr.DisplayName);

						if (!string.IsNullOrEmpty(wobjPrg))
							AddConnection(stn, controller, wobjPrg, workareaCurr, "WaitWobjIn");
						else
							LogError("WaitWobj not specified for '{0}'!", workareaCurr.DisplayName);

						if (!string.IsNullOrEmpty(partialProc))
							AddConnection(stn, controller, partialProc, workareaCurr, "DropWobjIn");
						else
							LogError("DropWobj not specified for '{0}'!", workareaCurr.DisplayName);

						// The remaining five connections carry work-area outputs to the controller
						// and are owned by the conveyor, which matches the removal done on the
						// conveyor in the first pass.
						if (!string.IsNullOrEmpty(cnvFromEncSignal))
							AddConnection(scConveyor, workareaCurr, "Cnt1FromEncOut", controller, cnvFromEncSignal);
						else
							LogError("Cnt1FromEnc not specified for '{0}'!", workareaCurr.DisplayName);
						
						if (!string.IsNullOrEmpty(lookAheadSignal))
							AddConnection(scConveyor, workareaCurr, "Cnt2FromEncOut", controller, lookAheadSignal);
						else
							LogError("Cnt2FromEnc not specified for '{0}'!", workareaCurr.DisplayName);
						
						if (!string.IsNullOrEmpty(trackingSignal))
							AddConnection(scConveyor, workareaCurr, "ConnectedOut", controller, trackingSignal);
						else
							LogError("ConnectedSignal not specified for '{0}'!", workareaCurr.DisplayName);
						
						if (!string.IsNullOrEmpty(jobFailedSignal))
							AddConnection(scConveyor, workareaCurr, "NewObjStrobeOut", controller, jobFailedSignal);
						else
							LogError("Strobe not specified for '{0}'!", workareaCurr.DisplayName);

						if (!string.IsNullOrEmpty(positionSignal))
							AddConnection(scConveyor, workareaCurr, "PositionOut", controller, positionSignal);
						else
							LogError("positionSignal not specified for '{0}'!", workareaCurr.DisplayName);

					}
				}
			}

			// Only controllers that had at least one fully wired work area are changed.
			foreach (RsIrc5Controller controllerCurr in colUsedControllers)
			{
				// suppress Simulation Actions on each Rapid module
				// they may contain action instructions like set parameters
				LogMessage(controllerCurr, "Suppressing simulation actions");
				controllerCurr.SuppressSimulationActions = true;

				LogMessage(controllerCurr, "Setting up PickPlaceTool");

				// The tool's grip and release inputs are always connected to these fixed
				// controller signal names.
				string gripSignal = "doVacuum1";
                string releaseSignal = "doBlow1";

				// Takes the first unit of Mechanical type; null propagation leaves m null when
				// there is no such unit, and then no tool is searched for.
				RsMechanicalUnit ru = controllerCurr.MechanicalUnits.FirstOrDefault(mu => mu.MechanicalUnitType == MechanicalUnitType.Mechanical);
				Mechanism m = ru?.Mechanism;
				// Pairs every flange with every station attachment and keeps attachments whose
				// parent is the flange link and whose child is a PMPickPlaceTool; the first match
				// is used, and a controller without such a tool is skipped silently.
				SmartComponent scTool = m == null ? null : m.GetFlanges().SelectMany(f => stn.Attachments, (f, a) => new { f, a }).Where(a => a.a.AttachmentParent == a.f.Link && a.a.AttachmentChild is SmartComponent && GetTypeName((SmartComponent)a.a.AttachmentChild) == "PMPickPlaceTool").Select(a => a.a.AttachmentChild).FirstOrDefault() as SmartComponent;
				if (scTool != null)
				{
					// Clears station connections into the tool and any items it still holds before
					// connecting GripIn and ReleaseIn again.
					RemoveConnections(stn, scTool, false);

					RemoveItems(scTool);

					AddConnection(stn, controllerCurr, gripSignal, scTool, "GripIn");
					AddConnection(stn, controllerCurr, releaseSignal, scTool, "ReleaseIn");

				}
			}

			// connect the position sources to the item generators
			foreach (SmartComponent jobCurr in PMLine.GetJobs(scLine))
			{
				foreach (SmartComponent igCurr in PMJob.GetItemGenerators(jobCurr))
				{
					// Clears line connections into the generator before ActiveIn is connected
					// again.
					RemoveConnections(scLine, igCurr, false);

					SmartComponent scItemGeneratorPos = PMItemGenerator.GetPositionSource(igCurr);
					if (scItemGeneratorPos == null)
					{
						LogError("Position source not specified for '{0}'!", igCurr.DisplayName);
						continue;
					}
					// A generator's source must have been tied to a work area in the first pass,
					// or the generator is skipped with an error.
					if (!dictPositionSourceToWorkAreas.ContainsKey(scItemGeneratorPos))
					{
						LogError("Position source '{0}' not found in line!", scItemGeneratorPos.DisplayName);
						continue;
					}
					// Every list in the dictionary was created with one work area already added,
					// so FirstOrDefault returns a work area; its parent conveyor gates the
					// generator and receives its items.
					SmartComponent scItemMover = dictPositionSourceToWorkAreas[scItemGeneratorPos].FirstOrDefault();
					SmartComponent scItemMw = (SmartComponent)scItemMover.Parent;
					AddConnection(scLine, scItemMw, "CnvStartStopOut", igCurr, "ActiveIn");
					IHasGraphicComponents itemContainer = PMConveyor.GetMotionContainer(scItemMw);
					LogMessage(igCurr, string.Format("Adding motion container ({0}) as item container", scItemMw.DisplayName));
					// Generated items go into the conveyor's motion container, so they are carried
					// by the mover set up in the first pass.
					PMItemGenerator.SetItemContainer(igCurr, itemContainer);
				}
			}
			LogMessage(scLine, "Rebuild is complete");
		}

		#endregion


		#region Internal methods

        /// <summary>
        /// The call below is compiled in this file because PM_LOGMESSAGES is defined at its top, so
        /// this overload logs whenever it is called.
        /// </summary>
        internal static void LogMessage ( ProjectObject projObject, string message )
        {
            LogMessage(projObject, message, null);
        }

        /// <summary>
        /// Calls to this method are removed at compile time in any file where PM_LOGMESSAGES is not
        /// defined; an empty category falls back to "Pickmaster Simulation".
        /// </summary>
        [System.Diagnostics.Conditional("PM_LOGMESSAGES")]
        internal static void LogMessage(ProjectObject projObject, string message, string category)
        {
            Logger.AddMessage(new LogMessage(string.Format("{0}: {1}", projObject.DisplayName, message), 
                string.IsNullOrEmpty(category) ? "Pickmaster Simulation" : category));
        }

        /// <summary>
        /// PM_LOGIOCHANGEMESSAGES is not defined in this file, so calls made here would be compiled
        /// out.
        /// </summary>
        [System.Diagnostics.Conditional("PM_LOGIOCHANGEMESSAGES")]
        internal static void LogMessageIOChanged(SmartComponent sc, IOSignal changedSignal)
        {
            LogMessage(sc, string.Format("I/O: {0}, Value: {1}", changedSignal.Name, changedSignal.Value));
        }

        /// <summary>
        /// Logs under the "Pickmaster Debug" category, and only where PM_LOGDEBUGMESSAGES is
        /// defined.
        /// </summary>
        [System.Diagnostics.Conditional("PM_LOGDEBUGMESSAGES")]
        internal static void DebugLogMessage(ProjectObject projObject, string message)
        {
            LogMessage(projObject, message, "Pickmaster Debug");
        }

		/// <summary>
		/// Works in two stages. First, the conveyor closest to objectTestPosition is chosen,
		/// skipping negative distances. Second, the closest SmartComponent in that conveyor's
		/// motion container is chosen. For pick areas the offset is the item's grip frame, and for
		/// place areas it is the pattern position nearest patternTestPosition. When no item is
		/// found, the result has a null Item and a default OffsetPosition.
		/// </summary>
		internal static ItemPositionInfo FindClosestItem(SmartComponent scTool, Vector3 objectTestPosition,   Vector3 patternTestPosition,
			SmartComponent[] conveyorArray, PMWorkAreaBase.WorkAreaType waType)
		{
			// find the closest object to tool
			SmartComponent closestParent = null;
			// -1 means no candidate yet, so the first valid distance is always taken.
			double minDist = -1;
			Vector3 iFacePoint = new Vector3(); // intersection point
			Part part = new Part();

			foreach (SmartComponent objCurr in conveyorArray)
			{
				double closestObjectDist = CollisionDetector.PointDistance(objectTestPosition, objCurr, out iFacePoint, out part);
				if (closestObjectDist < 0) // object should be in this array
					continue;

				if (minDist < 0 || closestObjectDist < minDist)
				{
					closestParent = objCurr;
					minDist = closestObjectDist;
				}
			}

			// find the closest item to the point based on bounding boxes of the items
			// don't try to be too precise - optimize

			Vector3 iPoint = new Vector3(); // intersection point

			IHasGraphicComponents motionCnt = PMConveyor.GetMotionContainer(closestParent);

			if (waType == PMWorkAreaBase.WorkAreaType.Place)
			{
				// Place points are projected onto the calibration plane: a point at z = 0.3 in the
				// calibration frame has z set to 0 and is mapped back to world coordinates, so
				// height does not affect the choice of item.
				Matrix4 calibrationMatrix = closestParent.Transform.GlobalMatrix * new Matrix4(PMWorkAreaGroupBase.GetCalibrationLocation(closestParent), PMWorkAreaGroupBase.GetCalibrationOrientation(closestParent));
				Matrix4 calibrationMInverse = calibrationMatrix.Inverse();
				Vector3 xyPoint = calibrationMInverse.MultiplyPoint(objectTestPosition);
				xyPoint.z = 0;
				objectTestPosition = calibrationMatrix.MultiplyPoint(xyPoint);
			}


			SmartComponent closestObj = null;
			// The sentinel is reset so the item search does not reuse the conveyor distance.
			minDist = -1;

			foreach (SmartComponent itemCurr in motionCnt.GraphicComponents.OfType<SmartComponent>())
			{
				double closestItemDist = CollisionDetector.PointDistance(objectTestPosition, itemCurr, out iPoint, out part);
				if (closestItemDist < 0)	// object should be in this array
					continue;

				if (minDist < 0 || closestItemDist < minDist)
				{
					closestObj = itemCurr;
					minDist = closestItemDist;
				}
			}

			ItemPositionInfo info = new ItemPositionInfo();
			info.Item = closestObj;
			if (closestObj == null)
				return info;

			if (waType == PMWorkAreaBase.WorkAreaType.Pick)
				info.OffsetPosition = new Matrix4(PMItemBase.GetGripLocation(closestObj), PMItemBase.GetGripOrientation(closestObj));
			else
			{
				PatternPosition reqPosition = FindClosestPatternPosition(patternTestPosition, closestObj);
				info.OffsetPosition = new Matrix4(reqPosition.Location, reqPosition.Orientation);
			}
			return info;
		}

		/// <summary>
		/// Expresses the test point in the container's frame and compares it with every pattern
		/// position of every layer, lifted by that layer's local z translation. For example, a
		/// position at z = 0.05 in a layer at z = 0.2 is compared at 0.25. With no positions, the
		/// local test point and a default orientation are returned.
		/// </summary>
		private static PatternPosition FindClosestPatternPosition(Vector3 testPosition, SmartComponent scContainer)
		{
			Matrix4 globalM = scContainer.Transform.GlobalMatrix;
			Matrix4 invGlobalM = globalM.Inverse();
			// make point relative to motion mover
			Vector3 pointInContainerFrame = invGlobalM.MultiplyPoint(testPosition);

			PatternPosition closestPattern = new PatternPosition();
			closestPattern.Location = pointInContainerFrame;
			double minDist = -1;

			// find the closest pattern position
			foreach (SmartComponent layerCurr in PMContainer.GetLayers(scContainer))
			{
				double layerZTranslation = layerCurr.Transform.Matrix.Translation.z;
				foreach (PatternPosition pos in PMPattern.GetPositions(PMLayer.GetPattern(layerCurr)))
				{
					Vector3 correctedPos = pos.Location;
					correctedPos.z += layerZTranslation;
					double dist = (pointInContainerFrame - correctedPos).Length();
					if (minDist < 0 || dist < minDist)
					{
						closestPattern = new PatternPosition(pos);
						closestPattern.Location = correctedPos; // correct z elevation
						minDist = dist;
					}
				}
			}

			return closestPattern;
		}

        /// <summary>
        /// Finds Smart Conveyor that is used by the position saource.
        /// </summary>
        /// <param name="scPositionSource">one of the Vision, Trigger or Closed trigger</param>
		internal static SmartComponent FindConveyor(SmartComponent scPositionSource)
        {
           // Looks only among siblings under the position source's parent and returns the first
           // conveyor with a work area whose position-source name equals this source's name
           // exactly, case included; returns null when there is none.
           return FindSmartComponentByType((SmartComponent)scPositionSource.Parent, "PMConveyor").
                Select ( c => new { c = c, w = PMConveyor.GetWorkAreas(c) }).
                SelectMany ( a => a.w, (c,w) => new { c=c.c, w=w}).
                Where ( a => PMWorkAreaBase.GetPositionSource(a.w) == scPositionSource.Name).
                Select ( a => a.c).FirstOrDefault();
        }

		/// <summary>
		/// Breadth-first search: matching components are collected and not descended into, other
		/// containers are queued, and a null group gives an empty array.
		/// </summary>
		internal static SmartComponent[] FindSmartComponentByType(IHasGraphicComponents gcGroup, string scType)
		{
			if (gcGroup == null)
				return new SmartComponent[0];
				
			List<SmartComponent> lstResult = new List<SmartComponent>();

			Queue<GraphicComponentCollection> searchQueue = new Queue<GraphicComponentCollection>();
			searchQueue.Enqueue(gcGroup.GraphicComponents);

			while (searchQueue.Count() > 0)
			{
				foreach (object objCurr in searchQueue.Dequeue())
				{
					if (GetTypeName(objCurr as SmartComponent) == scType)
						lstResult.Add((SmartComponent)objCurr);
					else if (objCurr is IHasGraphicComponents)
						searchQueue.Enqueue(((IHasGraphicComponents)objCurr).GraphicComponents);
				}
			}
			return lstResult.ToArray();
		}

		/// <summary>
		/// Gives the calibration frame in world coordinates: the conveyor's global matrix times its
		/// local calibration location and orientation.
		/// </summary>
		internal static Matrix4 GetWorkAreaGroupCalibrationFrame(SmartComponent scPositionSource)
		{
            SmartComponent conveyor = FindConveyor(scPositionSource);
			return conveyor.Transform.GlobalMatrix * new Matrix4(PMWorkAreaGroupBase.GetCalibrationLocation(conveyor),
							PMWorkAreaGroupBase.GetCalibrationOrientation(conveyor));
		}

		/// <summary>
		/// The format string takes one placeholder; error messages are logged at Error severity and
		/// are not subject to any conditional symbol.
		/// </summary>
		internal static void LogError(string oneParamFormatString, string parameter)
		{
			Logger.AddMessage(new LogMessage(string.Format(oneParamFormatString, parameter), "Pickmaster Simulation", LogMessageSeverity.Error));
		}

		/// <summary>
		/// Returns the PMItem and PMContainer children of the conveyor's motion container whose x
		/// in the calibration frame lies strictly inside the window. The window's bounds are the
		/// vision component's own x plus its start and end offsets. Example: a vision at x = 1.0
		/// with start -0.1 and end 0.2 gives the window (0.9, 1.2), so an item at 1.25 is left out.
		/// </summary>
		internal static SmartComponent[] RegisterVisionItems(SmartComponent scVision)
		{
            SmartComponent conveyor = FindConveyor(scVision);
            IHasGraphicComponents motionContainer = PMConveyor.GetMotionContainer(conveyor);
			List<SmartComponent> colMovingItems = new List<SmartComponent>(
				motionContainer.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer"));
			if (colMovingItems.Count == 0)
				return new SmartComponent[0];

			// we need to find location of each item in motion container wrt motion mover
			Matrix4 invMMatrix = new Matrix4(PMWorkAreaGroupBase.GetCalibrationLocation(conveyor),
							PMWorkAreaGroupBase.GetCalibrationOrientation(conveyor)).Inverse() * conveyor.Transform.GlobalMatrix.Inverse();
            Matrix4 globMatrix = invMMatrix * scVision.Transform.GlobalMatrix;

			// Both window bounds are offsets from the vision component's position along the
			// calibration x axis.
			double dWinStart = globMatrix.t.x + PMVision.GetWindowStart(scVision);
			double dWinEnd = globMatrix.t.x + PMVision.GetWindowEnd(scVision);

            List<SmartComponent> colItemsInWindow = new List<SmartComponent>();

            foreach (SmartComponent itemCurr in colMovingItems)
			{
                Matrix4 clobMatrix = invMMatrix * itemCurr.Transform.GlobalMatrix;
                if (clobMatrix.t.x < dWinEnd && clobMatrix.t.x > dWinStart)
					colItemsInWindow.Add(itemCurr);
			}
			return colItemsInWindow.ToArray();
		}

		/// <summary>
		/// Returns early for an empty array. Otherwise it uses the first enabled job with an item
		/// generator fed by this source for credentials and project, and expresses each item's pose
		/// in the inverted calibration frame as a translation and ZYX Euler angles. Item and source
		/// ids are parsed with the Guid constructor, which throws FormatException on a malformed
		/// id.
		/// </summary>
		internal static void SendScene(SmartComponent scPosSource, SmartComponent[] items)
		{
			if (items.Length == 0)
				return;

			// find Job that uses the position source
			SmartComponent scJob = PMLine.GetJobs((SmartComponent)scPosSource.Parent).
				Where(j => PMJob.GetEnabled(j)).
				SelectMany(j => PMJob.GetItemGenerators(j), (j, ig) => new { j = j, ig = ig }).
				Where(a => PMItemGenerator.GetPositionSource(a.ig) == scPosSource).
				Select(a => a.j).FirstOrDefault();

			Matrix4 calibrationFrame = GetWorkAreaGroupCalibrationFrame(scPosSource);
			// InvertRigid changes the frame in place, so each product below maps world poses into
			// calibration coordinates.
			calibrationFrame.InvertRigid();
			PMHelper helper = new PMHelper(PMJob.GetUserName(scJob), PMJob.GetPassword(scJob));

			List<ItemPosition> colPositions = new List<ItemPosition>();
			foreach (SmartComponent itemCurr in items)
			{
				Matrix4 itemGlobTransf = itemCurr.Transform.GlobalMatrix;

				ItemPosition itemPos = new ItemPosition(new Guid(PMItemBase.GetId(itemCurr)));
				Matrix4 placeM = calibrationFrame * itemGlobTransf;
				itemPos.Location = placeM.Translation;
				itemPos.Rotation = placeM.EulerZYX;

				colPositions.Add(itemPos);
			}
			
			helper.SendScene(colPositions.ToArray(),
				new Guid(PMPositionSourceBase.GetId(scPosSource)),
				PMJob.GetProject(scJob));
		}
		
		/// <summary>
		/// Requires the tool to sit directly under a line that sits under the station, and to be
		/// attached to something. The method walks up from the attachment parent to the first
		/// Mechanism, gets the controller from that mechanism's task, and registers every conveyor
		/// work area whose SystemId equals the controller's, with case counted, in the tool's state
		/// cache.
		/// </summary>
		internal static void SetupPickPlaceLogic(SmartComponent scTool)
		{
			// Find each PickMaster unit in the robotic cell
			SmartComponent scLine = scTool.Parent as SmartComponent;
			if (scLine == null)
			{
				LogError("PickPlaceTool '{0}' is not part of a Line", scTool.DisplayName);
				return;
			}

			Station stn = scLine.Parent as Station;
			if (stn == null)
				return; // station is parent of Line

            Attachment attachment = stn.Attachments.FirstOrDefault(a => a.AttachmentChild == scTool);
            if ( attachment == null)
            {
                LogError("There is no attachment for PickPlaceTool '{0}'", scTool.DisplayName);
                return;
            }


			// find PickPlace Tool's parent Controller
			string systemId = string.Empty;
			if (attachment != null)
			{
				// Climbs the parent chain, so a tool attached to a link or flange still reaches
				// its owning Mechanism.
				for (ProjectObject po = attachment.AttachmentParent; po != null; po = po.Parent)
				{
					if (po is Mechanism)
					{
						Mechanism mechanism = (Mechanism)po;
						RsIrc5Controller controller = mechanism.Task == null ? null : mechanism.Task.Parent as RsIrc5Controller;
						if (controller == null)
						{
							LogError("Couldn't setup PickPlaceTool '{0}'. Controller not found", scTool.DisplayName);
							return;
						}
						systemId = controller.SystemId;
						break;
					}
				}
			}

			if (string.IsNullOrEmpty(systemId))
				return; // no systemId

			// traverse all the conveyors searching for work areas with
			// the same systemId
			foreach (SmartComponent conveyorCurr in PMLine.GetConveyors(scLine))
			{
				SmartComponent[] cnvWorkAreas = PMConveyor.GetWorkAreas(conveyorCurr);
				foreach (SmartComponent workAreaCurr in cnvWorkAreas.Where(w => PMWorkAreaBase.GetSystemId(w) == systemId))
				{
					PMPickPlaceTool.AddWorkAreaConveyorToStateCache(scTool, workAreaCurr);
				}
			}
		}

		#endregion


		#region Private methods

		/// <summary>
		/// An ArgumentException from Add is logged as a warning, taken to mean the binding already
		/// exists, and not rethrown, so one duplicate does not stop a rebuild.
		/// </summary>
		private static void AddBinding(IHasPropertyBindings hasBindings, ProjectObject sourceObject, string sourceProperty, ProjectObject targetObject, string targetProperty)
		{
			PropertyBinding binding = new PropertyBinding(sourceObject, sourceProperty, targetObject, targetProperty);

			try
			{
				hasBindings.Bindings.Add(binding);
				LogBindingMessage("{0}: Added binding {1}/{2} - {3}/{4}", binding, LogMessageSeverity.Information);
			}
			catch (ArgumentException)
			{
				LogBindingMessage("{0}: Failed to bind {1}/{2} - {3}/{4}. Binding exists already?", binding, LogMessageSeverity.Warning);
			}
		}

		/// <summary>
		/// Like AddBinding: an ArgumentException is logged as a warning and swallowed, so the
		/// remaining connections are still added.
		/// </summary>
		private static void AddConnection(IHasIOConnections hasConnections, ProjectObject sourceObject, string sourceSignal, ProjectObject targetObject, string targetSignal)
		{
			IOConnection connection = new IOConnection( sourceObject, sourceSignal, targetObject, targetSignal );
			try
			{
				hasConnections.Connections.Add(connection);
				LogConnectionMessage("{0}: Added connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Information);
			}
			catch (ArgumentException)
			{
				LogConnectionMessage("{0}: Failed to connect {1}/{2} - {3}/{4}. Connection exists already?",
					connection, LogMessageSeverity.Warning);
			}
		}

        /// <summary>
        /// The five placeholders take the owner name, then source object and property, then target
        /// object and property; null objects print as placeholders instead of throwing.
        /// </summary>
        [System.Diagnostics.Conditional("PM_LOGBINDINGMESSAGES")]
        private static void LogBindingMessage ( string fiveParamsFormatString, PropertyBinding binding, LogMessageSeverity severity )
        {
            Logger.AddMessage( new LogMessage ( string.Format ( fiveParamsFormatString,
                    binding.Parent != null ? binding.Parent.Name : "<No Parent!>",
                    binding.SourceObject != null ? binding.SourceObject.DisplayName : "<null!>", binding.SourceProperty,
                    binding.TargetObject != null ? binding.TargetObject.DisplayName : "<null!>", binding.TargetProperty),
                "Pickmaster Simulation", severity) );
        }

        [System.Diagnostics.Conditional("PM_LOGCONNECTIONMESSAGES")]
        private static void LogConnectionMessage ( string fiveParamsFormatString, IOConnection connection, LogMessageSeverity severity )
        {
            Logger.AddMessage(new LogMessage(string.Format(fiveParamsFormatString,
                    connection.Parent != null ? connection.Parent.Name : "<No Parent!>",
                    connection.SourceObject != null ? connection.SourceObject.DisplayName : "<null!>", connection.SourceSignal,
                    connection.TargetObject != null ? connection.TargetObject.DisplayName : "<null!>", connection.TargetSignal),
                "Pickmaster Simulation", severity));
        }

		/// <summary>
		/// The matches are copied into a list first, so the removal loop does not change the
		/// collection the query is still reading; objectAsSource picks which end of the binding is
		/// compared.
		/// </summary>
		private static void RemoveBindings(IHasPropertyBindings bindingOwner, IHasDynamicProperties propObject, bool objectAsSource)
		{
			List<PropertyBinding> binindingsToRemove = new List<PropertyBinding>(
				bindingOwner.Bindings.Where(b => objectAsSource ? b.SourceObject == propObject : b.TargetObject == propObject));

			foreach (PropertyBinding binding in binindingsToRemove)
			{
				LogBindingMessage("{0}: Removing binding {1}/{2} - {3}/{4}", binding, LogMessageSeverity.Warning);
				bindingOwner.Bindings.Remove(binding);
			}
		}

		/// <summary>
		/// Same pattern as RemoveBindings, applied to I/O connections.
		/// </summary>
		private static void RemoveConnections(IHasIOConnections ioConnectionOwner, IHasIOSignals ioObject, bool objectAsSource)
		{
			List<IOConnection> connectionsToRemove = new List<IOConnection>(
				ioConnectionOwner.Connections.Where(c => objectAsSource ? c.SourceObject == ioObject : c.TargetObject == ioObject));

			foreach (IOConnection connection in connectionsToRemove)
			{
				LogConnectionMessage("{0}: Removing connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Warning);
				ioConnectionOwner.Connections.Remove(connection);
			}
		}

        /// <summary>
        /// Removes the invalid connections which are invalid (missed objects)
        /// </summary>
        /// <param name="ioConnectionOwner">The io connection owner.</param>
        private static void RemoveInvalidConnections(IHasIOConnections ioConnectionOwner)
        {
            // A connection counts as invalid when it has no parent, lacks either end, or has an
            // end that no longer has a parent, such as a component deleted from the station.
            List<IOConnection> connectionsToRemove = new List<IOConnection>(
                ioConnectionOwner.Connections.Where(c => c.Parent == null || c.SourceObject == null || c.TargetObject == null || c.SourceObject.Parent == null || c.TargetObject.Parent == null));

            foreach (IOConnection connection in connectionsToRemove)
            {
                LogConnectionMessage("{0}: Removing connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Warning);
                ioConnectionOwner.Connections.Remove(connection);
            }
        }

        /// <summary>
        /// Removes items from container.
        /// </summary>
        private static void RemoveItems(SmartComponent scPickPlaceTool)
        {
            // Only direct children of the tool are checked, and the query is copied to an array
            // before removal so the child collection is not changed while it is being read.
            var pmItems = scPickPlaceTool.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer");
            foreach ( SmartComponent item in pmItems.ToArray())
                scPickPlaceTool.GraphicComponents.Remove(item);
        }

        #endregion
    }
}
