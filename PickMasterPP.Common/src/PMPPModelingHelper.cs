/*
 * Rebuilds the simulated I/O and property wiring of a pick line smart component inside a station.
 * `RebuildLine` first removes stale connections and bindings and resets each conveyor's motion
 * container. It then matches work areas to position sources and controllers and records those
 * matches in dictionaries shared by the later steps, and cables controller signals to work areas,
 * position sources, pick-place tools and item generators. The public helpers identify components
 * by the type name in their code-behind location. They also search a component tree breadth-first
 * and add or remove connections and bindings. Every add, remove and problem is logged through
 * `Helper`.
 */
namespace PickMasterPP.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using DRAVEVIO.Robotics.RobotStudio;
    using DRAVEVIO.Robotics.RobotStudio.Environment;
    using DRAVEVIO.Robotics.RobotStudio.Stations;
    using RobotStudio.Services.Controller;

    /// <summary>
    /// Stateless static class: every method works only on the components passed in, so callers can
    /// use the search and connection helpers without running a rebuild.
    /// </summary>
    public static class PMPPModelingHelper
    {
        #region Constants

        /// <summary>
        /// Short type names compared against the results of `GetTypeName` and `GetBuiltInTypeName`
        /// to pick out components of a given kind.
        /// </summary>
        public const string PMItem = "PMItem";
        public const string PMContainer = "PMContainer";
        public const string PMPattern = "PMPattern";
        public const string PMVision = "PMVision";
        public const string PMPredefined = "PMPredefined";
        public const string PMIndexedWorkArea = "PMIndexedWorkArea";
        public const string PMJob = "PMJob";
        public const string PMItemGenerator = "PMItemGenerator";
        public const string PMConveyor = "PMConveyor";
        public const string PMConveyorWorkArea = "PMConveyorWorkArea";
        public const string PMPickPlaceTool = "PMPickPlaceTool";

        /// <summary>
        /// Namespace prefixes stripped from the type part of a code-behind location, so that custom
        /// and built-in components compare by short name.
        /// </summary>
        internal const string CodeBehindPrefix = "PickMasterSimulation.Modeling.";
        internal const string CodeBehindPrefixBuiltIn = "RobotStudio.Services.Modeling.BuiltIn.";

        #endregion

        #region Methods

        /// <summary>
        /// Returns the code-behind type with `CodeBehindPrefix` removed, or an empty string for a
        /// null component or a badly formed location. For a built-in component the full type name
        /// comes back unchanged, because its namespace differs from this prefix.
        /// </summary>
        public static string GetTypeName(SmartComponent sc)
        {
            if (sc == null)
            {
                return string.Empty;
            }

            // The location is expected to be "type, assembly". Splitting on commas and dropping
            // empty parts gives those two pieces.
            string[] codeBehindSplit = sc.CodeBehindLocation.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // Any location with more or fewer than two comma-separated parts yields an empty
            // string instead of a type name.
            if (codeBehindSplit.Length != 2)
            {
                return string.Empty;
            }

            // `Replace` strips the prefix wherever it occurs.
            // "PickMasterSimulation.Modeling.PMItem, Asm" therefore becomes "PMItem".
            return codeBehindSplit[0].Replace(CodeBehindPrefix, string.Empty);
        }

        /// <summary>
        /// Same parsing as `GetTypeName`, but strips the built-in modeling namespace instead. A
        /// built-in linear mover gives "LinearMover", and a custom component keeps its full type
        /// name.
        /// </summary>
        public static string GetBuiltInTypeName(SmartComponent sc)
        {
            if (sc == null)
            {
                return string.Empty;
            }

            string[] codeBehindSplit = sc.CodeBehindLocation.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            if (codeBehindSplit.Length != 2)
            {
                return string.Empty;
            }

            // "RobotStudio.Services.Modeling.BuiltIn.LinearMover, Asm" becomes "LinearMover".
            return codeBehindSplit[0].Replace(CodeBehindPrefixBuiltIn, string.Empty);
        }

        /// <summary>
        /// Recursively searches through the specified graphic component.
        /// </summary>
        /// <param name="gcGroup">Graphic group root from which to start search.</param>
        /// <param name="scType">Type of smart component to find.</param>
        /// <returns>Found smart component objects.</returns>
        public static SmartComponent[] FindSmartComponentsByType(DRAVEVIO.Robotics.RobotStudio.Stations.IHasGraphicComponents gcGroup, string scType)
        {
            // A null root yields an empty array, so callers can enumerate the result without a
            // null check.
            if (gcGroup == null)
            {
                return new SmartComponent[0];
            }

            List<SmartComponent> rootList = new List<SmartComponent>();
            // Breadth-first search: each dequeued collection is scanned, and the child collections
            // of non-matching containers are queued, so results come back level by level.
            Queue<GraphicComponentCollection> gcCollections = new Queue<GraphicComponentCollection>();
            gcCollections.Enqueue(gcGroup.GraphicComponents);

            while (gcCollections.Count() > 0)
            {
                GraphicComponentCollection current = gcCollections.Dequeue();

                // Children that are not smart components turn into null through `as`, and both
                // type-name helpers return an empty string for them.
                foreach (object gc in current)
                {
                    // A match is tried first against the custom-prefix name, then against the
                    // built-in name. A matching component is added but not descended into, so
                    // matches nested inside another match are not returned.
                    if (GetTypeName(gc as SmartComponent) == scType)
                    {
                        rootList.Add((SmartComponent)gc);
                    }
                    else if (GetBuiltInTypeName(gc as SmartComponent) == scType)
                    {
                        rootList.Add((SmartComponent)gc);
                    }
                    else if (gc is DRAVEVIO.Robotics.RobotStudio.Stations.IHasGraphicComponents)
                    {
                        gcCollections.Enqueue(((DRAVEVIO.Robotics.RobotStudio.Stations.IHasGraphicComponents)gc).GraphicComponents);
                    }
                }
            }

            return rootList.ToArray();
        }

        #endregion

        #region IO & property binding related methods

        /// <summary>
        /// Removes all connections on the specified I/O connection owner (connection parent) that have
        /// the specified I/O object in either source or target position depending on object position param.
        /// </summary>
        /// <param name="ioConnectionOwner">Connection parent to use as IO connection owner.</param>
        /// <param name="ioObject">I/O object in the defined position to remove.</param>
        /// <param name="objectAsSource">True to remove references with specified I/O object in source object position,
        /// false to remove references with I/O object in target position.</param>
        public static void RemoveConnections(IHasIOConnections ioConnectionOwner, ProjectObject ioObject, bool objectAsSource)
        {
            // The matches are copied into a list before removal, so removing entries does not
            // change the sequence being enumerated.
            foreach (IOConnection connection in new List<IOConnection>(
                ioConnectionOwner.Connections.Where(c => objectAsSource ?
                    c.SourceObject == ioObject :
                    c.TargetObject == ioObject)))
            {
                // Logging happens before `Remove`, while the connection still has its parent, so
                // the message can show the owner's name.
                LogConnectionMessage("{0}: Removing connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Warning);
                ioConnectionOwner.Connections.Remove(connection);
            }
        }

        /// <summary>
        /// Creates a connection from a source signal to a target signal and adds it to the owner.
        /// The owner decides where the connection lives, and later removals must search that same
        /// owner to find it.
        /// </summary>
        public static void AddConnection(IHasIOConnections hasConnections, ProjectObject sourceObject, string sourceSignal, ProjectObject targetObject, string targetSignal)
        {
            IOConnection connection = new IOConnection(sourceObject, sourceSignal, targetObject, targetSignal);

            try
            {
                hasConnections.Connections.Add(connection);
                LogConnectionMessage("{0}: Added connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Information);
            }
            catch (ArgumentException)
            {
                // An `ArgumentException` from `Add` is logged as a warning and swallowed. A
                // duplicate or rejected connection never stops a rebuild.
                LogConnectionMessage("{0}: Failed to connect {1}/{2} - {3}/{4}. Connection exists already?", connection, LogMessageSeverity.Warning);
            }
        }

        /// <summary>
        /// Removes all connections that lack a parent, a source or a target, or whose source or target has no parent.
        /// </summary>
        /// <param name="ioConnectionOwner">IO connection owner object from which to remove the invalid references.</param>
        private static void RemoveInvalidConnections(IHasIOConnections ioConnectionOwner)
        {
            // A connection counts as invalid when it has no parent, no source or target, or when
            // either end object has itself lost its parent. This covers connections left pointing
            // at deleted components.
            foreach (IOConnection connection in new List<IOConnection>(
                ioConnectionOwner.Connections.Where(c =>
                    c.Parent == null ||
                    c.SourceObject == null ||
                    c.TargetObject == null ||
                    c.SourceObject.Parent == null ||
                    c.TargetObject.Parent == null)))
            {
                LogConnectionMessage("{0}: Removing connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Warning);
                ioConnectionOwner.Connections.Remove(connection);
            }
        }

        /// <summary>
        /// Binding counterpart of `AddConnection`: it adds a property binding to the owner and logs
        /// a warning instead of throwing when `Add` raises `ArgumentException`.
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
        /// Removes all property bindings either source or target matching the position of the property object
        /// </summary>
        /// <param name="bindingOwner">Binding parent to use as binding owner.</param>
        /// <param name="propObject">The object to remove bindings for.</param>
        /// <param name="objectAsSource">true to remove source bindings, false for target bindings.</param>
        private static void RemoveBindings(IHasPropertyBindings bindingOwner, IHasDynamicProperties propObject, bool objectAsSource)
        {
            // Matches by reference against either the source or the target side, as selected by
            // `objectAsSource`. The matches are snapshotted before removal, as in
            // `RemoveConnections`.
            foreach (PropertyBinding binding in new List<PropertyBinding>(
                bindingOwner.Bindings.Where(b => objectAsSource ?
                    b.SourceObject == propObject :
                    b.TargetObject == propObject)))
            {
                LogBindingMessage("{0}: Removing binding {1}/{2} - {3}/{4}", binding, LogMessageSeverity.Warning);
                bindingOwner.Bindings.Remove(binding);
            }
        }

        #endregion

        #region Logging

        /// <summary>
        /// The format string must use five placeholders, filled in order: {0} owner name, {1}
        /// source display name, {2} source signal, {3} target display name, {4} target signal.
        /// Missing ends are shown as markers instead of throwing.
        /// </summary>
        private static void LogConnectionMessage(string fiveParamsFormatString, IOConnection connection, LogMessageSeverity severity)
        {
            Helper.OutputLogDebug(
                string.Format(fiveParamsFormatString,
                    (connection.Parent != null) ? connection.Parent.Name : "<No Parent!>",
                    (connection.SourceObject != null) ? connection.SourceObject.DisplayName : "<null!>",
                    connection.SourceSignal,
                    (connection.TargetObject != null) ? connection.TargetObject.DisplayName : "<null!>",
                    connection.TargetSignal),
                severity);
        }

        /// <summary>
        /// Same five-placeholder layout as `LogConnectionMessage`, with property names in place of
        /// signal names.
        /// </summary>
        private static void LogBindingMessage(string fiveParamsFormatString, PropertyBinding binding, LogMessageSeverity severity)
        {
            Helper.OutputLogDebug(
                string.Format(fiveParamsFormatString,
                    (binding.Parent != null) ? binding.Parent.Name : "<No Parent!>",
                    (binding.SourceObject != null) ? binding.SourceObject.DisplayName : "<null!>",
                    binding.SourceProperty,
                    (binding.TargetObject != null) ? binding.TargetObject.DisplayName : "<null!>",
                    binding.TargetProperty),
                severity);
        }

        /// <summary>
        /// Prefixes the message with the object's display name and logs it through
        /// `Helper.OutputLog` at Information severity.
        /// </summary>
        private static void LogMessage(ProjectObject projObject, string message)
        {
            Helper.OutputLog(
                string.Format("{0}: {1}", projObject.DisplayName, message),
                LogMessageSeverity.Information);
        }

        private static void LogMessageDebug(ProjectObject projObject, string message)
        {
            Helper.OutputLogDebug(
                string.Format("{0}: {1}", projObject.DisplayName, message),
                LogMessageSeverity.Information);
        }

        /// <summary>
        /// Logs at Error severity. The format string must hold exactly one placeholder, {0}, which
        /// receives `parameter`.
        /// </summary>
        private static void LogError(string oneParamFormatString, string parameter)
        {
            Helper.OutputLog(
                string.Format(oneParamFormatString, parameter),
                LogMessageSeverity.Error);
        }
        #endregion

        #region Rebuild

        #region PMConveyor helper

        /// <summary>
        /// Wrapper for PMConveyor SmartComponent-specific tasks
        /// </summary>
        private static class PMConveyorHelper
        {
            #region Constants

            /// <summary>
            /// Signal and property names on the conveyor component. The rebuild uses these same
            /// strings as literals when it wires conveyor I/O and bindings.
            /// </summary>
            public const string CnvStartStopIn = "CnvStartStopIn";
            public const string CnvStartStopOut = "CnvStartStopOut";
            public const string Position = "Position";
            public const string CurrentSpeed = "CurrentSpeed";
            public const string NullSpeed = "CnvNullSpeed";
            public const string CnvSpeed = "CnvSpeed";

            #endregion

            #region SmartComponent specific methods

            /// <summary>
            /// Get the motion container of a PMConveyor
            /// </summary>
            /// <param name="scConfiguration">The SmartComponent to get the motion container from</param>
            /// <returns>The motion container of the SmartComponent</returns>
            public static IHasGraphicComponents GetMotionContainer(SmartComponent scConfiguration)
            {
                // Looks only at direct children for a group named "MotionContainer", and returns
                // null when there is none.
                return scConfiguration.Children.OfType<GraphicComponentGroup>().FirstOrDefault(g => g.Name == "MotionContainer");
            }

            /// <summary>
            /// Get the mover from a PMConveyor
            /// </summary>
            /// <param name="scConveyor">The SmartComponent to get the mover from</param>
            /// <returns>The mover of the SmartComponent</returns>
            public static SmartComponent GetMover(SmartComponent scConveyor)
            {
                // The full built-in type name matches through `GetTypeName`, because that helper
                // leaves names outside its own prefix intact. Of the movers found anywhere below,
                // only a direct child named "Mover" is returned, or null.
                return PMPPModelingHelper.FindSmartComponentsByType(scConveyor, "RobotStudio.Services.Modeling.BuiltIn.LinearMover")
                    .FirstOrDefault(m => m.Parent == scConveyor && m.Name == "Mover");
            }

            #endregion
        }

        #endregion

        #region PMPositionSourceHelper helper

        /// <summary>
        /// Wrapper for position source SmartComponent-specific tasks
        /// </summary>
        private static class PMPositionSourceHelper
        {
            #region Constants

            /// <summary>
            /// I/O and property names on position sources (vision or predefined). `RebuildLine`
            /// uses the same strings as literals.
            /// </summary>
            public const string PosGenIn = "PosGenIn";
            public const string StrobePosGen = "PosGenOut";
            public const string Strobe = "StrobeOut";
            public const string ConveyorPosition = "ConveyorPosition";
            public const string TrigVision = "TrigVisionIn";

            #endregion

            #region Types

            /// <summary>
            /// `Invalid` stands for any "TriggerType" value other than the two recognized ones.
            /// </summary>
            public enum TriggerType
            {
                Invalid,
                IO,
                Distance
            }

            #endregion

            #region SmartComponent specific methods

            public static TriggerType GetTriggerType(SmartComponent scPositionSource)
            {
                // The comparison is exact and case-sensitive: "io" or "distance" map to `Invalid`.
                // A null value also falls to the default branch, but a non-string value makes the
                // cast throw.
                switch ((string)scPositionSource.Properties["TriggerType"].Value)
                {
                    case "IO":
                        return TriggerType.IO;
                    case "Distance":
                        return TriggerType.Distance;
                    default:
                        return TriggerType.Invalid;
                }
            }

            #endregion
        }

        #endregion

        #region PMPickPlaceTool helper

        /// <summary>
        /// Wrapper for PMPickPlaceTool SmartComponent-specific tasks
        /// </summary>
        private static class PMPickPlaceToolHelper
        {
            #region Constants

            /// <summary>
            /// Input signal names on the pick-place tool that the controller's grip and release
            /// signals are wired to.
            /// </summary>
            public const string GripIn = "GripIn";
            public const string ReleaseIn = "ReleaseIn";

            #endregion

            #region Methods

            /// <summary>
            /// Remove all items from a PMPickPlaceTool
            /// </summary>
            /// <param name="scPickPlaceTool">The PMPickPlaceTool to remove the items from</param>
            public static void RemoveItemsFromTool(SmartComponent scPickPlaceTool)
            {
                // Only direct graphic children typed `PMItem` or `PMContainer` are removed.
                // `ToArray` snapshots them first, so removal does not disturb the enumeration.
                foreach (SmartComponent item in scPickPlaceTool.GraphicComponents.OfType<SmartComponent>().Where(i => PMPPModelingHelper.GetTypeName(i) == PMItem || PMPPModelingHelper.GetTypeName(i) == PMContainer).ToArray())
                {
                    scPickPlaceTool.GraphicComponents.Remove(item);
                }
            }

            #endregion
        }
        #endregion

        /// <summary>
        /// I/O signals used in work area rebuild.
        /// </summary>
        private static class PMWorkAreaHelper
        {
            #region Constants

            /// <summary>
            /// Names of work-area I/O signals. `RebuildLine` mostly uses the same names as string
            /// literals.
            /// </summary>
            public const string NewObjStrobe = "NewObjStrobeOut";
            public const string SyncCnv = "SyncCnvIn";
            public const string CntToEncStrobe = "CntToEncStrobeIn";
            public const string Cnt1ToEnc = "Cnt1ToEncIn";
            public const string Cnt1FromEnc = "Cnt1FromEncOut";
            public const string Connected = "ConnectedOut";
            public const string Position = "PositionOut";
            public const string Speed = "Speed";
            public const string SpeedOut = "SpeedOut";
            public const string NullSpeedIn = "NullSpeedIn";
            public const string NullSpeedOut = "NullSpeedOut";
            public const string WaitWobjIn = "WaitWobjIn";
            public const string DropWobjIn = "DropWobjIn";
            public const string QueueIdleIn = "QueueIdleIn";
            #endregion
        }

        /// <summary>
        /// Rebuild a pick line.
        /// </summary>
        /// <param name="scLine">The main smart component.</param>
        public static void RebuildLine(SmartComponent scLine)
        {
            // Proceed only if the line is loaded
            Station stParent = scLine.Parent as Station;
            // A line that is not directly under a station has no controllers or station
            // connections to rewire, so the rebuild returns silently without logging.
            if (stParent == null)
            {
                return;
            }

            LogMessage(scLine, "Rebuilding...");

            // IMPORTANT - All communication signals and variable bindings are always re-created
            // so that the external dependencies can be corrected - signals/variables are
            // removed simply based on displayed names which can be changed by the user.
            // Because of this it is necessary to first remove all non-native objects
            // associated with PickMaster.

            RemoveInvalidConnections(stParent);
            // Dangling connections on the station and on the line are dropped first, so the
            // stale-object checks below do not trip over deleted components.
            RemoveInvalidConnections(scLine);

            // Vision and predefined components together form the pool of position sources. Work
            // areas later look them up here by name.
            List<SmartComponent> vpObjects = new List<SmartComponent>(
                PMPPModelingHelper.FindSmartComponentsByType(scLine, PMVision));
            vpObjects.AddRange(PMPPModelingHelper.FindSmartComponentsByType(scLine, PMPredefined));

            foreach (SmartComponent vpObject in vpObjects)
            {
                // Every binding that targets a position source is removed. The distance-trigger
                // bindings are then recreated only for sources still referenced by a work area.
                PMPPModelingHelper.RemoveBindings(scLine, vpObject, false);
            }

            // Now we can start recreating the communication graph.
            // First create bindings from work areas to position sources.
            List<SmartComponent> gwsCabledAlready = new List<SmartComponent>();
            // Maps each position source to the work areas that named it. A list is created only
            // just before its first entry is added, so no list is ever empty. `gwsCabledAlready`
            // holds position sources that already have their conveyor position binding.
            Dictionary<SmartComponent, List<SmartComponent>> vpCabledToGws = new Dictionary<SmartComponent, List<SmartComponent>>();
            // Work area to controller, filled only when the work area's `SystemId` matches a
            // station controller. The cabling and generator steps skip work areas missing here.
            Dictionary<SmartComponent, RsIrc5Controller> vpControllers = new Dictionary<SmartComponent, RsIrc5Controller>();

            // Each conveyor is reset and rewired in turn. Its work areas are registered in the
            // shared dictionaries for the cabling pass below.
            foreach (SmartComponent scConveyor in PMPPModelingHelper.FindSmartComponentsByType(scLine, PMConveyor))
            {
                // Remove any direct bindings from conveyor
                PMPPModelingHelper.RemoveBindings(scLine, scConveyor, true);

                // Refresh dynamic motion container reference
                GraphicComponentGroup motionContainer_scConveyor = (GraphicComponentGroup)PMConveyorHelper.GetMotionContainer(scConveyor);
                LogMessageDebug(scConveyor, "Refreshing motion container");
                // Clearing the motion container drops any items left from an earlier simulation.
                motionContainer_scConveyor.GraphicComponents.Clear();  // clear motion container content
                // Giving the container the conveyor's global transform puts the items it later
                // holds in the conveyor's own frame.
                motionContainer_scConveyor.Transform.GlobalMatrix = scConveyor.Transform.GlobalMatrix; // set to the same global transform so that the container is centered

                // The mover is pointed at the cleared container, so the mover moves whatever items
                // are later placed in it. This throws if no "Mover" child exists.
                PMConveyorHelper.GetMover(scConveyor).Properties["Object"].Value = motionContainer_scConveyor;

                // Station-level connections into the conveyor are removed here. The speed-signal
                // connection is added again at the end of this conveyor's loop, if configured.
                PMPPModelingHelper.RemoveConnections(stParent, scConveyor, false);
                PMPPModelingHelper.RemoveInvalidConnections(scConveyor);

                // Setup PMConveyorWorkAreas.
                foreach (SmartComponent gw in PMPPModelingHelper.FindSmartComponentsByType(scConveyor, PMConveyorWorkArea))
                {
                    // Connections out of this work area that the conveyor owns are removed. The
                    // cabling pass recreates them with the conveyor as owner.
                    PMPPModelingHelper.RemoveConnections(scConveyor, gw, true);

                    // Get a position source and controller.
                    string positionSourceName = gw.Properties["PositionSource"].Value as string;
                    // The name comparison is case-insensitive, and the first match wins when two
                    // position sources share a name.
                    SmartComponent scPositionSource = vpObjects.FirstOrDefault(c => string.Compare(c.Name, positionSourceName, StringComparison.OrdinalIgnoreCase) == 0);
                    // A work area without a matching source is not registered in `vpCabledToGws`,
                    // so the cabling pass never reaches it, even if a controller is found below.
                    if (scPositionSource != null)
                    {
                        // Track which vpr was connected to each pws.
                        if (!vpCabledToGws.ContainsKey(scPositionSource))
                        {
                            vpCabledToGws.Add(scPositionSource, new List<SmartComponent>());
                        }
                        vpCabledToGws[scPositionSource].Add(gw);

                        // For distance triggering, a source receives the conveyor position as a
                        // binding, added once per source. A second work area naming the same
                        // source does not add it again.
                        if (PMPositionSourceHelper.GetTriggerType(scPositionSource) == PMPositionSourceHelper.TriggerType.Distance &&
                            !gwsCabledAlready.Contains(scPositionSource))
                        {
                            PMPPModelingHelper.AddBinding(scLine, scConveyor, "Position", scPositionSource, "ConveyorPosition");
                            gwsCabledAlready.Add(scPositionSource);
                        }

                        // The speed connection works for both communication methods.
                        PMPPModelingHelper.AddBinding(scLine, scConveyor, "CurrentSpeed", gw, "Speed");
                        // Speed and null-speed go from the conveyor to the work area whether the
                        // source triggers by I/O or by distance.
                        PMPPModelingHelper.AddConnection(scLine, scConveyor, "CnvNullSpeed", gw, "NullSpeedIn");
                    }
                    else
                    {
                        LogError("Position source not specified for '{0}'!", gw.DisplayName);
                    }

                    // Controller lookup runs even when no position source matched. Its result is
                    // used only for work areas that reach the cabling pass.
                    string systemId = gw.Properties["SystemId"].Value as string;
                    if (!string.IsNullOrEmpty(systemId))
                    {
                        // Get the controller for the pws.
                        RsIrc5Controller controller = stParent.Irc5Controllers.FirstOrDefault(c => string.Compare(systemId, c.SystemId, StringComparison.OrdinalIgnoreCase) == 0);
                        // Adding the same work area twice would make `Add` throw an
                        // `ArgumentException`. Each work area is visited once per conveyor.
                        if (controller != null)
                        {
                            vpControllers.Add(gw, controller);
                        }
                        else
                        {
                            LogError("Controller '{0}' is not found/started!", systemId);
                        }
                    }
                    else
                    {
                        LogError("Controller not specified for '{0}'!", gw.DisplayName);
                    }
                }

                //Setup the speedsignal connection for the conveyor
                if (!string.IsNullOrEmpty(scConveyor.Properties["SpeedSignal"].Value.ToString()))
                {
                    // The controller is chosen by an exact, case-sensitive match on
                    // "IOMapSystemId", unlike the case-insensitive lookup used for work areas.
                    string speedSignal = scConveyor.Properties["SpeedSignal"].Value as string;
                    // `FirstOrDefault` yields null when no controller matches, and that null is
                    // passed on as the connection source.
                    RsIrc5Controller controller = stParent.Irc5Controllers.FirstOrDefault(c => c.SystemId == scConveyor.Properties["IOMapSystemId"].Value.ToString());
                    PMPPModelingHelper.AddConnection(stParent, controller, speedSignal, scConveyor, "CnvSpeed");
                }
            }

            // Next repeat these steps for vision and predefined position sources.
            foreach (SmartComponent gw in PMPPModelingHelper.FindSmartComponentsByType(scLine, PMIndexedWorkArea))
            {
                // Get a position source and controller.
                string positionSourceName = gw.Properties["PositionSource"].Value as string;
                // Indexed work areas are matched to sources and controllers like conveyor work
                // areas, but get no bindings here. All of their wiring happens in the cabling
                // pass.
                SmartComponent scPositionSource = vpObjects.FirstOrDefault(c => string.Compare(c.Name, positionSourceName, StringComparison.OrdinalIgnoreCase) == 0);
                if (scPositionSource != null)
                {
                    // Track which vpr was connected to each pws.
                    if (!vpCabledToGws.ContainsKey(scPositionSource))
                    {
                        vpCabledToGws.Add(scPositionSource, new List<SmartComponent>());
                    }

                    vpCabledToGws[scPositionSource].Add(gw);
                }
                else
                {
                    LogError("Position source not specified for '{0}'!", gw.DisplayName);
                }

                // Indexed work areas use the same `SystemId` lookup as conveyor work areas, with
                // the same error logging when it fails.
                string systemId = gw.Properties["SystemId"].Value as string;
                if (!string.IsNullOrEmpty(systemId))
                {
                    // Get the controller for the pws.
                    RsIrc5Controller controller = stParent.Irc5Controllers.FirstOrDefault(c => string.Compare(systemId, c.SystemId, StringComparison.OrdinalIgnoreCase) == 0);
                    if (controller != null)
                    {
                        vpControllers.Add(gw, controller);
                    }
                    else
                    {
                        LogError("Controller '{0}' is not found/started!", systemId);
                    }
                }
                else
                {
                    LogError("Controller not specified for '{0}'!", gw.DisplayName);
                }
            }

            // Conveyor properties read from the controller configuration.
            string unused1 = null;
            // These variables are declared once outside the cabling loop and passed by ref to
            // `VcManager.GetConveyorProperties`. Each conveyor work area reads them after its own
            // call.
            string connectedSignal = null;
            string positionSignal = null;
            string newObjectStrobeSignal = null;
            string velocitySignal = null;
            string waitWobjSignal = null;
            string dropWobjSignal = null;
            string cntToEncStrobeSignal = null;
            string unused2 = null;
            string unused3 = null;
            string unused4 = null;
            string unused5 = null;
            // Encoder counts per meter, read together with the signal names and written to the
            // work area's "CountsPerMeter" property.
            uint countsPerMeter = 0;

            // Create the pws cabling.
            List<RsIrc5Controller> gwControllers = new List<RsIrc5Controller>();
            // Cables each position source together with the work areas that referenced it.
            // `gwControllers` collects each distinct controller involved, for the simulation setup
            // that follows.
            foreach (KeyValuePair<SmartComponent, List<SmartComponent>> kvp in vpCabledToGws)
            {
                SmartComponent vpr = kvp.Key;
                // Station connections into the source and line connections out of it are cleared
                // before new ones are added. This keeps a source shared by several work areas from
                // keeping old wiring.
                PMPPModelingHelper.RemoveConnections(stParent, vpr, false);
                PMPPModelingHelper.RemoveConnections(scLine, vpr, true);

                foreach (SmartComponent gw in kvp.Value)
                {
                    // Station-owned inputs to the work area are cleared here. Conveyor-owned
                    // outputs were already cleared in the conveyor loop.
                    PMPPModelingHelper.RemoveConnections(stParent, gw, false);

                    // Cable to position source only if successfully connected
                    // to controller before.
                    RsIrc5Controller controller;
                    // Work areas whose controller was not found earlier are skipped entirely, so
                    // they get no cabling.
                    if (vpControllers.TryGetValue(gw, out controller))
                    {
                        // Track which conveyor was connected to each controller.
                        if (!gwControllers.Contains(controller))
                        {
                            gwControllers.Add(controller);
                        }

                        // Indexed work area
                        if (PMPPModelingHelper.GetTypeName(gw) == PMIndexedWorkArea)
                        {
                            // Missing trigger or strobe signals are only logged, and the
                            // connections below are still attempted with the empty name.
                            string trigVisionSignal = gw.Properties["TrigVisionSignal"].Value as string;
                            if (string.IsNullOrEmpty(trigVisionSignal))
                            {
                                LogError("Trig not specified for '{0}'!", gw.DisplayName);
                            }
                            string strobeSignal = gw.Properties["StrobeSignal"].Value as string;
                            if (string.IsNullOrEmpty(strobeSignal))
                            {
                                LogError("Strobe not specified for '{0}'!", gw.DisplayName);
                            }
                            // Predefined sources take the trigger on "PosGenIn", vision sources on
                            // "TrigVisionIn". The strobe output always goes back to the
                            // controller.
                            if (PMPPModelingHelper.GetTypeName(vpr) != PMVision)
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, trigVisionSignal, vpr, "PosGenIn");
                            }
                            else
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, trigVisionSignal, vpr, "TrigVisionIn");
                            }
                            // The line owns this connection, while the trigger connection is owned
                            // by the station.
                            PMPPModelingHelper.AddConnection(scLine, vpr, "StrobeOut", controller, strobeSignal);
                        }
                        // Conveyor work area
                        else if (PMPPModelingHelper.GetTypeName(gw) == PMConveyorWorkArea)
                        {
                            // New object strobe
                            PMPPModelingHelper.AddConnection(scLine, vpr, "StrobeOut", gw, PMWorkAreaHelper.SyncCnv);
                            // Vision sources change two things below: a missing position-generator
                            // signal is not reported, and the trigger goes to "TrigVisionIn"
                            // instead of "PosGenIn".
                            bool usVisionCheckWorkObject = PMPPModelingHelper.GetTypeName(vpr) == PMVision;
                            // Distance-triggered sources send their position pulses to the
                            // controller's scaled encoder signal. Other sources use the work
                            // area's configured "PositionGeneratorSignal".
                            if (PMPositionSourceHelper.GetTriggerType(vpr) == PMPositionSourceHelper.TriggerType.Distance)
                            {
                                // Conveyor position source
                                string controllerMechUnit = gw.Properties["ControllerMechUnit"].Value as string;
                                // The signal name uses the last character of the mechanical unit
                                // name. For "CNV1" this gives "c1ScaleEncPuls". A null or empty
                                // unit name throws here.
                                PMPPModelingHelper.AddConnection(scLine, vpr, "PosGenOut", controller, string.Format("c{0}ScaleEncPuls", controllerMechUnit[controllerMechUnit.Length - 1]));
                            }
                            else
                            {
                                // Only non-vision sources without this signal log an error, and in
                                // that case no connection is made.
                                string positionGeneratorSignal = gw.Properties["PositionGeneratorSignal"].Value as string;
                                if (!string.IsNullOrEmpty(positionGeneratorSignal))
                                {
                                    PMPPModelingHelper.AddConnection(scLine, vpr, "PosGenOut", controller, positionGeneratorSignal);
                                }
                                else if (!usVisionCheckWorkObject)
                                {
                                    LogError("Position Generator not specified for '{0}'!", gw.DisplayName);
                                }
                            }

                            // The trigger input depends on the source kind. An empty trigger
                            // signal is only logged.
                            string trigVisionSignal = gw.Properties["TrigVisionSignal"].Value as string;
                            if (!string.IsNullOrEmpty(trigVisionSignal) && usVisionCheckWorkObject)
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, trigVisionSignal, vpr, "TrigVisionIn");
                            }
                            else if (!string.IsNullOrEmpty(trigVisionSignal) && !usVisionCheckWorkObject)
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, trigVisionSignal, vpr, "PosGenIn");
                            }
                            else
                            {
                                LogError("Trig not specified for '{0}'!", gw.DisplayName);
                            }

                            // Connect additional predefined I/O signals from position generator originating on the controller.
                            SmartComponent scConveyor = (SmartComponent)gw.Parent;
                            // The conveyor is taken to be the work area's direct parent, which
                            // holds because conveyor work areas were found under their conveyor.
                            string cnvStartStopSignal = gw.Properties["CnvStartStopSignal"].Value as string;
                            if (!string.IsNullOrEmpty(cnvStartStopSignal))
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, cnvStartStopSignal, scConveyor, "CnvStartStopIn");
                            }

                            // Reads the controller's conveyor configuration for this mechanical
                            // unit into the shared ref variables. The signals that follow are
                            // named from those values.
                            VcManager.GetConveyorProperties(controller, gw.Properties["ControllerMechUnit"].Value as string,
                                ref unused1, ref connectedSignal, ref positionSignal, ref newObjectStrobeSignal, ref velocitySignal,
                                ref waitWobjSignal, ref dropWobjSignal, ref cntToEncStrobeSignal,
                                ref unused2, ref unused3, ref unused4, ref unused5, ref countsPerMeter);

                            // Counter simulation I/O
                            string counterSimInSignal = gw.Properties["ControllerMechUnit"].Value as string + "_giCntSim";
                            string counterSimOutSignal = gw.Properties["ControllerMechUnit"].Value as string + "_goCntSim";
                            // `TrimEnd` with a character array strips trailing characters found in
                            // the set {P, o, s, i, t, n}, not a suffix. "c1Position" trims to "c1"
                            // and gives "c1NullSpeed". A null `positionSignal` throws here.
                            string nullSpeedSignal = positionSignal.TrimEnd("Position".ToCharArray()) + "NullSpeed";
                            LogMessageDebug(gw, string.Format("Applying counts per meter '{0}'", countsPerMeter));
                            // `Convert.ToInt32` throws an `OverflowException` for a count above
                            // `int.MaxValue`.
                            gw.Properties["CountsPerMeter"].Value = Convert.ToInt32(countsPerMeter);

                            // Connections into the work area are owned by the station. Connections
                            // out of the work area, further down, are owned by the conveyor, which
                            // matches the removals done earlier.
                            PMPPModelingHelper.AddConnection(stParent, controller, counterSimOutSignal, gw, "Cnt1ToEncIn");

                            if (!string.IsNullOrEmpty(cntToEncStrobeSignal))
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, cntToEncStrobeSignal, gw, "CntToEncStrobeIn");
                            }
                            else
                            {
                                LogError("CntToEncStrobe not specified for '{0}'!", gw.DisplayName);
                            }

                            if (!string.IsNullOrEmpty(waitWobjSignal))
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, waitWobjSignal, gw, "WaitWobjIn");
                            }
                            else
                            {
                                LogError("WaitWobj not specified for '{0}'!", gw.DisplayName);
                            }

                            if (!string.IsNullOrEmpty(dropWobjSignal))
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, dropWobjSignal, gw, "DropWobjIn");
                            }
                            else
                            {
                                LogError("DropWobj not specified for '{0}'!", gw.DisplayName);
                            }

                            // The counter-simulation output always has a name, because it is built
                            // from the unit name plus a suffix. It is connected without checking.
                            PMPPModelingHelper.AddConnection(scConveyor, gw, "Cnt1FromEncOut", controller, counterSimInSignal);

                            // Connected
                            if (!string.IsNullOrEmpty(connectedSignal))
                            {
                                PMPPModelingHelper.AddConnection(scConveyor, gw, "ConnectedOut", controller, connectedSignal);
                            }
                            else
                            {
                                LogError("ConnectedSignal not specified for '{0}'!", gw.DisplayName);
                            }

                            // NewObject strobe
                            if (!string.IsNullOrEmpty(newObjectStrobeSignal))
                            {
                                PMPPModelingHelper.AddConnection(scConveyor, gw, "NewObjStrobeOut", controller, newObjectStrobeSignal);
                            }
                            else
                            {
                                LogError("Strobe not specified for '{0}'!", gw.DisplayName);
                            }

                            // Position
                            if (!string.IsNullOrEmpty(positionSignal))
                            {
                                PMPPModelingHelper.AddConnection(scConveyor, gw, "PositionOut", controller, positionSignal);
                            }
                            else
                            {
                                LogError("positionSignal not specified for '{0}'!", gw.DisplayName);
                            }

                            // Velocity
                            if (!string.IsNullOrEmpty(velocitySignal))
                            {
                                PMPPModelingHelper.AddConnection(scConveyor, gw, "SpeedOut", controller, velocitySignal);
                            }
                            else
                            {
                                LogError("velocitySignal not specified for '{0}'!", gw.DisplayName);
                            }

                            // Nullspeed
                            if (!string.IsNullOrEmpty(nullSpeedSignal))
                            {
                                PMPPModelingHelper.AddConnection(scConveyor, gw, "NullSpeedOut", controller, nullSpeedSignal);
                            }
                            else
                            {
                                LogError("nullSpeedSignal not specified for '{0}'!", gw.DisplayName);
                            }

                            // Queue idle
                            string queueIdleSignal = gw.Properties["QueueIdleSignal"].Value as string;
                            // Queue-idle wiring is optional. An empty value is skipped without an
                            // error.
                            if (!string.IsNullOrEmpty(queueIdleSignal))
                            {
                                PMPPModelingHelper.AddConnection(stParent, controller, queueIdleSignal, gw, "QueueIdleIn");
                            }
                        }
                    }
                }
            }

            // Suppress simulation actions
            foreach (RsIrc5Controller controller in gwControllers)
            {
                LogMessageDebug(controller, "Suppressing simulation actions");
                // Only controllers that cabled at least one work area reach this setup, and each
                // of them gets its simulation configuration changed.
                ControllerSimulationConfiguration ccPersonalizeConfig = Simulator.ActiveConfiguration.ControllerConfigurations[controller];

                // Never allow auto stop
                ccPersonalizeConfig.AutoStopSimulation = false;
                // Never auto start the RAPID program
                ccPersonalizeConfig.AutoStartProgram = false;

                // Setup PickPlaceTool.
                List<SmartComponent> ptLogics = new List<SmartComponent>(
                    PMPPModelingHelper.FindSmartComponentsByType(scLine, PMPickPlaceTool));

                // The tools are gathered as graphic components, so they can be compared directly
                // against attachment children.
                List<GraphicComponent> ptLogicLocations = new List<GraphicComponent>();
                foreach (SmartComponent ptLogic in ptLogics)
                {
                    ptLogicLocations.Add(ptLogic);
                }

                LogMessageDebug(controller, "Setting up PickPlaceTool");
                // Only gripper mechanical units are examined. A tool is wired to a controller when
                // one of its station attachments hangs off a flange link of that gripper's
                // mechanism.
                foreach (RsMechanicalUnit mu in controller.MechanicalUnits)
                {
                    if (mu.MechanicalUnitType == MechanicalUnitType.Gripper)
                    {
                        // The null-conditional adds nothing here, since `mu` was already
                        // dereferenced in the type check. A gripper without a mechanism would
                        // throw at `GetFlanges`.
                        Mechanism gripper = mu?.Mechanism;

                        // Attachments are scanned at station level, because a tool attached to a
                        // gripper's flange appears as that attachment's child.
                        foreach (Attachment a in stParent.Attachments)
                        {
                            if (ptLogicLocations.Contains(a.AttachmentChild))
                            {
                                foreach (Flange f in gripper.GetFlanges())
                                {
                                    // Parent and flange link are compared by reference, so only a
                                    // tool mounted directly on this gripper's flange qualifies.
                                    if (object.ReferenceEquals(a.AttachmentParent, f.Link))
                                    {
                                        // Hook up IO now.
                                        foreach (SmartComponent ptLogic in ptLogics)
                                        {
                                            if (object.ReferenceEquals(ptLogic, a.AttachmentChild))
                                            {
                                                SmartComponent scPlaceTool = ptLogic as SmartComponent;

                                                string gripSignal = scPlaceTool.Properties["GripSignal"].Value as string;
                                                string releaseSignal = scPlaceTool.Properties["ReleaseSignal"].Value as string;

                                                // Old station inputs to the tool are cleared, and so
                                                // are any items it holds, so each run starts with an
                                                // empty tool.
                                                PMPPModelingHelper.RemoveConnections(stParent, ptLogic, false);

                                                // Items left in the tool from an earlier simulation
                                                // would otherwise stay attached after the rebuild.
                                                PMPickPlaceToolHelper.RemoveItemsFromTool(scPlaceTool);

                                                PMPPModelingHelper.AddConnection(stParent, controller, gripSignal, scPlaceTool, "GripIn");
                                                PMPPModelingHelper.AddConnection(stParent, controller, releaseSignal, scPlaceTool, "ReleaseIn");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Setup jobs.
            // Setup item generators.
            foreach (SmartComponent job in PMPPModelingHelper.FindSmartComponentsByType(scLine, PMJob))
            {
                // Generators are searched only beneath each job, and every generator is rewired as
                // a source of items.
                foreach (SmartComponent generator in PMPPModelingHelper.FindSmartComponentsByType(job, PMItemGenerator))
                {
                    // Line-owned connections into the generator are removed. Station-owned ones
                    // added for indexed work areas are not touched here.
                    PMPPModelingHelper.RemoveConnections(scLine, generator, false);

                    // "PositionSource" holds a component reference here, whereas work areas store
                    // the source by name. A null or non-component value skips the generator.
                    SmartComponent generatorSensor = generator.Properties["PositionSource"].Value as SmartComponent;
                    if (generatorSensor == null)
                    {
                        LogError("Position source not specified for '{0}'!", generator.DisplayName);
                        continue;
                    }

                    // A source that was referenced by a work area has its mode chosen from the
                    // first work area recorded for it. That list is never empty.
                    if (vpCabledToGws.ContainsKey(generatorSensor))
                    {
                        // With several work areas on one source, only the first one registered
                        // sets the generator's mode.
                        SmartComponent workArea = vpCabledToGws[generatorSensor].FirstOrDefault();

                        // Conveyor mode: items are generated into the conveyor's motion container,
                        // so they move with the linear mover. The conveyor position is bound to
                        // the generator.
                        if (PMPPModelingHelper.GetTypeName(workArea) == PMConveyorWorkArea)
                        {
                            SmartComponent conveyor = (SmartComponent)workArea.Parent;
                            IHasGraphicComponents motionContainer = PMConveyorHelper.GetMotionContainer(conveyor);
                            LogMessageDebug(generator, string.Format("Adding motion container ({0}) as item container", conveyor.DisplayName));

                            generator.Properties["ItemContainer"].Value = motionContainer;

                            PMPPModelingHelper.AddBinding(scLine, conveyor, "Position", generator, "ConveyorPosition");
                        }
                        else if (PMPPModelingHelper.GetTypeName(workArea) == PMIndexedWorkArea)
                        {
                            // Indexed mode: the generator's "ItemContainer" property must already
                            // hold the indexed work area, and that component replaces the one from
                            // `vpCabledToGws`.
                            workArea = generator.Properties["ItemContainer"].Value as SmartComponent;

                            if (workArea == null)
                            {
                                LogError("Indexed work area not defined in item generator {0}", generator.DisplayName);
                            }
                            else
                            {
                                RsIrc5Controller controller = null;
                                // Wiring happens only if that work area found a controller.
                                // Otherwise the generator is left unconnected without an error.
                                if (vpControllers.TryGetValue(workArea, out controller))
                                {
                                    string usQueueIdle = workArea.Properties["QueueIdleSignal"].Value as string;
                                    string usPosAvail = workArea.Properties["PosAvailSignal"].Value as string;
                                    // Both signals are required together: with either one empty,
                                    // none of the four queue and generation connections are made.
                                    if (!string.IsNullOrEmpty(usQueueIdle) && !string.IsNullOrEmpty(usPosAvail))
                                    {
                                        // Set up generator only if the I/O itself was created.
                                        PMPPModelingHelper.AddConnection(stParent, controller, usQueueIdle, workArea, "QueueIdleIn");
                                        PMPPModelingHelper.AddConnection(stParent, controller, usPosAvail, workArea, "PosAvailIn");
                                        PMPPModelingHelper.AddConnection(stParent, workArea, "GenerateItemsOut", generator, "GenerateMultipleItemsIn");
                                        PMPPModelingHelper.AddConnection(stParent, controller, usQueueIdle, generator, "QueueIdleIn");
                                    }
                                    else
                                    {
                                        LogError("QueueIdle or PosAvail not specified for indexed work area '{0}'!", workArea.DisplayName);
                                    }

                                    string usPositionGeneratorSignal = workArea.Properties["PositionGeneratorSignal"].Value as string;
                                    if (!string.IsNullOrEmpty(usPositionGeneratorSignal))
                                    {
                                        // Each created item pulses the controller's
                                        // position-generator signal, which informs the controller
                                        // about new positions.
                                        PMPPModelingHelper.AddConnection(stParent, generator, "ItemCreated", controller, usPositionGeneratorSignal);
                                    }
                                    else
                                    {
                                        LogError("Position generator not specified for indexed work area '{0}'!", workArea.DisplayName);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A generator whose source no work area referenced falls back to its
                        // "Conveyor" property. A null there throws when the motion container is
                        // looked up.
                        SmartComponent conveyor = (SmartComponent)generator.Properties["Conveyor"].Value;
                        IHasGraphicComponents motionContainer = PMConveyorHelper.GetMotionContainer(conveyor);
                        LogMessageDebug(generator, string.Format("Adding motion container ({0}) as item container", conveyor.DisplayName));
                        generator.Properties["ItemContainer"].Value = motionContainer;
                        PMPPModelingHelper.AddBinding(scLine, conveyor, "Position", generator, "ConveyorPosition");
                    }
                }
            }

            // Logged only when every step completes, because an exception above ends the rebuild
            // without this message.
            LogMessage(scLine, "Rebuild is complete");
        }

        #endregion
    }
}
