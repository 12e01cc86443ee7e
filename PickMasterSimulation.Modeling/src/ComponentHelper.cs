#define PM_LOGMESSAGES
#define PM_LOGBINDINGMESSAGES
#define PM_LOGCONNECTIONMESSAGES
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterSimulation.Modeling.RIS2;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;


namespace PickMasterSimulation.Modeling
{
  /// <summary>
  /// Helper class for smart component implementations
  /// </summary>
  public static class ComponentHelper
  {
    /// <summary>
    /// Prefix removed from the first part of a code-behind location by GetTypeName, so a component
    /// of this library reports a short name such as "PMConveyor".
    /// </summary>
    internal const string CodeBehindPrefix = "PickMasterSimulation.Modeling.";
    /// <summary>
    /// Counterpart prefix for built-in components, removed by GetBuiltInTypeName;
    /// FindSmartComponentByType tries both names so built-in types can also be found by short name.
    /// </summary>
    internal const string CodeBehindPrefixBuiltIn = "RobotStudio.Services.Modeling.BuiltIn.";
    /// <summary>
    /// File extension for smart component libraries
    /// </summary>
    public const string LibraryExtension = ".rslib";
    #region Public functions
    /// <summary>
    /// Gets all the conveyor smart components part of the passed robot station
    /// </summary>
    /// <param name="station">The robot station to search in</param>
    /// <returns>A list of conveyor smart components</returns>
    public static SmartComponent[] GetConveyors(Station station)
    {
      // Searches the whole station tree breadth first; the result is an empty array, not null,
      // when no conveyor exists.
      return FindSmartComponentByType(station, "PMConveyor");
    }

    /// <summary>
    /// Gets smart component of the passed type from the current selection
    /// </summary>
    /// <param name="requestedType">a string with the requested type</param>
    /// <returns>Smart component with the requested type</returns>
    public static SmartComponent GetSelection(string requestedType)
    {
      // The cast yields null when the selection is not exactly one smart component, and
      // GetTypeName turns null into an empty name, so the comparison below rejects it without a
      // separate null check.
      SmartComponent sc = Selection.SelectedObjects.SingleSelectedObject as SmartComponent;
      // Only an exact, case-sensitive match of the short type name returns the component.
      if (GetTypeName(sc) != requestedType) return null;
      return sc;
    }

    /// <summary>
    /// Finds the (short) type name of a smart component
    /// </summary>
    /// <param name="sc">The smart component to find the type parameter of</param>
    /// <returns>Type name String</returns>
    public static string GetTypeName(SmartComponent sc)
    {
      //Empty for null input
      if (sc == null)
        return String.Empty;

      //Check the code behind library of the component and determine the shorted type name
      //assuming that the code behind location will look something like
      //[CodeBehindPrefix][TypeName].[LibraryExtension]
      string[] parts = sc.CodeBehindLocation.Split(new [] {','}, StringSplitOptions.RemoveEmptyEntries);
      // A location that does not split into exactly two non-empty comma-separated parts gives an
      // empty name, so such a component never matches a type search.
      if (parts.Length != 2)
        return string.Empty;
      // For a location "PickMasterSimulation.Modeling.PMItem, X" the first part becomes "PMItem".
      // Replace removes the prefix wherever it occurs in the part, not only at its start, and a
      // location with another prefix comes back as its full type name.
      return parts[0].Replace(CodeBehindPrefix, string.Empty);
    }

    /// <summary>
    /// Finds the (short) RobotStudio type name of a smart component
    /// </summary>
    /// <param name="sc">The smart component to find the type parameter of</param>
    /// <returns>Type name String</returns>
    public static string GetBuiltInTypeName(SmartComponent sc)
    {
      //Empty for null input
      if (sc == null)
        return String.Empty;

      //Check the code behind library of the component and determine the shorted type name
      //assuming that the code behind location will look something like
      //[CodeBehindPrefix][TypeName].[LibraryExtension]
      string[] parts = sc.CodeBehindLocation.Split(new [] {','}, StringSplitOptions.RemoveEmptyEntries);
      // Same two-part rule as GetTypeName.
      if (parts.Length != 2)
        return string.Empty;
      // Strips the built-in prefix instead; a component of this library passed here comes back
      // with its full, unstripped name.
      return parts[0].Replace(CodeBehindPrefixBuiltIn, string.Empty);
    }

    /// <summary>
    /// Logs a message to the RobotStudio logger
    /// </summary>
    /// <param name="projObject">The source object of the message</param>
    /// <param name="message">The message text</param>
    internal static void LogMessage(ProjectObject projObject, string message)
    {
      // This overload has no Conditional attribute, and its call to the three-argument overload is
      // compiled with PM_LOGMESSAGES defined in this file, so callers in any file get the message
      // logged whatever symbols they define.
      LogMessage(projObject, message, null);
    }

    /// <summary>
    /// Logs a message to the RobotStudio logger
    /// </summary>
    /// <param name="projObject">The source object of the message</param>
    /// <param name="message">The message text</param>
    /// <param name="category">The message category</param>
    [Conditional("PM_LOGMESSAGES")]
    internal static void LogMessage(ProjectObject projObject, string message, string category)
    {
      // The text is prefixed with the source's display name, and a null or empty category falls
      // back to "Picking Simulation". projObject must not be null, since its DisplayName is read.
      Logger.AddMessage(new LogMessage(string.Format("{0}: {1}", projObject.DisplayName, message), string.IsNullOrEmpty(category) ? "Picking Simulation" : category));
    }

    /// <summary>
    /// Logs an IOSignal that has changed (debug function)
    /// </summary>
    /// <param name="sc">The smart component which does the logging</param>
    /// <param name="changedSignal">The changed I/O</param>
    [Conditional("PM_LOGIOCHANGEMESSAGES")]
    internal static void LogMessageIOChanged(SmartComponent sc, IOSignal changedSignal)
    {
      // Calls to this method are kept only in files defining PM_LOGIOCHANGEMESSAGES, which this
      // file does not define; where kept, it logs through the two-argument overload under the
      // default category.
      LogMessage(sc, string.Format("I/O: {0}, Value: {1}", changedSignal.Name, changedSignal.Value));
    }

    /// <summary>
    /// Logs a debug message to the RobotStudio logger
    /// </summary>
    /// <param name="projObject">The source object of the message</param>
    /// <param name="message">The message text</param>
    [Conditional("PM_LOGDEBUGMESSAGES")]
    internal static void DebugLogMessage(ProjectObject projObject, string message)
    {
      // Kept only where PM_LOGDEBUGMESSAGES is defined; it routes to the three-argument overload
      // with a category of its own.
      LogMessage(projObject, message, "Picking Debug");
    }

    /// <summary>
    /// Finds the closest item to the tool for picking or placing and selects donor indexed work area for picking and place item for placing.
    /// </summary>
    /// <param name="scTool">The pick and place tool (used to find the line)</param>
    /// <param name="objectTestPosition">A position to check distance to</param>
    /// <param name="scItemToPlace">The item to place (used for place in more)</param>
    /// <param name="waType">Work area type</param>
    /// <param name="waArray">Array with work areas of indexed type</param>
    /// <returns>Closest item position info (position where the item shuld be moved)</returns>
    internal static ItemPositionInfo FindClosestItemIndexedWA(SmartComponent scTool, Matrix4 objectTestPosition, SmartComponent scItemToPlace,
      SmartComponent[] waArray, PMWorkAreaBase.WorkAreaType waType)
    {
      // Running minimum over the work areas; -1 marks that nothing has been found yet, since
      // usable distances are non-negative.
      SmartComponent scClosestWAGroup = null;
      double closest = -1;

      foreach (SmartComponent waGroup in waArray)
      {
        Vector3 vecOut;
        Part partOut;
        // Distance from the test point to the work area geometry; a negative result counts as no
        // measurement and the work area is skipped.
        double distance = CollisionDetector.PointDistance(objectTestPosition.Translation, waGroup, out vecOut, out partOut);

        if (distance < 0)
          continue;

        // Only a strictly smaller distance wins, so on a tie the work area earlier in waArray is
        // kept.
        if (closest < 0 || distance < closest)
        {
          scClosestWAGroup = waGroup;
          closest = distance;
        }
      }
      // When picking and no work area gave a distance, the tool's parent becomes the search group,
      // and the cast requires that parent to be a smart component. Placing has no such fallback.
      if (scClosestWAGroup == null && waType == PMWorkAreaBase.WorkAreaType.Pick)
        scClosestWAGroup = (SmartComponent) scTool.Parent;
      if (scClosestWAGroup == null)
        return new ItemPositionInfo();

      SmartComponent closestItem = null;
      if (waType == PMWorkAreaBase.WorkAreaType.Pick)
      {
        // Picking and placing use separate distance limits read from the tool; isConveyor false
        // makes the pick search read the group's direct children.
        double limit = PMPickPlaceTool.GetPickLimit(scTool);
        closestItem = FindClosestItemPick(scClosestWAGroup, objectTestPosition, limit, false);
      }
      else
      {
        double limit = PMPickPlaceTool.GetPlaceLimit(scTool);
        // For containers this search only scores slots without marking them, so nothing is
        // reserved until the final target is chosen below.
        closestItem = FindClosestItemIndexedPlace(scClosestWAGroup, objectTestPosition, scItemToPlace, limit);
      }
      if (closestItem == null)
        return new ItemPositionInfo();
      ItemPositionInfo result = new ItemPositionInfo();
      result.Item = closestItem;

      // For picking, the offset is the chosen item's grip pose, so the tool is aimed at its grip
      // point.
      if (waType == PMWorkAreaBase.WorkAreaType.Pick)
        result.OffsetPosition = new Matrix4(PMItemBase.GetGripLocation(closestItem), PMItemBase.GetGripOrientation(closestItem));
      else
      {
        double limit = PMPickPlaceTool.GetPlaceLimit(scTool);
        double dummy = 0;
        // This second call marks the chosen container slot as placed, which changes which slots
        // later searches treat as free; the distance it returns is not used.
        PatternPosition pp = FindClosestPatternPosition(scItemToPlace, closestItem, limit, true, out dummy);
        // The offset is the slot position and orientation found relative to the target item or
        // container.
        result.OffsetPosition = new Matrix4(pp.Location, pp.Orientation);
      }
      return result;
    }


    /// <summary>
    /// Finds the closest item to the tool for picking or placing and selects donor conveyor for picking and place item for placing.
    /// </summary>
    /// <param name="scTool">The pick and place tool (used to find the line)</param>
    /// <param name="objectTestPosition">A position to check distance to</param>
    /// <param name="scItemToPlace">The item to place (used for place in more)</param>
    /// <param name="waType">Work area type</param>
    /// <param name="conveyorArray">Array with conveyors which can be selected as target for simulation</param>
    /// <returns>Closest item position info (position where the item shuld be moved)</returns>
    internal static ItemPositionInfo FindClosestItemConveyor(SmartComponent scTool, Matrix4 objectTestPosition, SmartComponent scItemToPlace, 
      SmartComponent[] conveyorArray, PMWorkAreaBase.WorkAreaType waType)
    {
      // Holds the chosen conveyor; closest is the best score so far, which can come either from
      // point distance or from height above a footprint.
      SmartComponent scClosestWAGroup = null;
      double closest = -1;
      // closestZ ends as the test point's height above the chosen conveyor's footprint, or -1 when
      // the point is not over that footprint; it drives the conveyor fallback after the item
      // search.
      double closestZ = -1;

      foreach (SmartComponent conveyor in conveyorArray)
      {
        Vector3 vecOut;
        Part partOut;
        double distance = CollisionDetector.PointDistance(objectTestPosition.Translation, conveyor, out vecOut, out partOut);
        // True only when this conveyor became the best one by point distance in this iteration,
        // which lets the footprint check below set or clear closestZ for it.
        bool inside = false;

        // A conveyor with a negative distance is skipped before the footprint check, so it can
        // never be chosen.
        if (distance < 0)
          continue;

        if (closest < 0 || distance < closest)
        {
          scClosestWAGroup = conveyor;
          closest = distance;
          closestZ = distance;
          inside = true;
        }

        // Expresses the test pose in the conveyor's local frame so the footprint can be checked
        // with plain coordinate bounds.
        Matrix4 localPosition = conveyor.Transform.GlobalMatrix.Inverse() * objectTestPosition;

        // The footprint runs from 0 to Length along local x and from -Width/2 to +Width/2 along
        // local y, bounds included; both properties must exist and hold doubles, or the casts
        // fail.
        if (localPosition.Translation.x <= (double) conveyor.Properties["Length"].Value && localPosition.Translation.x >= 0 &&
             localPosition.Translation.y <= (double) conveyor.Properties["Width"].Value / 2 && localPosition.Translation.y >= -(double)conveyor.Properties["Width"].Value / 2)
        {
          // Height above or below the conveyor plane. Example: for a point 0.1 above a conveyor
          // whose point distance was also 0.1, the height does not beat closest, so the branch for
          // the conveyor just taken sets closestZ to 0.1; a point outside the footprint sets it to
          // -1 instead.
          double distZ = Math.Abs(localPosition.Translation.z);
          // A point over a footprint can win by its height alone, even when another conveyor was
          // nearer by point distance.
          if (distZ < closest)
          {
            scClosestWAGroup = conveyor;
            closest = distZ;
            closestZ = distZ;
          }
          else if (inside)
            closestZ = distZ;
        }
        else if (inside)
          closestZ = -1;
      }
      if (scClosestWAGroup == null)
        return new ItemPositionInfo();
      
      SmartComponent closestItem = null;
      //check for closest item in all donors
      if (waType == PMWorkAreaBase.WorkAreaType.Place)
      {
        double limit = PMPickPlaceTool.GetPlaceLimit(scTool);
        // The place search looks only at items and containers on the chosen conveyor, and skips
        // items already marked as placed.
        closestItem = FindClosestItemConveyorPlace(scClosestWAGroup, objectTestPosition, scItemToPlace, limit);
      }
      else
      {
        double limit = PMPickPlaceTool.GetPickLimit(scTool);
        // isConveyor true makes the pick search read the conveyor's motion container rather than
        // its direct children.
        closestItem = FindClosestItemPick(scClosestWAGroup, objectTestPosition, limit, true);
      }
      if (closestItem == null)
      {
        // When nothing qualifies for placing but the point is over the chosen conveyor at a height
        // from 0 to 0.3 inclusive, the conveyor itself becomes the Item, with no offset; with the
        // earlier height of 0.1 the conveyor is returned.
        ItemPositionInfo itemPosInfo = new ItemPositionInfo();
        //if place mode and we haven't found item in score then we can check in connveyor (conveyor transparency set as donor)
        if (waType == PMWorkAreaBase.WorkAreaType.Place && closestZ >=0 && closestZ <= 0.3)
          itemPosInfo.Item = scClosestWAGroup;
        return itemPosInfo;
      }
      ItemPositionInfo result = new ItemPositionInfo();
      result.Item = closestItem;

      if (waType == PMWorkAreaBase.WorkAreaType.Pick)
        result.OffsetPosition = new Matrix4(PMItemBase.GetGripLocation(closestItem), PMItemBase.GetGripOrientation(closestItem));
      else
      {
        double limit = PMPickPlaceTool.GetPlaceLimit(scTool);
        double dummy = 0;
        // As in the indexed case, this call marks the chosen container slot as placed, and only
        // the returned pattern position is used.
        PatternPosition pp = FindClosestPatternPosition(scItemToPlace, closestItem, limit, true, out dummy);
        result.OffsetPosition = new Matrix4(pp.Location, pp.Orientation);
      }
      return result;
    }

    /// <summary>
    /// Looks through every conveyor under the vision component's parent and returns the first one
    /// owning a work area whose position source equals this vision component's name; returns null
    /// when none does.
    /// </summary>
    internal static SmartComponent FindConveyor(SmartComponent scVision)
    {
      return
        FindSmartComponentByType((SmartComponent) scVision.Parent, "PMConveyor")
          .SelectMany(c => PMConveyor.GetWorkAreas(c), (c, w) => new { c, w })
          .Where(a => PMWorkAreaBase.GetPositionSource(a.w) == scVision.Name).Select(a => a.c)
          .FirstOrDefault();
    }

    /// <summary>
    /// Same name-based match as FindConveyor, but against indexed work areas directly, since these
    /// hold their position source themselves.
    /// </summary>
    internal static SmartComponent FindWorkArea(SmartComponent scPositionSource)
    {
      return
      FindSmartComponentByType((SmartComponent)scPositionSource.Parent, "PMIndexedWorkArea")
        .Where(c => PMWorkAreaBase.GetPositionSource(c) == scPositionSource.Name).FirstOrDefault();
    }

    /// <summary>
    /// Breadth-first search over nested graphic components. A component matching by either short
    /// name is collected and its children are not searched; any other component with children is
    /// queued. A null group gives an empty array.
    /// </summary>
    internal static SmartComponent[] FindSmartComponentByType(IHasGraphicComponents gcGroup, string scType)
    {
      if (gcGroup == null)
        return new SmartComponent[] {};
      List<SmartComponent> list = new List<SmartComponent>();

      Queue<GraphicComponentCollection> queue = new Queue<GraphicComponentCollection>();
      queue.Enqueue(gcGroup.GraphicComponents);
      while (queue.Count() > 0)
      {
        foreach (var item in queue.Dequeue())
        {
          // Non-smart components cast to null and get an empty name, so here they only matter as
          // containers to descend into.
          if (GetTypeName(item as SmartComponent) == scType)
            list.Add((SmartComponent) item);
          else if (GetBuiltInTypeName(item as SmartComponent) == scType)
            list.Add((SmartComponent)item);
          else if (item is IHasGraphicComponents)
          {
            queue.Enqueue(((IHasGraphicComponents) item).GraphicComponents);
          }
        }
      }
      return list.ToArray();
    }

    /// <summary>
    /// Returns the global frame in which item positions for this position source are measured.
    /// </summary>
    internal static Matrix4 GetWorkAreaGroupCalibrationFrame(SmartComponent scPositionSource)
    {
      SmartComponent scConveyor = FindConveyor(scPositionSource);
      if (scConveyor != null)
      {
        // For a conveyor, its global pose followed by the calibration offset stored on it.
        return scConveyor.Transform.GlobalMatrix *
                     new Matrix4(PMWorkAreaGroupBase.GetCalibrationLocation(scConveyor), PMWorkAreaGroupBase.GetCalibrationOrientation(scConveyor));
      }
      SmartComponent scIndexWA = FindWorkArea(scPositionSource);
      if (scIndexWA != null)
      {
        // An indexed work area has no separate calibration offset; its own global pose is the
        // frame.
        return scIndexWA.Transform.GlobalMatrix;
      }
      // Fallback with zero translation when the source belongs to neither a conveyor nor an
      // indexed work area.
      return new Matrix4(new Vector3(0, 0, 0),
                         new Quaternion(1, 0, 0, 0));
    }

    internal static void LogError(string oneParamFormatString, string parameter)
    {
      // The format string must hold exactly one {0} placeholder. Unlike the other log helpers this
      // one is not conditional and always logs at error severity.
      Logger.AddMessage(new LogMessage(string.Format(oneParamFormatString, parameter), "Pickmaster Simulation",
        LogMessageSeverity.Error));
    }

    internal static void DeleteIndexedItems(SmartComponent scIndexedWorkArea)
    {
      // Only direct children that are items or containers are taken, copied into a list first so
      // removing them does not change the collection being walked.
      List<SmartComponent> items = new List<SmartComponent>(scIndexedWorkArea.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer"));

      foreach (SmartComponent sc in items)
      {
        IHasGraphicComponents parent = sc.Parent as IHasGraphicComponents;
        if (parent != null)
        {
          // The component is always detached from its parent, but it is deleted only when
          // simulation recording is off; while recording, it is removed without being deleted.
          parent.GraphicComponents.Remove(sc);

          if (!Simulator.RecordingEnabled)
            sc.Delete();
        }
      }
    }

    internal static void DeleteConveyorItems(SmartComponent scExitHandler, SmartComponent scConveyor)
    {
      IHasGraphicComponents motionContainer = PMConveyor.GetMotionContainer(scConveyor);
      List<SmartComponent> items = new List<SmartComponent>(motionContainer.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer"));

      // x maps global coordinates into the conveyor's calibration frame: the inverse conveyor pose
      // is applied first, then the inverse calibration offset.
      Matrix4 x = 
        new Matrix4(PMWorkAreaGroupBase.GetCalibrationLocation(scConveyor), PMWorkAreaGroupBase.GetCalibrationOrientation(scConveyor)).Inverse() * scConveyor.Transform.GlobalMatrix.Inverse();
      // The exit handler's pose in that same frame; only its x is used as the cut-off.
      Matrix4 tl_t_tcpl = x * scExitHandler.Transform.GlobalMatrix;
      //delete items that are in front of exit handler
      foreach (SmartComponent sc in items)
      {
        Matrix4 wa_t_i = x * sc.Transform.GlobalMatrix;
        // Only the x coordinate counts, so an item at exactly the handler's x, or behind it, is
        // kept whatever its y or z.
        if (wa_t_i.t.x > tl_t_tcpl.t.x)
        {
          IHasGraphicComponents parent = sc.Parent as IHasGraphicComponents;
          if (parent != null)
          {
            parent.GraphicComponents.Remove(sc);

            if (!Simulator.RecordingEnabled)
              sc.Delete();
          }
        }
      }
    }

    internal static SmartComponent[] RegisterVisionItems(SmartComponent scVision)
    {
      // The conveyor path takes precedence; an indexed work area is checked only when no conveyor
      // references this vision component.
      SmartComponent conveyor = FindConveyor(scVision);
      if (conveyor != null)
      {
        return RegisterVisionItemsConveyor(scVision, conveyor);

      }
      SmartComponent indexedWA = FindWorkArea(scVision);
      if (indexedWA != null)
      {
        return RegisterVisionItemsIndexedWA(scVision, indexedWA);
      }
      // A vision component tied to neither gives an empty array.
      return new SmartComponent[]{};
    }

    internal static async Task SendScene(SmartComponent scPosSource, SmartComponent[] items)
    {
      // The first enabled job of the line that owns the position source supplies the item
      // generators and the project the scene is sent to.
      var targetGeneratorJob = PMLine.GetJobs((SmartComponent)scPosSource.Parent).FirstOrDefault(j => PMJob.GetEnabled(j));
      SmartComponent scItemGenerator = null;
      // Stays identity for conveyors, so each item's global pose passes through unchanged below.
      Matrix4 wa_to_item = Matrix4.Identity;
      Matrix4 wa_global_matrix = GetWorkAreaGroupCalibrationFrame(scPosSource);
      // For an indexed work area, item poses are first corrected by the offset of the item
      // generator that uses this position source.
      if (ComponentHelper.FindWorkArea(scPosSource) != null)
      {
        scItemGenerator =
          PMJob.GetItemGenerators(targetGeneratorJob)
            .Where(i => PMItemGenerator.GetPositionSource(i) == scPosSource)
            .FirstOrDefault();
        Matrix4 inverse = wa_global_matrix.Inverse();
        // The generator offset expressed relative to the calibration frame; its inverse is applied
        // to every item below.
        wa_to_item =
          inverse.Multiply(PMItemGenerator.GetOffset(scItemGenerator));
      }
      // Called for its effect on wa_global_matrix, which from here on maps global coordinates into
      // the calibration frame; wa_to_item is computed from the frame before this call.
      wa_global_matrix.InvertRigid();

      List<ItemPosition> items_positions = new List<ItemPosition>();

      foreach (SmartComponent item in items)
      {
        Matrix4 i_matrix = item.Transform.GlobalMatrix;

        // Removes the generator offset from the item's global pose; for conveyors this is the
        // inverse of identity.
        Matrix4 inverse = wa_to_item.Inverse();
        i_matrix = inverse.Multiply(i_matrix);

        // The item id must be a GUID string, since the Guid constructor throws on any other
        // format.
        ItemPosition item_pos = new ItemPosition(new Guid(PMItemBase.GetId(item)));
        // The item pose in the calibration frame, whose translation and ZYX Euler angles are
        // reported.
        Matrix4 totalr = wa_global_matrix*i_matrix;
        item_pos.Location = totalr.Translation;
        // Items flagged to ignore orientation report zero rotation whatever their actual pose.
        if (PMItemBase.IgnoreOrientation(item))
          item_pos.Rotation = new Vector3(0, 0, 0);
        else
          item_pos.Rotation = totalr.EulerZYX;
        // Level 0 reports an accepted item and level 1 a rejected one.
        if (PMItemBase.Accepted(item))
          item_pos.Level = 0;
        else
        {
          //mark item as rejected
          item_pos.Level = 1;
          // Reject marking makes visible any component named "RejectSymbol" one group level below
          // the item, or one group level below a PMItem nested directly in the item; symbols
          // placed deeper are not reached.
          foreach (object comp in item.GraphicComponents)
          {
            if (comp is GraphicComponentGroup)
            {
              foreach (object subcomp in ((GraphicComponentGroup) comp).GraphicComponents)
              {
                GraphicComponent graphicsComp = subcomp as GraphicComponent;
                if ((graphicsComp != null) && (graphicsComp.Name == "RejectSymbol"))
                  graphicsComp.Visible = true;
              }
            }
            else
            {
              SmartComponent smartComp = comp as SmartComponent;
              if (smartComp != null && GetTypeName(smartComp) == "PMItem")
              {
                foreach (object subcomp in smartComp.GraphicComponents)
                {
                  if (subcomp is GraphicComponentGroup)
                  {
                    foreach (object subsubcomp in ((GraphicComponentGroup) subcomp).GraphicComponents)
                    {
                      GraphicComponent graphicsComp = subsubcomp as GraphicComponent;
                      if ((graphicsComp != null) && (graphicsComp.Name == "RejectSymbol"))
                        graphicsComp.Visible = true;
                    }
                  }
                }
              }
            }
          }
        }
        items_positions.Add(item_pos);
      }
      // The scene is sent under the position source's id, which must also be a GUID string, into
      // the project of the job chosen above.
      await
        PMHelper.SendScene(items_positions.ToArray(), new Guid(PMPositionSourceBase.GetId(scPosSource)),
          PMJob.GetProject(targetGeneratorJob));
    }

    /// <summary>
    /// Registers in the tool's state cache every conveyor work area and indexed work area on the
    /// same line whose system id matches the controller that moves the tool.
    /// </summary>
    internal static void SetupPickPlaceLogic(SmartComponent scTool)
    {
      SmartComponent scLine = scTool.Parent as SmartComponent;
      // The tool must sit directly in a line component; otherwise an error is logged and nothing
      // is registered.
      if (scLine == null)
      {
        ComponentHelper.LogError("PickPlaceTool '{0}' is not part of a Line", scTool.DisplayName);
        return;
      }

      Station station = scLine.Parent as Station;
      // Without a station as the line's parent the method returns without logging.
      if (station == null)
        return;

      // The tool must be attached as a child; the first attachment found for it is used.
      Attachment attachment =
        station.Attachments.FirstOrDefault(a => a.AttachmentChild == scTool);

      if (attachment == null)
      {
        LogError("There is no attachment for PickPlaceTool '{0}'", scTool.DisplayName);
        return;
      }
      string systemId = string.Empty;
      if (attachment != null)
      {
        // Walks up from the attachment parent to the first mechanism; the controller that owns
        // that mechanism's task supplies the system id.
        for (ProjectObject attParent = attachment.AttachmentParent; attParent != null; attParent=attParent.Parent)
          if (attParent is Mechanism)
          {
            Mechanism mechanism = (Mechanism)attParent;
            RsIrc5Controller robCtrl = mechanism.Task == null ? null : mechanism.Task.Parent as RsIrc5Controller;
            // A mechanism with no task, or whose task's parent is not an RsIrc5Controller, ends
            // setup with an error.
            if (robCtrl == null)
            {
              LogError("Couldn't setup PickPlaceTool '{0}'. Controller not found", scTool.DisplayName);
              return;
            }
            systemId = robCtrl.SystemId;
            break;
          }
      }
      // When the chain holds no mechanism, the id stays empty and the method returns without
      // logging.
      if (string.IsNullOrEmpty(systemId))
        return;
      foreach (SmartComponent conveyor in PMLine.GetConveyors(scLine))
      {
        SmartComponent[] workAreas = PMConveyor.GetWorkAreas(conveyor);
        // Only work areas whose system id equals the controller's are cached, so a tool is
        // registered only with its own controller's work areas.
        foreach (SmartComponent workArea in workAreas.Where(w=> PMWorkAreaBase.GetSystemId(w) == systemId))
        {
          PMPickPlaceTool.AddWorkAreaConveyorToStateCache(scTool, workArea);          
        }
      }
      // Indexed work areas are read from the line directly, not through its conveyors.
      foreach (SmartComponent workArea in PMLine.GetIndexedWorkAreas(scLine).Where(w => PMWorkAreaBase.GetSystemId(w) == systemId))
      {
        PMPickPlaceTool.AddWorkAreaIndexedToStateCache(scTool, workArea);
      }
    }

    private static SmartComponent[] RegisterVisionItemsConveyor(SmartComponent scVision, SmartComponent scConveyor)
    {
      IHasGraphicComponents motionContainer = PMConveyor.GetMotionContainer(scConveyor);
      // Items travelling on the conveyor are direct children of its motion container.
      List<SmartComponent> items = new List<SmartComponent>(motionContainer.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer"));
      if (items.Count == 0)
        return new SmartComponent[] { };
      
      // Same global-to-calibration-frame mapping as in DeleteConveyorItems.
      Matrix4 x = new Matrix4(PMWorkAreaGroupBase.GetCalibrationLocation(scConveyor), PMWorkAreaGroupBase.GetCalibrationOrientation(scConveyor)).Inverse() * scConveyor.Transform.GlobalMatrix.Inverse();
      Matrix4 tl_t_tcpl = x * scVision.Transform.GlobalMatrix;
      // The window is placed relative to the vision component's position along the conveyor.
      // Example: vision at x 1.0 with start -0.2 and end 0.3 gives a window from 0.8 to 1.3.
      var minPosition =  tl_t_tcpl.t.x + PMVision.GetWindowStart(scVision);
      var maxPosition =  tl_t_tcpl.t.x + PMVision.GetWindowEnd(scVision);
      var minPositionWidth = tl_t_tcpl.t.y + PMVision.GetWindowLeft(scVision);
      var maxPositionWidth = tl_t_tcpl.t.y + PMVision.GetWindowRight(scVision);

      List<SmartComponent> result = new List<SmartComponent>();
      foreach (SmartComponent sc in items)
      {
        Matrix4 wa_t_i = x * sc.Transform.GlobalMatrix;
        // Bounds are strict, so an item exactly on a window edge is not registered; an item must
        // also report Detect as true.
        if (wa_t_i.t.x < maxPosition && wa_t_i.t.x > minPosition && PMItemBase.Detect(sc))
        {
          // The lateral window is applied only when the vision component limits its width, again
          // with strict bounds around the vision component's y.
          if (PMVision.LimitVisionWidth(scVision))
          {
            if (wa_t_i.t.y < maxPositionWidth && wa_t_i.t.y > minPositionWidth)
              result.Add(sc);
          }
          else
            result.Add(sc);
        }
      }
      return result.ToArray();
    }

    private static SmartComponent[] RegisterVisionItemsIndexedWA(SmartComponent scVision, SmartComponent scIndexedWA)
    {
      // For an indexed work area every direct item or container is registered, with no window and
      // no Detect check.
      List<SmartComponent> items = new List<SmartComponent>(scIndexedWA.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer"));
      if (items.Count == 0)
        return new SmartComponent[] { };

      List<SmartComponent> result = new List<SmartComponent>();
      foreach (SmartComponent sc in items)
      { 
        result.Add(sc);
      }
      return result.ToArray();
    }

    /// <summary>
    /// Finds where scItemToPlace should go on or in scObjectToPlaceIn, as a position relative to
    /// the target. distance returns the matched distance, or -1 when nothing qualified within
    /// limit, and callers skip negative values. With markAsPlaced the chosen container slot is
    /// recorded as used.
    /// </summary>
    private static PatternPosition FindClosestPatternPosition(SmartComponent scItemToPlace, SmartComponent scObjectToPlaceIn, double limit, bool markAsPlaced, out double distance)
    {
      Matrix4 itemMatrix = scItemToPlace.Transform.GlobalMatrix;
      Matrix4 targetMatrix = scObjectToPlaceIn.Transform.GlobalMatrix;
      // Pose of the item to place in the target's frame; all distances below are measured in that
      // frame.
      Matrix4 relativeMatrix = targetMatrix.Inverse().Multiply(itemMatrix);

      // Whether the item to place carries its own pattern decides between the two branches below;
      // only its first pattern is ever used.
      List<SmartComponent> patterns = new List<SmartComponent>(scItemToPlace.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMPattern"));

      PatternPosition result = new PatternPosition();
      result.Location = new Vector3(0, 0, 0);
      result.Orientation = new Vector3(0, 0, 0);
      // min stays -1 until a candidate within limit is accepted, and it becomes the distance
      // output.
      double min = -1;

      // Without a pattern of its own, the item's origin is matched directly against target slots.
      if (patterns.Count == 0)
      {
        if (GetTypeName(scObjectToPlaceIn) == "PMItem")
        {
          List<SmartComponent> pattern =
            new List<SmartComponent>(
              scObjectToPlaceIn.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMPattern"));
          if (pattern.Count > 0)
          {
            // Takes the slot of the target item's first pattern nearest to the item's origin,
            // strictly under limit; that slot's location, orientation and RotPosZ become the
            // result.
            foreach (PatternPosition pp in PMPattern.GetPositions(pattern[0]))
            {
              Vector3 loc = pp.Location;
              Vector3 distVec = relativeMatrix.Translation - loc;
              var dist = distVec.Length();

              if (min < 0 || dist < min)
              {
                if (dist < limit)
                {
                  result = new PatternPosition(pp);
                  result.Location = loc;
                  result.Orientation = pp.Orientation;
                  result.RotPosZ = pp.RotPosZ;

                  min = dist;
                }
              }
            }
          }
        }
        else //must be container
        {
          //simplified - would need more programming for 3D bin pack algorithm (2D++)
          PatternPosition foundPatternPosition = null;
          // Smallest planar distance recorded so far over free slots, -1 until the first one; it
          // decides whether a slot in another layer may replace the current best.
          double WACloseness = -1;
          int foundPatternPositionLayerNumber = -1; //we want to search top to bottom in the correct order (layer by layer), so we need this index
          int layerNumber = 0;
          // Slots in this list count as used and are skipped.
          List<PatternPosition> placedPositions = PMContainer.GetPlacedPositions(scObjectToPlaceIn);
          foreach (SmartComponent layer in PMContainer.GetLayers(scObjectToPlaceIn))
          {
            // The layer's local z is added to each slot's z, lifting its pattern positions to the
            // height of that layer.
            Matrix4 layerMatrix = layer.Transform.Matrix;
            double layerHeight = layerMatrix.Translation.z;
            // Layers are counted from 1 in the order the container returns them.
            layerNumber++;
            foreach (PatternPosition pp in PMPattern.GetPositions(PMLayer.GetPattern(layer)))
            {
              if (!placedPositions.Contains(pp))
              {
                Vector3 loc = pp.Location;
                loc.z = loc.z + layerHeight;
                Vector3 distVec = relativeMatrix.Translation - loc;
                var dist = distVec.Length();
                //check planar distance for current grip position 
                var planarDist = Math.Sqrt(Math.Pow(relativeMatrix.Translation.x - loc.x, 2) + Math.Pow(relativeMatrix.Translation.y - loc.y, 2));

                //change take distance 
                if (min < 0 || dist < min)
                {
                  // Within limit, a slot replaces the current best when it is in the same layer,
                  // when no planar distance is recorded, or when it is planar-closer than the
                  // record by more than 0.02. Example: a free layer 1 slot at planar 0.05 but
                  // beyond limit records 0.05; a layer 2 slot at planar 0.04 within limit then
                  // fails 0.04 < 0.03 and only lowers the record to 0.04.
                  if (dist < limit)
                  {
                    //check if the x,y of tridball is closer than last loaded
                    if (layerNumber == foundPatternPositionLayerNumber || WACloseness < 0 || planarDist < WACloseness - 0.02)
                    {
                      result = new PatternPosition(pp);
                      result.Location = loc;
                      result.Orientation = pp.Orientation;
                      result.RotPosZ = pp.RotPosZ;

                      // Accepting a slot also sets the planar record to this slot's planar
                      // distance and remembers its layer.
                      min = dist;
                      WACloseness = planarDist;
                      foundPatternPositionLayerNumber = layerNumber;
                      foundPatternPosition = pp;
                      continue; //we are done with this position - move on
                    }
                  }
                }

                //if robot didn't get closer at least 2 cm we want to stay on this 'closeness val'
                if (WACloseness < 0 || planarDist < WACloseness)
                  WACloseness = planarDist;
              }
            }
          }
          // Only the winning slot is marked, and only when markAsPlaced is true; the scoring calls
          // pass false.
          if (foundPatternPosition != null)
          {
            if (markAsPlaced)
              PMContainer.SetPlacedPosition(scObjectToPlaceIn, foundPatternPosition);
          }
        }
      }
      else
      {
        // maxDist tracks the largest nearest-slot distance over the item's own pattern positions.
        double maxDist = -1;
        foreach (PatternPosition pp in PMPattern.GetPositions(patterns[0]))
        {
          // Each position of the item's pattern is expressed in the target's frame through the
          // pattern's global pose.
          Matrix4 itemPosition = new Matrix4(pp.Location, pp.Orientation);
          Matrix4 itemToPattern = scObjectToPlaceIn.Transform.GlobalMatrix.Inverse().Multiply(patterns[0].Transform.GlobalMatrix);
          Matrix4 itemGripToPattern = itemToPattern.Multiply(itemPosition);

          Vector3 maxForwardPosition = new Vector3();
          // wpClosestDist3D will hold the distance from this pattern position to its nearest
          // target slot, and maxForwardPosition the offset from that slot to the pattern position.
          double wpClosestDist3D = -1;

          if (GetTypeName(scObjectToPlaceIn) == "PMItem")
          {
            List<SmartComponent> pattern =
              new List<SmartComponent>(
                scObjectToPlaceIn.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMPattern"));
            if (pattern.Count > 0)
            {
              foreach (PatternPosition wpp in PMPattern.GetPositions(pattern[0]))
              {
                Vector3 wloc = wpp.Location;
                var distVecPlane = itemGripToPattern.Translation - wloc;
                var wDistPlane = distVecPlane.Length();

                // Keeps the nearest target slot for this pattern position and the offset to it.
                if (wpClosestDist3D < 0 || wDistPlane < wpClosestDist3D)
                {
                  wpClosestDist3D = wDistPlane;
                  maxForwardPosition = itemGripToPattern.Translation - wloc;
                }
              }
              // The pattern position whose nearest slot is farthest away sets the result, so every
              // other pattern position is at least as close to a slot.
              if (maxDist < 0 || wpClosestDist3D > maxDist)
              {
                result = new PatternPosition();
                // The item is shifted by that offset so the pattern position lands on its slot,
                // keeping the item's current orientation relative to the target, with RotPosZ set
                // to 0.
                result.Location = relativeMatrix.Translation - maxForwardPosition;
                result.Orientation = relativeMatrix.EulerXYZ;
                result.RotPosZ = 0;
                maxDist = wpClosestDist3D;
              }
            }
          }
          else //must be container
          {
            PatternPosition foundPatternPosition = null;
            List<PatternPosition> placedPositions = PMContainer.GetPlacedPositions(scObjectToPlaceIn);
            // Searches every free slot in every layer, with layer heights added, for the one
            // nearest to this pattern position.
            foreach (SmartComponent layer in PMContainer.GetLayers(scObjectToPlaceIn))
            {
              double layerHeight = layer.Transform.Matrix.Translation.z;
              foreach (PatternPosition layerPos in PMPattern.GetPositions(PMLayer.GetPattern(layer)))
              {
                if (!placedPositions.Contains(layerPos))
                {
                  Vector3 loc = layerPos.Location;
                  loc.z = loc.z + layerHeight;
                  Vector3 distVec = itemGripToPattern.Translation - loc;
                  var curDist = distVec.Length();

                  if (wpClosestDist3D < 0 || curDist < wpClosestDist3D)
                  {
                    wpClosestDist3D = curDist;
                    foundPatternPosition = layerPos;
                    maxForwardPosition = itemGripToPattern.Translation - loc;
                  }
                }
              }
            }
            if (foundPatternPosition != null)
            {             
              if (markAsPlaced)
                PMContainer.SetPlacedPosition(scObjectToPlaceIn, foundPatternPosition);
              result = new PatternPosition();
              result.Location = relativeMatrix.Translation - maxForwardPosition;
              result.Orientation = relativeMatrix.EulerXYZ;
              result.RotPosZ = 0;
              // The distance is reported only when under limit; otherwise min keeps its previous
              // value, -1 when this is the first pattern position.
              if (wpClosestDist3D < limit)
                min = wpClosestDist3D;
              // For a container, the first pattern position that finds a free slot ends the
              // search. Later pattern positions are not tried, and the result is taken from that
              // slot.
              break;
            }
            else
            {
              // With no free slot wpClosestDist3D is still -1, so a result with zero offset is
              // recorded only when nothing was recorded before.
              if (maxDist < 0 || wpClosestDist3D > maxDist)
              {
                result = new PatternPosition();
                result.Location = relativeMatrix.Translation - maxForwardPosition;
                result.Orientation = relativeMatrix.EulerXYZ;
                result.RotPosZ = 0;
                maxDist = wpClosestDist3D;
              }
            }
          }

          // Reached for item targets and for containers without a free slot; for a positive limit
          // a maxDist of -1 from an empty search also passes, leaving the distance output at -1.
          if (maxDist < limit)
            min = maxDist;
        }
      }

      // A negative distance means no acceptable match; the returned position is then the zero
      // default or the last one recorded.
      distance = min;
      return result;
    }

    /// <summary>
    /// Place search on a conveyor: returns the nearest item or container on it strictly within
    /// limit, or null.
    /// </summary>
    private static SmartComponent FindClosestItemConveyorPlace(SmartComponent scClosestConveyor, Matrix4 objectTestPosition, SmartComponent itemToPlace, double limit)
    {
      SmartComponent closestItem = null;
      double closest = -1;

      //we only check drop target item, not camera!
      List<SmartComponent> items = new List<SmartComponent>(PMConveyor.GetMotionContainer(scClosestConveyor).GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) =="PMContainer"));

      foreach (SmartComponent item in items)
      {
        Matrix4 testPos = objectTestPosition;
        double distance = 0;
        // For an item, the distance compares where the item's origin would be if its grip point
        // sat at the test pose with where the item actually is. Example: grip at (0,0,0.1) with
        // identity orientations and the test pose at item origin plus (0,0,0.1) gives distance 0.
        if (GetTypeName(item) == "PMItem")
        {
          // Items already marked as placed get -1 and are skipped.
          if (!PMItemBase.IsPlaced(item))
          {
            Matrix4 itemToGrip = new Matrix4(PMItemBase.GetGripLocation(item), PMItemBase.GetGripOrientation(item));
            testPos = objectTestPosition.Multiply(itemToGrip.Inverse());
            distance = (testPos.Translation - item.Transform.GlobalMatrix.Translation).Length();
          }
          else
            distance = -1;
        }
        else
          FindClosestPatternPosition(itemToPlace, item, limit, false, out distance);

        // A container is scored by its best free slot without marking it; a container with no slot
        // within limit reports -1 and is skipped.
        if (distance < 0)
          continue;

        if (closest < 0 || distance < closest)
        {
          // Only a candidate strictly within limit can become the best, and the nearest wins; ties
          // keep the earlier item.
          if (distance < limit)
          {
            closestItem = item;
            closest = distance;
          }
        }
      }
      return closestItem;
    }

    /// <summary>
    /// Pick search: returns the nearest item within limit, preferring sub-items nested in
    /// unassembled items, and, when the winner is a container, the nearest qualifying item inside
    /// it; null when nothing qualifies.
    /// </summary>
    private static SmartComponent FindClosestItemPick(SmartComponent scClosestWAGroup, Matrix4 objectTestPosition, double limit, bool isConveyor)
    {
      SmartComponent closestItem = null;
      double closest = -1;

      List<SmartComponent> items;
      // Conveyor items live in the motion container, while indexed work areas hold them directly.
      if (isConveyor)
        items = new List<SmartComponent>(PMConveyor.GetMotionContainer(scClosestWAGroup).GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer"));        
      else
        items = new List<SmartComponent>(scClosestWAGroup.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer"));

      foreach (SmartComponent item in items)
      {
        Matrix4 testPos = objectTestPosition;
        bool bFound = false;

        //check for another item inside parents at first
        if (GetTypeName(item) == "PMItem" && !PMItemBase.Assembled(item))
        {
          // For an unassembled item, PMItem components two group levels down count as pickable
          // sub-items; when any exist, the parent item itself is not scored.
          foreach (GraphicComponent comp1 in item.GraphicComponents)
          {
            if (comp1 is GraphicComponentGroup)
            {
              foreach (GraphicComponent subcomp in ((GraphicComponentGroup) comp1).GraphicComponents)
              {
                if (subcomp is GraphicComponentGroup)
                {
                  List<SmartComponent> itemsA =
                    new List<SmartComponent>(
                      ((GraphicComponentGroup) subcomp).GraphicComponents.OfType<SmartComponent>()
                        .Where(i => GetTypeName(i) == "PMItem"));
                  foreach (SmartComponent subitem in itemsA)
                  {
                    Matrix4 itemToGrip = new Matrix4(PMItemBase.GetGripLocation(subitem),
                      PMItemBase.GetGripOrientation(subitem));
                    // Same grip-based distance as for a top-level item, measured against the
                    // sub-item's pose.
                    testPos = objectTestPosition.Multiply(itemToGrip.Inverse());
                    Vector3 vecCurrent = testPos.Translation;
                    Matrix4 itemGlobal = subitem.Transform.GlobalMatrix;
                    Vector3 distVecC = vecCurrent - itemGlobal.Translation;
                    var distanceCurr = distVecC.Length();

                    if (closest < 0 || distanceCurr < closest)
                    {
                      if (distanceCurr < limit)
                      {
                        closestItem = subitem;
                        closest = distanceCurr;
                      }
                    }
                    // Set even when the sub-item is beyond limit, so an unassembled item with
                    // sub-items never becomes a candidate itself.
                    bFound = true;
                  }
                }
              }
            }
          }
        }

        if (bFound)
          continue;

        {
          Matrix4 itemToGrip = new Matrix4(PMItemBase.GetGripLocation(item), PMItemBase.GetGripOrientation(item));
          testPos = objectTestPosition.Multiply(itemToGrip.Inverse());
          Vector3 vec = testPos.Translation;
          Matrix4 itemTemp = item.Transform.GlobalMatrix;
          Vector3 distVec = vec - itemTemp.Translation;
          var distance = distVec.Length();


          if (closest < 0 || distance < closest)
          {
            // A container can win without the limit check, as long as it is the nearest so far.
            if (distance < limit || GetTypeName(item) == "PMContainer")
            {
              closestItem = item;
              closest = distance;
            }
          }
        }
      }
     
      SmartComponent scContainerSub = null;
      // GetTypeName returns an empty name for null, so a search with no result passes straight
      // through.
      if (GetTypeName(closestItem) == "PMContainer")
      {
        // The minimum restarts here, so the container's children compete only among themselves.
        closest = -1;
        foreach (SmartComponent gc in closestItem.GraphicComponents.OfType<SmartComponent>())
        {
          Matrix4 testPos = objectTestPosition; ;
          Matrix4 itemToGrip;
          if (GetTypeName(gc) == "PMItem")
          {
            if (!PMItemBase.Assembled(gc))
            {
              foreach (GraphicComponent comp1 in gc.GraphicComponents)
              {
                if (comp1 is GraphicComponentGroup)
                {
                  foreach (GraphicComponent subcomp in ((GraphicComponentGroup) comp1).GraphicComponents)
                  {
                    if (subcomp is GraphicComponentGroup)
                    {
                      List<SmartComponent> itemsA =
                        new List<SmartComponent>(
                          ((GraphicComponentGroup) subcomp).GraphicComponents.OfType<SmartComponent>()
                            .Where(i => GetTypeName(i) == "PMItem"));
                      foreach (SmartComponent item in itemsA)
                      {
                        itemToGrip = new Matrix4(PMItemBase.GetGripLocation(item), PMItemBase.GetGripOrientation(item));
                        // The grip frame is shifted by -0.01 along its own z before it is
                        // inverted, for nested sub-items and direct children of the container
                        // alike.
                        var subItemToGrip2 = new Matrix4(new Vector3(0, 0, -0.01));
                        itemToGrip = itemToGrip.Multiply(subItemToGrip2);
                        testPos = objectTestPosition.Multiply(itemToGrip.Inverse());
                        Vector3 vec = testPos.Translation;
                        Matrix4 itemTemp = item.Transform.GlobalMatrix;
                        Vector3 distVec = vec - itemTemp.Translation;
                        var subDistance = distVec.Length();


                        if (closest < 0 || subDistance < closest)
                        {
                          if (subDistance < limit)
                          {
                            scContainerSub = item;
                            closest = subDistance;
                          }
                        }
                      }
                    }
                  }
                }
              }
              // An unassembled child is never picked itself, only its nested sub-items.
              continue;
            }            
            itemToGrip = new Matrix4(PMItemBase.GetGripLocation(gc), PMItemBase.GetGripOrientation(gc));
            Matrix4 itemToGrip2 = new Matrix4(new Vector3(0, 0, -0.01));
            itemToGrip = itemToGrip.Multiply(itemToGrip2);
            testPos = objectTestPosition.Multiply(itemToGrip.Inverse());
            double distance = (testPos.Translation - gc.Transform.GlobalMatrix.Translation).Length();

            if (closest < 0 || distance < closest)
            {
              if (distance < limit)
              {
                scContainerSub = gc;
                closest = distance;
              }
            }
          }
        }
        // When no child qualifies, the container itself is returned.
        if (scContainerSub != null)
        {         
          closestItem = scContainerSub;
        }
      } 
      return closestItem;
    }

    /// <summary>
    /// Place search on an indexed work area: like the conveyor variant, but items already marked as
    /// placed are not skipped.
    /// </summary>
    private static SmartComponent FindClosestItemIndexedPlace(SmartComponent scClosestWA, Matrix4 objectTestPosition, SmartComponent itemToPlace, double limit)
    {
      SmartComponent closestItem = null;
      double closest = -1;

      List<SmartComponent> items = new List<SmartComponent>(scClosestWA.GraphicComponents.OfType<SmartComponent>().Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer"));

      foreach (SmartComponent item in items)
      {
        Matrix4 testPos = objectTestPosition;
        double distance = 0;
        if (GetTypeName(item) == "PMItem")
        {
          Matrix4 itemToGrip = new Matrix4(PMItemBase.GetGripLocation(item), PMItemBase.GetGripOrientation(item));
          testPos = objectTestPosition.Multiply(itemToGrip.Inverse());
          distance = (testPos.Translation - item.Transform.GlobalMatrix.Translation).Length();
        }
        else
          FindClosestPatternPosition(itemToPlace, item, limit, false, out distance);

        // Containers are scored without marking, and one with no free slot within limit reports -1
        // and is skipped.
        if (distance < 0)
          continue;

        if (closest < 0 || distance < closest)
        {
          if (distance < limit)
          {
            closestItem = item;
            closest = distance;
          }
        }
      }
      return closestItem;
    }

    /// <summary>
    /// An ArgumentException from adding the binding is caught and logged as a warning instead of
    /// reaching the caller.
    /// </summary>
    private static void AddBinding(IHasPropertyBindings hasBindings, ProjectObject sourceObject, string sourceProperty, ProjectObject targetObject, string targetProperty)
    {
      PropertyBinding binding = new PropertyBinding(sourceObject, sourceProperty, targetObject, targetProperty);
      try
      {
        hasBindings.Bindings.Add(binding);
        // Logged only because PM_LOGBINDINGMESSAGES is defined in this file.
        LogBindingMessage("{0}: Added binding {1}/{2} - {3}/{4}", binding, LogMessageSeverity.Information);
      }
      catch (ArgumentException)
      {
        LogBindingMessage("{0}: Failed to bind {1}/{2} - {3}/{4}. Binding exists already?", binding, LogMessageSeverity.Warning);
      }
    }

    /// <summary>
    /// Adds a connection to the targe IO connection parent
    /// </summary>
    /// <param name="hasConnections">The target object that owns the connections and player source can connect to</param>
    /// <param name="sourceObject">The input/source object</param>
    /// <param name="sourceSignal">The input/source signal name</param>
    /// <param name="targetObject">The target object</param>
    /// <param name="targetSignal">The target signal name</param>
    public static void AddConnection(IHasIOConnections hasConnections, ProjectObject sourceObject, string sourceSignal, ProjectObject targetObject, string targetSignal)
    {
      // Same pattern as AddBinding for I/O connections; the log calls are kept because
      // PM_LOGCONNECTIONMESSAGES is defined in this file.
      IOConnection connection = new IOConnection(sourceObject, sourceSignal, targetObject, targetSignal);
      try
      {
        hasConnections.Connections.Add(connection);
        LogConnectionMessage("{0}: Added connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Information);
      }
      catch (ArgumentException)
      {
        LogConnectionMessage("{0}: Failed to connect {1}/{2} - {3}/{4}. Connection exists already?", connection, LogMessageSeverity.Warning);
      }
    }

    [Conditional("PM_LOGBINDINGMESSAGES")]
    private static void LogBindingMessage(string fiveParamsFormatString, PropertyBinding binding, LogMessageSeverity severity)
    {
      // Fills five placeholders in order: owner name, source display name, source property, target
      // display name, target property; a null owner, source or target prints a fixed marker
      // instead of being dereferenced.
      Logger.AddMessage(new LogMessage(string.Format(fiveParamsFormatString, binding.Parent != null ? binding.Parent.Name : "<No Parent!>", binding.SourceObject != null ? binding.SourceObject.DisplayName : "<null!>", binding.SourceProperty, binding.TargetObject != null ? binding.TargetObject.DisplayName : "<null!>", binding.TargetProperty),
        "Pickmaster Simulation", severity));
    }

    [Conditional("PM_LOGCONNECTIONMESSAGES")]
    private static void LogConnectionMessage(string fiveParamsFormatString, IOConnection connection, LogMessageSeverity severity)
    {
      // Same five-placeholder layout as LogBindingMessage, using signal names.
      Logger.AddMessage(new LogMessage(string.Format(fiveParamsFormatString, connection.Parent != null ? connection.Parent.Name : "<No Parent!>", connection.SourceObject != null ? connection.SourceObject.DisplayName : "<null!>", connection.SourceSignal, connection.TargetObject != null ? connection.TargetObject.DisplayName : "<null!>", connection.TargetSignal),
        "Pickmaster Simulation", severity));
    }

    /// <summary>
    /// Removes all bindings of an IHasDynamicProperties objects
    /// </summary>
    /// <param name="bindingOwner">The object that owns the bindings</param>
    /// <param name="propObject">The dynamic properties object whose bindings we want to remove</param>
    /// <param name="objectAsSource">Whether the bindings are defined as propObject being the sourceObject or the targetObject</param>
    private static void RemoveBindings(IHasPropertyBindings bindingOwner, IHasDynamicProperties propObject, bool objectAsSource)
    {
      // Selects bindings with propObject as source, or as target when objectAsSource is false,
      // copied into a list so removal does not alter the collection being enumerated.
      List<PropertyBinding> toBeRemoved =
        new List<PropertyBinding>(
          bindingOwner.Bindings.Where(b => objectAsSource ? b.SourceObject == propObject : b.TargetObject == propObject));

      foreach (PropertyBinding binding in toBeRemoved)
      {
        LogBindingMessage("{0}: Removing binding {1}/{2} - {3}/{4}", binding, LogMessageSeverity.Warning);
        // Each removal is logged at warning severity before it happens.
        bindingOwner.Bindings.Remove(binding);
      }
    }

    /// <summary>
    /// Removes all connections of an IHasIOSignals objects
    /// </summary>
    /// <param name="ioConnectionOwner">The object that owns the connections</param>
    /// <param name="ioObject">The IO object whose conenctions we want to remove</param>
    /// <param name="objectAsSource">Whether the connections are defined as propObject being the targetObject or the sourceObject</param>
    public static void RemoveConnections(IHasIOConnections ioConnectionOwner, ProjectObject ioObject, bool objectAsSource)
    {
      // Same selection rule as RemoveBindings, applied to I/O connections.
      List<IOConnection> toBeRemoved =
        new List<IOConnection>(
          ioConnectionOwner.Connections.Where(c => objectAsSource ? c.SourceObject == ioObject : c.TargetObject == ioObject));

      foreach (IOConnection connection in toBeRemoved)
      {
        LogConnectionMessage("{0}: Removing connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Warning);
        ioConnectionOwner.Connections.Remove(connection);
      }
    }

    /// <summary>
    /// Clean up invalid connections (used for migration of old libraries). Call only from OnCreate or OnLoaded callbacks!
    /// </summary>
    /// <param name="ioConnectionOwner">The object that owns the connections</param>
    private static void RemoveInvalidConnections(IHasIOConnections ioConnectionOwner)
    {
      // A connection counts as invalid when it has no owner, lacks a source or target, or its
      // source or target has no parent.
      List<IOConnection> toBeRemoved =
        new List<IOConnection>(
          ioConnectionOwner.Connections.Where(c => c.Parent == null || c.SourceObject == null || c.TargetObject == null || c.SourceObject.Parent == null || c.TargetObject.Parent == null));

      foreach (IOConnection connection in toBeRemoved)
      {
        LogConnectionMessage("{0}: Removing connection {1}/{2} - {3}/{4}", connection, LogMessageSeverity.Warning);
        ioConnectionOwner.Connections.Remove(connection);
      }
    }


    /// <summary>
    /// Removes items children of pick and place tool
    /// </summary>
    /// <param name="scPickPlaceTool">Pick and place tool to be cleared</param>
    private static void RemoveItems(SmartComponent scPickPlaceTool)
    {
      // A deferred query; ToArray below takes a snapshot so removal does not disturb the
      // enumeration.
      IEnumerable<SmartComponent> items =
        scPickPlaceTool.GraphicComponents.OfType<SmartComponent>()
          .Where(i => GetTypeName(i) == "PMItem" || GetTypeName(i) == "PMContainer");
      foreach (SmartComponent it in items.ToArray())
      {
        // Removes only direct item and container children of the tool; nested ones stay.
        scPickPlaceTool.GraphicComponents.Remove(it, true);
      }
    }
    #endregion
  }
}
