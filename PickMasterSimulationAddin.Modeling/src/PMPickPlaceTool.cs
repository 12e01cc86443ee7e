/*
 * Simulates a gripping tool that attaches pick items to itself and hands them over to items on
 * place conveyors. Simulation start clears the state cache, zeroes GripIn and ReleaseIn, and
 * removes a leftover PMItem or PMContainer from the tool's graphics. It then seeds the cache with
 * an empty attachment and empty pick and place conveyor lists, which
 * AddWorkAreaConveyorToStateCache fills. A positive GripIn reparents the closest item found for
 * the pick conveyors under the tool. A positive ReleaseIn reparents the held item under the
 * closest item found for the place conveyors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
	/// <summary>
	/// Result of ComponentHelper.FindClosestItem: the item found, or null in Item, and the offset
	/// matrix used to position it.
	/// </summary>
	internal struct ItemPositionInfo
	{
		public SmartComponent Item { get; set; }
		public Matrix4 OffsetPosition { get; set; }
	}

	public class PMPickPlaceTool : SmartComponentCodeBehind
	{
		public const string TypeName = "PMPickPlaceTool";
        
		public const string GripIn = "GripIn";
		public const string ReleaseIn = "ReleaseIn";

		public override void OnIOSignalValueChanged(SmartComponent scTool, IOSignal changedSignal)
		{
			// Only values above zero act, so resetting a signal to 0 triggers nothing.
			if ((int)changedSignal.Value <= 0) {
				return;
			}
			
			if (changedSignal.Name == PMPickPlaceTool.GripIn)
			{
				SetGripState(scTool);
			}
			else if (changedSignal.Name == PMPickPlaceTool.ReleaseIn)
			{
				SetReleaseState(scTool);
			}
		}

		public override void OnSimulationStart(SmartComponent scTool)
		{
			ResetStateCache(scTool);

			// Reset signals in the same way as the RAPID main() procedure does
			scTool.IOSignals[PMPickPlaceTool.GripIn].Value = 0;
			scTool.IOSignals[PMPickPlaceTool.ReleaseIn].Value = 0;

			// Attempt to remove visual feedback item if this isn't the first time the station is run
			var item = scTool.GraphicComponents.OfType<SmartComponent>().FirstOrDefault(s => ComponentHelper.GetTypeName(s) == "PMItem" || ComponentHelper.GetTypeName(s) == "PMContainer");
			// Only the first matching component is removed.
			if (item != null)
			{
				var parentGraphic = item.Parent as IHasGraphicComponents;
				parentGraphic.GraphicComponents.Remove(item);
			}

			scTool.StateCache.Add("Attachment", null);
			scTool.StateCache.Add("ToolState", ToolState.Idle);
			scTool.StateCache.Add("PickConveyors", new SmartComponent[0]);
			scTool.StateCache.Add("PlaceConveyors", new SmartComponent[0]);

			ComponentHelper.SetupPickPlaceLogic(scTool);
		}

		public static Vector3 GetAttachLocation(SmartComponent scTool)
		{
			return ((Vector3)scTool.Properties["AttachLocation"].Value);
		}

		public static Vector3 GetAttachOrientation(SmartComponent scTool)
		{
			return ((Vector3)scTool.Properties["AttachOrientation"].Value);
		}

		public static void SetAttachLocation(SmartComponent scTool, Vector3 location)
		{
			scTool.Properties["AttachLocation"].Value = location;
		}

		public static void SetAttachOrientation(SmartComponent scTool, Vector3 orientation)
		{
			scTool.Properties["AttachOrientation"].Value = orientation;
		}

        internal static void AddWorkAreaConveyorToStateCache(SmartComponent scTool, SmartComponent scWorkArea)
        {
			var workAreaType = PMWorkAreaBase.GetWorkAreaType(scWorkArea);
			if (workAreaType == PMWorkAreaBase.WorkAreaType.None)
			{
				ComponentHelper.LogError("The type for workarea '{0}' is invalid", scWorkArea.DisplayName);
				return;
			}

			// Any valid type other than Pick is treated as Place.
			var cacheKey = workAreaType == PMWorkAreaBase.WorkAreaType.Pick ? "PickConveyors" : "PlaceConveyors";

			var conveyor = (SmartComponent)scWorkArea.Parent;

            // The cached array is copied into a list, and a new array is stored only when the
            // conveyor is not yet listed, so repeated calls add no duplicates.
            var conveyorsInCache = new List<SmartComponent>((SmartComponent[])scTool.StateCache[cacheKey]);

            if (!conveyorsInCache.Contains(conveyor))
            {
                conveyorsInCache.Add(conveyor);
                scTool.StateCache[cacheKey] = conveyorsInCache.ToArray();
            }
        }
        
		private void ChangeParent(SmartComponent childItem, SmartComponent newParent)
		{
			var oldParent = (IHasGraphicComponents)childItem.Parent;
			oldParent.GraphicComponents.Remove(childItem);
			newParent.GraphicComponents.Add(childItem);
		}

		private static void ResetStateCache(SmartComponent scTool)
		{
			scTool.StateCache.Clear();
		}

		private void SetGripState(SmartComponent scTool)
		{
			scTool.StateCache["ToolState"] = ToolState.Grip;
			// Before simulation start the cache is empty and the write above leaves one entry, so
			// gripping waits until OnSimulationStart has filled it.
			if (scTool.StateCache.Count > 1)
			{
				TryGrip(scTool);
			}
		}

		private void SetReleaseState(SmartComponent scTool)
		{
			scTool.StateCache["ToolState"] = ToolState.Release;
			TryRelease(scTool);
		}

		private void TryGrip(SmartComponent scTool)
		{
			var attachedItem = scTool.StateCache["Attachment"] as SmartComponent;

			// An item already held is kept; a second grip does nothing.
			if (attachedItem != null)
				return;

			var attachmentOffset = new Matrix4(GetAttachLocation(scTool), GetAttachOrientation(scTool));
			// The world attach point is the tool's global frame combined with the local offset
			// built from AttachLocation and AttachOrientation.
			var absAttachMatrix = scTool.Transform.GlobalMatrix * attachmentOffset;
			var absAttachPosition = absAttachMatrix.Translation;

			var itemInfo = ComponentHelper.FindClosestItem(scTool, absAttachPosition, Vector3.ZeroVector, (SmartComponent[])scTool.StateCache["PickConveyors"], PMWorkAreaBase.WorkAreaType.Pick);
			if (itemInfo.Item == null)
			{
				ComponentHelper.LogError("Failed to grip item by tool '{0}'. Ignoring...", scTool.DisplayName);
				return;
			}

			ChangeParent(itemInfo.Item, scTool);
			scTool.StateCache["Attachment"] = itemInfo.Item;

			// The item's local matrix under the tool is the attach offset combined with the
			// inverse of the offset FindClosestItem returned.
			itemInfo.Item.Transform.Matrix = attachmentOffset * itemInfo.OffsetPosition.Inverse();
		}

		private void TryRelease(SmartComponent scTool)
		{
			var attachedItem = scTool.StateCache["Attachment"] as SmartComponent;

			// With nothing attached a release does nothing.
			if (attachedItem == null)
				return;

			var attachmentOffset = new Matrix4(GetAttachLocation(scTool), GetAttachOrientation(scTool));
			var absAttachMatrix = scTool.Transform.GlobalMatrix * attachmentOffset;
			var absAttachPosition = absAttachMatrix.Translation;
			Vector3 attachedItemPosition = attachedItem.Transform.GlobalMatrix.Translation;

			var itemInfo = ComponentHelper.FindClosestItem(scTool, absAttachPosition, attachedItemPosition, (SmartComponent[])scTool.StateCache["PlaceConveyors"], PMWorkAreaBase.WorkAreaType.Place);
			if (itemInfo.Item == null)
			{
				// Don't log error, tool can be simulated to release item outside of release conveyor
				return;
			}

			// The held item becomes a child of the item found on the place conveyor, and its local
			// matrix becomes the offset returned for it.
			ChangeParent(attachedItem, itemInfo.Item);
			
			scTool.StateCache["Attachment"] = null;

			attachedItem.Transform.Matrix = itemInfo.OffsetPosition;
		}

		enum ToolState { Idle, Grip, Release }
	}
}
