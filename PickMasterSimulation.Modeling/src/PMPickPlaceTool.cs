using System;
using DRAVEVIO.Robotics;
using System.Collections.Generic;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulation.Modeling
{
    public class PMPickPlaceTool : SmartComponentCodeBehind
    {
        public const string TypeName = "PMPickPlaceTool";
        public const string GripIn = "GripIn";
        public const string ReleaseIn = "ReleaseIn";

        private enum ToolState
        {
            Idle,
            Grip,
            Release
        }

        #region Implementation of SmartComponentCodeBehind

        /// <summary>
        /// Handles changes of attached IOSignal's values.
        /// </summary>
        /// <param name="scTool">Parent SmartComponent.</param>
        /// <param name="changedSignal">Changed IOSignal.</param>
        public override void OnIOSignalValueChanged(SmartComponent scTool, IOSignal changedSignal)
        {
            // Only values above zero act; dropping a signal back to zero leaves the tool state as
            // it is.
            if ((int)changedSignal.Value > 0)
            {
                if (changedSignal.Name == GripIn)
                {
                    SetGripState(scTool);
                }
                else if (changedSignal.Name == ReleaseIn)
                {
                    SetReleaseState(scTool);
                }
            }
        }

        /// <summary>
        /// Called during the start of a simulation. Used to reset state cache.
        /// </summary>
        /// <param name="scTool">Parent SmartComponent.</param>
        public override void OnSimulationStart(SmartComponent scTool)
        {
            // The cache is cleared before the keys are added below, because Add throws on a key
            // that is already present from an earlier run.
            ResetStateCache(scTool);

            // Both inputs start low so that the first high value seen during the run is a real
            // grip or release request.
            scTool.IOSignals[GripIn].Value = 0;
            scTool.IOSignals[ReleaseIn].Value = 0;

            // An item or container still attached to the tool from an earlier run is removed
            // before the new run starts.
            SmartComponent scItem = scTool.GraphicComponents.OfType<SmartComponent>().FirstOrDefault(s => ComponentHelper.GetTypeName(s) == PMItem.TypeName ||
                                                                                                          ComponentHelper.GetTypeName(s) == PMContainer.TypeName);
            if (scItem != null)
            {
                IHasGraphicComponents parent = scItem.Parent as IHasGraphicComponents;
                parent.GraphicComponents.Remove(scItem);
            }

            scTool.StateCache.Add("Attachment", null);
            scTool.StateCache.Add("ToolState", ToolState.Idle);
            scTool.StateCache.Add("PickConveyors", new SmartComponent[] { });
            scTool.StateCache.Add("PlaceConveyors", new SmartComponent[] { });
            scTool.StateCache.Add("PickIndexedWorkAreas", new SmartComponent[] { });
            scTool.StateCache.Add("PlaceIndexedWorkAreas", new SmartComponent[] { });

            // Runs after the cache keys exist, since setup may add conveyors and work areas to the
            // lists stored under them.
            ComponentHelper.SetupPickPlaceLogic(scTool);
        }

        #endregion Implementation of SmartComponentCodeBehind

        /// <summary>
        /// Gets the position for attaching an item on the tool.
        /// </summary>
        public static Vector3 GetAttachLocation(SmartComponent scTool)
        {
            return (Vector3)scTool.Properties["AttachLocation"].Value;
        }

        /// <summary>
        /// Gets the rotaion for attaching an item on the tool.
        /// </summary>
        public static Vector3 GetAttachOrientation(SmartComponent scTool)
        {
            return (Vector3)scTool.Properties["AttachOrientation"].Value;
        }

        /// <summary>
        /// Gets the maximum height that the tool can grip items from.
        /// </summary>
        public static double GetPickLimit(SmartComponent scTool)
        {
            return (double)scTool.Properties["PickLimit"].Value;
        }

        /// <summary>
        /// Gets the minimum height that the tool can release items from.
        /// </summary>
        public static double GetPlaceLimit(SmartComponent scTool)
        {
            return (double)scTool.Properties["PlaceLimit"].Value;
        }

        /// <summary>
        /// Sets the position for attaching an item on the tool.
        /// </summary>
        public static void SetAttachLocation(SmartComponent scTool, Vector3 location)
        {
            scTool.Properties["AttachLocation"].Value = location;
        }

        /// <summary>
        /// Sets the rotaion for attaching an item on the tool.
        /// </summary>
        public static void SetAttachOrientation(SmartComponent scTool, Vector3 orientation)
        {
            scTool.Properties["AttachOrientation"].Value = orientation;
        }

        /// <summary>
        /// Sets the maximum height that the tool can grip items from.
        /// </summary>
        public static void SetPickLimit(SmartComponent scTool, double limit)
        {
            scTool.Properties["PickLimit"].Value = limit;
        }

        /// <summary>
        /// Sets the minimum height that the tool can release items from.
        /// </summary>
        public static void SetPlaceLimit(SmartComponent scTool, double limit)
        {
            scTool.Properties["PlaceLimit"].Value = limit;
        }

        /// <summary>
        /// Records the parent conveyor of the work area under the pick or place list, depending on
        /// the work area type. A conveyor already in the list is not added again.
        /// </summary>
        internal static void AddWorkAreaConveyorToStateCache(SmartComponent scTool, SmartComponent scWorkArea)
        {
            PMWorkAreaBase.WorkAreaType type = PMWorkAreaBase.GetWorkAreaType(scWorkArea);

            if (type == PMWorkAreaBase.WorkAreaType.Invalid)
            {
                ComponentHelper.LogError("The type for workarea '{0}' is invalid", scWorkArea.DisplayName);
                return;
            }

            string conveyors = type == PMWorkAreaBase.WorkAreaType.Pick ? "PickConveyors" : "PlaceConveyors";
            SmartComponent conveyor = (SmartComponent)scWorkArea.Parent;
            // The cached array is copied into a list and stored back as a new array, so an array
            // handed out earlier is never changed.
            List<SmartComponent> conveyors2 = new List<SmartComponent>((SmartComponent[])scTool.StateCache[conveyors]);

            if (!conveyors2.Contains(conveyor))
            {
                conveyors2.Add(conveyor);
                scTool.StateCache[conveyors] = conveyors2.ToArray();
            }
        }

        /// <summary>
        /// Like the conveyor variant, but the work area itself is stored, not its parent.
        /// </summary>
        internal static void AddWorkAreaIndexedToStateCache(SmartComponent scTool, SmartComponent scWorkArea)
        {
            PMWorkAreaBase.WorkAreaType type = PMWorkAreaBase.GetWorkAreaType(scWorkArea);

            if (type == PMWorkAreaBase.WorkAreaType.Invalid)
            {
                ComponentHelper.LogError("The type for workarea '{0}' is invalid", scWorkArea.DisplayName);
                return;
            }

            string indexedWorkAreas = type == PMWorkAreaBase.WorkAreaType.Pick ? "PickIndexedWorkAreas" : "PlaceIndexedWorkAreas";
            List<SmartComponent> indexedWorkAreas2 = new List<SmartComponent>((SmartComponent[])scTool.StateCache[indexedWorkAreas]);

            if (!indexedWorkAreas2.Contains(scWorkArea))
            {
                indexedWorkAreas2.Add(scWorkArea);
                scTool.StateCache[indexedWorkAreas] = indexedWorkAreas2.ToArray();
            }
        }

        /// <summary>
        /// Moves a child graphic component to another parent.
        /// </summary>
        private void ChangeParent(SmartComponent childItem, IHasGraphicComponents newParent)
        {
            // Assumes the child already has a parent that holds graphic components; a null parent
            // would throw.
            IHasGraphicComponents oldParent = (IHasGraphicComponents)childItem.Parent;
            oldParent.GraphicComponents.Remove(childItem);
            newParent.GraphicComponents.Add(childItem);
        }

        /// <summary>
        /// Resets the state cache. Values stored in the cache are valid only during a
        /// simulation and the cache must be cleared when a new simulation start.
        /// </summary>
        /// <param name="scTool">Parent SmartComponent.</param>
        private static void ResetStateCache(SmartComponent scTool)
        {
            scTool.StateCache.Clear();
        }

        /// <summary>
        /// Handles the grip state for the tool.
        /// </summary>
        private void SetGripState(SmartComponent scTool)
        {
            scTool.StateCache["ToolState"] = ToolState.Grip;

            if (scTool.StateCache.Count > 1)
            {
                TryGrip(scTool);
            }
        }

        /// <summary>
        /// Handles the release state for the tool.
        /// </summary>
        private void SetReleaseState(SmartComponent scTool)
        {
            scTool.StateCache["ToolState"] = ToolState.Release;

            // Release runs only when the cache holds more than the ToolState entry. This skips the
            // release when the keys from the simulation start are not present.
            if (scTool.StateCache.Count > 1)
            {
                TryRelease(scTool);
            }
        }

        /// <summary>
        /// Attempt to grip the item with this tool by finding the right item for this tool.
        /// </summary>
        private void TryGrip(SmartComponent scTool)
        {
            // A tool holding an attachment ignores further grip requests until it is released.
            SmartComponent scAttachment = scTool.StateCache["Attachment"] as SmartComponent;
            if (scAttachment != null)
                return;

            Matrix4 attachOffset = new Matrix4(GetAttachLocation(scTool), GetAttachOrientation(scTool));
            // World pose of the grip point: the tool's global matrix combined with the local
            // attach offset.
            Matrix4 globalAttachPos = scTool.Transform.GlobalMatrix * attachOffset;

            // Pick conveyors are searched first; indexed pick work areas are searched only when no
            // conveyor item is found.
            ItemPositionInfo nearestItem = ComponentHelper.FindClosestItemConveyor(scTool, globalAttachPos, null, (SmartComponent[])scTool.StateCache["PickConveyors"], PMWorkAreaBase.WorkAreaType.Pick);

            if (nearestItem.Item == null)
            {
                nearestItem = ComponentHelper.FindClosestItemIndexedWA(scTool, globalAttachPos, null, (SmartComponent[])scTool.StateCache["PickIndexedWorkAreas"], PMWorkAreaBase.WorkAreaType.Pick);
            }

            if (nearestItem.Item == null)
            {
                ComponentHelper.LogError("Failed to grip item by tool '{0}'. Ignoring...", scTool.DisplayName);
                return;
            }

            // The item's world pose is captured before reparenting, because moving it under the
            // tool changes what its local matrix means.
            Matrix4 globalItemPos = nearestItem.Item.Transform.GlobalMatrix;

            ChangeParent(nearestItem.Item, scTool);
            scTool.StateCache["Attachment"] = nearestItem.Item;
            // The position places the item's offset point at the tool's attach point. The rotation
            // keeps the item's world orientation, expressed relative to the tool.
            nearestItem.Item.Transform.Matrix = new Matrix4((attachOffset * nearestItem.OffsetPosition.Inverse()).Translation, (scTool.Transform.GlobalMatrix.Inverse() * globalItemPos).EulerZYX);
        }

        /// <summary>
        /// Attempt to place the item on the nearest work area if any, or to its mechanical unit.
        /// </summary>
        private void TryRelease(SmartComponent scTool)
        {
            // Release without an attachment does nothing.
            SmartComponent scAttachment = scTool.StateCache["Attachment"] as SmartComponent;
            if (scAttachment == null)
                return;

            Matrix4 attachOffset = new Matrix4(GetAttachLocation(scTool), GetAttachOrientation(scTool));
            Matrix4 globalAttachPos = scTool.Transform.GlobalMatrix * attachOffset;

            // The held item is passed to the search so it can be taken into account; conveyors are
            // searched before indexed work areas.
            ItemPositionInfo nearestItem = ComponentHelper.FindClosestItemConveyor(scTool, globalAttachPos, scAttachment, (SmartComponent[])scTool.StateCache["PlaceConveyors"], PMWorkAreaBase.WorkAreaType.Place);

            if (nearestItem.Item == null)
            {
                nearestItem = ComponentHelper.FindClosestItemIndexedWA(scTool, globalAttachPos, scAttachment, (SmartComponent[])scTool.StateCache["PlaceIndexedWorkAreas"], PMWorkAreaBase.WorkAreaType.Place);
            }

            if (nearestItem.Item != null)
            {
                Matrix4 globalAttachmentPos = scAttachment.Transform.GlobalMatrix;
            
                // On a conveyor the item goes into the motion container and keeps its world pose,
                // so it moves with the belt from that spot.
                if (ComponentHelper.GetTypeName(nearestItem.Item) == PMConveyor.TypeName)
                {
                    ChangeParent(scAttachment, PMConveyor.GetMotionContainer(nearestItem.Item));
                    scAttachment.Transform.GlobalMatrix = globalAttachmentPos;
                }
                else
                {
                    ChangeParent(scAttachment, nearestItem.Item);
                    // On other targets the item snaps to the offset position but keeps its world
                    // orientation relative to the target.
                    scAttachment.Transform.Matrix = new Matrix4(nearestItem.OffsetPosition.Translation, (nearestItem.Item.Transform.GlobalMatrix.Inverse() * globalAttachmentPos).EulerZYX);

                    if (ComponentHelper.GetTypeName(nearestItem.Item) == PMItem.TypeName)
                    {
                        // Placing onto another item also marks that target item as placed.
                        PMItemBase.SetPlaced(nearestItem.Item, true);
                    }
                }
            }
            else
            {
                Matrix4 globalAttachmentPos = scAttachment.Transform.GlobalMatrix;
            
                // With no target found, the item drops onto the tool's parent and keeps its world
                // pose.
                ChangeParent(scAttachment, (IHasGraphicComponents)scTool.Parent);
                scAttachment.Transform.GlobalMatrix = globalAttachmentPos;
            }

            // The released item is marked as placed whichever target received it.
            PMItemBase.SetPlaced(scAttachment, true);
            scTool.StateCache["Attachment"] = null;
        }
    }
}
