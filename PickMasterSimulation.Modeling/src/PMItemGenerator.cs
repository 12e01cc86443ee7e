/*
 * Turns a semicolon-separated list of product positions into a list of scenes. While a simulation
 * runs, it releases one scene each time the conveyor advances by the trigger distance or the
 * GenerateMultipleItemsIn input pulses. Start clears the component's StateCache and seeds it with
 * the calibration frame, the conveyor position, an empty product queue and the scene list; stop
 * clears it again, so every handler treats an empty cache as no simulation running. A released
 * scene's products join the queue, and GenerateNewItems either raises GenerateItemsIn or drops
 * each entry by the Stability percentage. Each ItemCopied rising edge then takes the front entry,
 * perturbs its pose and accepted flag, and places the copied item relative to the calibration
 * frame and offset.
 */
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;
using PickMasterSimulation.Modeling.RIS2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PickMasterSimulation.Modeling
{
    /// <summary>
    /// Generates items when the conveyor moves
    /// </summary>
    public class PMItemGenerator : SmartComponentCodeBehind
    {
        public const string TypeName = "PMItemGenerator";

        /// <summary>
        /// Signal names and the conveyor-position property name, looked up on the configuration
        /// component.
        /// </summary>
        public const string Active = "ActiveIn";
        public const string ConveyorPosition = "ConveyorPosition";
        public const string GenerateItems = "GenerateItemsIn";

        /// <summary>
        /// Acts only on rising values: ItemCopied places the front queued product on the item just
        /// copied, and GenerateMultipleItemsIn releases the next scene at once without waiting for
        /// conveyor travel.
        /// </summary>
        public override void OnIOSignalValueChanged(SmartComponent scConfiguration, IOSignal changedSignal)
        {
            // ignore falling edges
            if ((int)changedSignal.Value <= 0)
                return;

            if (changedSignal.Name == "ItemCopied")
            {
                HandleNewItem(scConfiguration);
            }
            else if (changedSignal.Name == "GenerateMultipleItemsIn")
            {
                // Ignores pulses while no simulation is running.
                if (scConfiguration.StateCache.Count == 0)
                    return;
                // Loads the next scene into the product queue before generating, so
                // GenerateNewItems counts the new entries.
                SetProductInfoList(scConfiguration);
                GenerateNewItems(scConfiguration);
            }

        }

        /// <summary>
        /// Releases one scene each time the conveyor has travelled a full trigger distance past the
        /// last trigger point.
        /// </summary>
        public override void OnPropertyValueChanged(SmartComponent component, DynamicProperty changedProperty, object oldValue)
        {
            if (component.StateCache.Count == 0)
                return;

            if (changedProperty.Name == ConveyorPosition)
            {
                double movement = (double)changedProperty.Value;
                double lastPos = (double)component.StateCache["LastConveyorPosition"];
                // A negative stored position is replaced by the current reading, and nothing is
                // generated on that change.
                if (lastPos < 0)
                {
                    component.StateCache["LastConveyorPosition"] = movement;
                }
                else if (movement - lastPos >= GetTriggerDistance(component))
                {
                    // Advances the trigger point by exactly one trigger distance rather than to
                    // the reading, so the overshoot carries over: with distance 0.5, last 0 and
                    // reading 0.6, the trigger point becomes 0.5 and AdjustPosition later shifts
                    // items by the remaining 0.1. A jump of several distances in one change still
                    // releases only one scene.
                    component.StateCache["LastConveyorPosition"] = lastPos + GetTriggerDistance(component);
                    SetProductInfoList(component);
                    GenerateNewItems(component);
                }
            }
        }

        /// <summary>
        /// Static, so RandomStability and RandomDeviation share one generator across all instances.
        /// </summary>
        private static Random random = new Random();

        /// <summary>
        /// The cache is cleared first, so UpdateSceneInfoCache finds no SceneInfos and rebuilds the
        /// scene list from the ProductInfos property. The empty ProductInfos list is the pending
        /// queue that SetProductInfoList appends to and HandleNewItem consumes.
        /// </summary>
        public override void OnSimulationStart(SmartComponent scConfiguration)
        {
            ResetStateCache(scConfiguration);
            // Captured once here and reused by HandleNewItem for every placed item.
            scConfiguration.StateCache.Add("ReferenceCalibrationFrame", ComponentHelper.GetWorkAreaGroupCalibrationFrame(GetPositionSource(scConfiguration)));
            // Starting from the current reading means the first trigger fires after one full
            // trigger distance of travel.
            scConfiguration.StateCache.Add("LastConveyorPosition", GetConveyorPosition(scConfiguration));

            scConfiguration.StateCache.Add("ProductInfos", new ProductInfo[0].ToList());
            UpdateSceneInfoCache(scConfiguration);
        }

        /// <summary>
        /// An empty cache makes every handler return early until the next start.
        /// </summary>
        public override void OnSimulationStop(SmartComponent scConfiguration)
        {
            ResetStateCache(scConfiguration);
        }

        /// <summary>
        /// Always reports Unknown.
        /// </summary>
        public override SimulationActorState QuerySimulationState(SmartComponent scItemGenerator)
        {
            return SimulationActorState.Unknown;
        }

        #region Properties

        /// <summary>
        /// Builds the item's target pose from the ObjectLocation and ObjectOrientation properties,
        /// which HandleNewItem sets just before calling this.
        /// </summary>
        public static Matrix4 GetObjectGenerationTransform(SmartComponent scConfiguration)
        {
            return new Matrix4(
                (Vector3)scConfiguration.Properties["ObjectLocation"].Value,
               (Vector3)scConfiguration.Properties["ObjectOrientation"].Value);
        }

        /// <summary>
        /// Returns null when the property holds anything other than a SmartComponent; the other
        /// getters cast directly and throw on a mismatched type.
        /// </summary>
        public static SmartComponent GetItemSource(SmartComponent scConfiguration)
        {
            return scConfiguration.Properties["ItemSource"].Value as SmartComponent;
        }

        public static SmartComponent GetPositionSource(SmartComponent scConfiguration)
        {
            return scConfiguration.Properties["PositionSource"].Value as SmartComponent;
        }

        /// <summary>
        /// Conveyor travel between scene releases, compared with ConveyorPosition differences and
        /// also used as the scene length when building scenes.
        /// </summary>
        public static double GetTriggerDistance(SmartComponent scConfiguration)
        {
            return (double)scConfiguration.Properties["TriggerDistance"].Value;
        }

        public static IHasGraphicComponents GetItemContainer(SmartComponent scConfiguration)
        {
            return scConfiguration.Properties["ItemContainer"].Value as IHasGraphicComponents;
        }

        public static bool GetRepeat(SmartComponent scConfiguration)
        {
            return (bool)scConfiguration.Properties["Repeat"].Value;
        }

        /// <summary>
        /// Percentage of queued products that GenerateNewItems signals; entries failing the roll
        /// are dropped.
        /// </summary>
        public static int GetStability(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["Stability"].Value;
        }

        /// <summary>
        /// Percentage of items whose orientation AdjustOrientation leaves unchanged.
        /// </summary>
        public static int GetOrientationStability(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["OrientationStability"].Value;
        }

        /// <summary>
        /// Lower bound in degrees of the random Z rotation; RandomDeviation treats the maximum as
        /// exclusive.
        /// </summary>
        public static int GetZOriDevMin(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["ZOriDevMin"].Value;
        }

        public static int GetZOriDevMax(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["ZOriDevMax"].Value;
        }

        /// <summary>
        /// Percentage chance that an item is marked rejected; at zero each product keeps its own
        /// Accepted flag.
        /// </summary>
        public static int GetRejectionRatio(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["RejectionRatio"].Value;
        }


        /// <summary>
        /// Percentage of items placed without the random X and Y offset.
        /// </summary>
        public static int GetPositionStability(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["PositionStability"].Value;
        }

        /// <summary>
        /// Bounds in millimetres of the random X offset, maximum exclusive; AdjustPosition divides
        /// by 1000.
        /// </summary>
        public static int GetXPosDevMin(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["XPosDevMin"].Value;
        }

        public static int GetXPosDevMax(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["XPosDevMax"].Value;
        }

        public static int GetYPosDevMin(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["YPosDevMin"].Value;
        }

        public static int GetYPosDevMax(SmartComponent scConfiguration)
        {
            return (int)scConfiguration.Properties["YPosDevMax"].Value;
        }

        public static void SetItemSource(SmartComponent scConfiguration, SmartComponent scItemSource)
        {
            scConfiguration.Properties["ItemSource"].Value = scItemSource;
        }

        public static void SetPositionSource(SmartComponent scConfiguration, SmartComponent scPositionSource)
        {
            scConfiguration.Properties["PositionSource"].Value = scPositionSource;
        }

        public static void SetTriggerDistance(SmartComponent scConfiguration, double distance)
        {
            scConfiguration.Properties["TriggerDistance"].Value = distance;
        }

        public static void SetItemContainer(SmartComponent scConfiguration, IHasGraphicComponents scItemContainer)
        {
            scConfiguration.Properties["ItemContainer"].Value = scItemContainer;
        }

        /// <summary>
        /// When true, each released scene is appended back to the scene list, so the sequence
        /// cycles.
        /// </summary>
        public static void SetRepeat(SmartComponent scConfiguration, bool bRepeat)
        {
            scConfiguration.Properties["Repeat"].Value = bRepeat;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// The offset is kept as text, written by SetOffset with ToString and parsed back here on
        /// every read.
        /// </summary>
        internal static Matrix4 GetOffset(SmartComponent scConfiguration)
        {
            Matrix4 result = new Matrix4();
            Matrix4.TryParse(scConfiguration.Properties["Offset"].Value.ToString(), out result);
            return result;
        }

        internal static void SetOffset(SmartComponent scConfiguration, Matrix4 offset)
        {
            scConfiguration.Properties["Offset"].Value = offset.ToString();
        }

        double GetConveyorPosition(SmartComponent scConfiguration)
        {
            return (double)scConfiguration.Properties[ConveyorPosition].Value;
        }

        /// <summary>
        /// Builds the scene list on first use if it is not yet in the cache.
        /// </summary>
        static List<SceneInfo> GetSceneInfoList(SmartComponent scConfiguration)
        {
            if (!scConfiguration.StateCache.ContainsKey("SceneInfos"))
            {
                UpdateSceneInfoCache(scConfiguration);
            }

            return ((List<SceneInfo>)scConfiguration.StateCache["SceneInfos"]);
        }

        /// <summary>
        /// Returns null when the cache has no ProductInfos, as before start and after stop; callers
        /// first check that the cache is filled.
        /// </summary>
        static List<ProductInfo> GetProductInfoList(SmartComponent scConfiguration)
        {
            if (!scConfiguration.StateCache.ContainsKey("ProductInfos"))
            {

                return null;
            }
            return ((List<ProductInfo>)scConfiguration.StateCache["ProductInfos"]);
        }

        /// <summary>
        /// Appends the front scene's products to the end of the pending queue, so entries left from
        /// an earlier scene stay ahead of them. An empty scene list does nothing; an empty scene
        /// adds nothing but still uses up a trigger.
        /// </summary>
        static void SetProductInfoList(SmartComponent component)
        {
            List<SceneInfo> sceneInfoList = GetSceneInfoList(component);
            if (sceneInfoList.Count == 0) return;

            var productInfos = ((List<ProductInfo>)component.StateCache["ProductInfos"] != null) ? 
                (List<ProductInfo>)component.StateCache["ProductInfos"] :
                new List<ProductInfo>();
            
            SceneInfo sceneInfo = sceneInfoList[0];
            for (int nC = 0; nC < sceneInfo.ProductList.Count; nC++)
            {
                productInfos.Add(sceneInfo.ProductList[nC]);
            }
            // With Repeat on, the front scene moves to the back: scenes A, B, C are released as A,
            // B, C, A, B, and so on.
            sceneInfoList.RemoveAt(0);
            if (GetRepeat(component))
                sceneInfoList.Add(sceneInfo);
        }

        /// <summary>
        /// Handles the logic when new item should be generated: Stability etc.
        /// </summary>
        /// <param name="scConfiguration"></param>
        static void HandleNewItem(SmartComponent scConfiguration)
        {
            // Returns early when no simulation is running or nothing is queued, so such copies are
            // neither moved nor marked.
            if (scConfiguration.StateCache.Count == 0) 
                return;

            var productInfos = GetProductInfoList(scConfiguration);

            if (productInfos.Count == 0) 
                return;

            
            // Get properties
            scConfiguration.Properties["ObjectLocation"].Value = productInfos[0].Location;
            // Both adjusters write their final values back into the properties that
            // GetObjectGenerationTransform reads below.
            AdjustPosition(scConfiguration, productInfos[0].Location); //Adjust position according to Position Uncertainty
            scConfiguration.Properties["ObjectOrientation"].Value = productInfos[0].Orientation;
            AdjustOrientation(scConfiguration, productInfos[0].Orientation); //Adjust orientation according to Orientation Uncertainty
            bool bAccepted = productInfos[0].Accepted;
            // A positive rejection ratio replaces the product's own Accepted flag with a random
            // roll.
            if (GetRejectionRatio(scConfiguration) > 0) 
                bAccepted = !RandomRejected(scConfiguration);
            
            // Dequeued only after every read from the front entry.
            productInfos.RemoveAt(0);
            //Copy item and set position accepted or not
            SmartComponent itemCopier = ComponentHelper.FindSmartComponentByType(scConfiguration, "RobotStudio.Services.Modeling.BuiltIn.Source").FirstOrDefault(c => c.Name == "ItemCopier");
            // The Source component named ItemCopier exposes the item it just copied in its Copy
            // property; that copy is the one placed here.
            GraphicComponent itemCopy = itemCopier.Properties["Copy"].Value as GraphicComponent;
            Matrix4 referenceFrame = (Matrix4)scConfiguration.StateCache["ReferenceCalibrationFrame"];
            Matrix4 referenceToOffset = referenceFrame.Inverse().Multiply(GetOffset(scConfiguration));
            Matrix4 relativeTarget = GetObjectGenerationTransform(scConfiguration);
            // Composes the calibration frame captured at start, the transform from that frame to
            // the offset, and the item's target pose, in that order.
            itemCopy.Transform.GlobalMatrix = referenceFrame * referenceToOffset * relativeTarget;

            // Marks the copy, then walks its children and hides every RejectSymbol graphic whether
            // or not the item is accepted. It looks directly inside top-level groups, and inside
            // groups within smart components within those groups.
            PMItemBase.SetAccepted((SmartComponent)itemCopy, bAccepted);
            foreach (var graphicObject in ((SmartComponent)itemCopy).GraphicComponents)
            {
                if (graphicObject is GraphicComponentGroup groupInCopy)
                {
                    foreach (var groupObject in groupInCopy.GraphicComponents)
                    {
                        if (groupObject is GraphicComponent rejectSymbol)
                        {                            
                            if (rejectSymbol.Name == "RejectSymbol")
                            {
                                rejectSymbol.Visible = false;
                            }
                            else if (groupObject is GraphicComponentGroup secondGroupInCopy)
                            {
                                // Reached only for a child that is a GraphicComponent not named
                                // RejectSymbol; its smart-component children are searched one
                                // level deeper.
                                foreach (var groupObjectInSecondGroup in secondGroupInCopy.GraphicComponents)
                                {
                                    if (groupObjectInSecondGroup is SmartComponent smartComponentPMRejectSymbol)
                                    {
                                        foreach (var graphicObjectInSeccondGroup in smartComponentPMRejectSymbol.GraphicComponents)
                                        {
                                            if (graphicObjectInSeccondGroup is GraphicComponentGroup thirdGroupInCopy)
                                            {
                                                foreach (var groupObjectInThirdGroup in thirdGroupInCopy.GraphicComponents)
                                                {
                                                    if (groupObjectInThirdGroup is GraphicComponent rejectSymbolInThirdGroup)
                                                    {
                                                        if (rejectSymbolInThirdGroup.Name == "RejectSymbol")
                                                        {
                                                            rejectSymbolInThirdGroup.Visible = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (graphicObject is SmartComponent pmItemInGroup && ComponentHelper.GetTypeName(pmItemInGroup) == "PMItem")
                {
                    // A PMItem directly under the copy gets the same accepted flag and the same
                    // RejectSymbol search.
                    PMItemBase.SetAccepted(pmItemInGroup, bAccepted);
                    foreach (var pmGraphicObject in ((SmartComponent)pmItemInGroup).GraphicComponents)
                    {
                        if (pmGraphicObject is GraphicComponentGroup groupInPMItem)
                        {
                            foreach (var groupObject in groupInPMItem.GraphicComponents)
                            {
                                if (groupObject is GraphicComponent rejectSymbol)
                                {
                                    if (rejectSymbol.Name == "RejectSymbol")
                                    {
                                        rejectSymbol.Visible = false;
                                    }
                                    else if (groupObject is GraphicComponentGroup secondGroupInPMItem)
                                    {
                                        foreach (var groupObjectInSecondGroup in secondGroupInPMItem.GraphicComponents)
                                        {
                                            if (groupObjectInSecondGroup is SmartComponent smartComponentPMRejectSymbol)
                                            {
                                                foreach (var graphicObjectInSeccondGroup in smartComponentPMRejectSymbol.GraphicComponents)
                                                {
                                                    if(graphicObjectInSeccondGroup is GraphicComponentGroup thirdGroupInPMItem)
                                                    {
                                                        foreach (var groupObjectInThirdGroup in thirdGroupInPMItem.GraphicComponents)
                                                        {
                                                            if (groupObjectInThirdGroup is GraphicComponent rejectSymbolInThirdGroup)
                                                            {
                                                                if (rejectSymbolInThirdGroup.Name == "RejectSymbol")
                                                                {
                                                                    rejectSymbolInThirdGroup.Visible = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                }
            }
        }

        #endregion
        /// <summary>
        /// Leaves the orientation as set with a chance of OrientationStability percent. Otherwise
        /// it adds a random Z rotation in degrees, converted to radians, to the Euler angles and
        /// stores the result through a quaternion's EulerXYZ. Example: with stability 80 any roll
        /// from 0 to 79 returns; a deviation of 30 adds about 0.524 rad to z.
        /// </summary>
        static void AdjustOrientation(SmartComponent scConfiguration, Vector3 defaultOrientation)
        {

            if (RandomStability(100) < GetOrientationStability(scConfiguration))
                return;
            int ZDeviation = RandomDeviation(GetZOriDevMin(scConfiguration), GetZOriDevMax(scConfiguration));
            Vector3 Rotation = defaultOrientation;
            double angle = Math.PI * ZDeviation / 180;
            Quaternion quaternion = new Quaternion(Rotation.x, Rotation.y, Rotation.z + angle);
            scConfiguration.Properties["ObjectOrientation"].Value = quaternion.EulerXYZ;
        }

        /// <summary>
        /// Shifts the product along x by how far the conveyor has moved past the last trigger
        /// point, then adds random X and Y offsets unless the stability roll succeeds. Example:
        /// trigger point 0.5, conveyor 0.56 and x 0.1 give 0.16; an X deviation of 5 then adds
        /// 0.005.
        /// </summary>
        static void AdjustPosition(SmartComponent scConfiguration, Vector3 defaultPosition)
        {
                Vector3 Location = defaultPosition;
                Location.x = Location.x + ((double)scConfiguration.Properties[ConveyorPosition].Value - (double)scConfiguration.StateCache["LastConveyorPosition"]);
            if (RandomStability(100) >= GetPositionStability(scConfiguration))
            {
                int XDeviation = RandomDeviation(GetXPosDevMin(scConfiguration), GetXPosDevMax(scConfiguration));
                int YDeviation = RandomDeviation(GetYPosDevMin(scConfiguration), GetYPosDevMax(scConfiguration));
                //Transform from mm to m
                Location.x = Location.x + XDeviation/1000f;
                Location.y = Location.y + YDeviation/1000f;
            }
            scConfiguration.Properties["ObjectLocation"].Value = Location;                      
        }
        #region Helper Methods

        /// <summary>
        /// Returns true if item should be rejected
        /// </summary>
        private static bool RandomRejected(SmartComponent scConfiguration)
        {
            // With a ratio of 20, twenty of the rolls 0 to 99 fall below it, so about one item in
            // five is rejected.
            return RandomStability(100) < GetRejectionRatio(scConfiguration);
        }

        void ResetStateCache(SmartComponent scConfiguration)
        {
            scConfiguration.StateCache.Clear();
        }

        /// <summary>
        /// Parses the ProductInfos property into products, splitting on semicolons and skipping
        /// empty parts. It then groups them into scenes one trigger distance long and appends those
        /// to the SceneInfos list.
        /// </summary>
        static void UpdateSceneInfoCache(SmartComponent scConfiguration)
        {
            if (!scConfiguration.StateCache.ContainsKey("SceneInfos"))
            {
                scConfiguration.StateCache.Add("SceneInfos", new SceneInfo[0].ToList());
            }

            var productInfoStrings = ((string)scConfiguration.Properties["ProductInfos"].Value).Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            var productInfos = new List<ProductInfo>();
            
            try
            {
                foreach (string productInfo in productInfoStrings)
                {
                    var productInfoItem = new ProductInfo(productInfo);
                    productInfos.Add(productInfoItem);
                }
            }
            catch
            {
                // The exception ends the loop, so entries parsed before the bad one are kept and
                // later ones are lost.
                ComponentHelper.LogError("Wrong format of product string for '{0}'!", scConfiguration.DisplayName);
            }

            List<SceneInfo> sceneInfoList = PMItemGenerator.GetSceneInfoList(scConfiguration);
            // Grows by one trigger distance each time a pass meets a product further back than it
            // reaches, widening the range of negative x that the next pass accepts.
            double triggerDistance = GetTriggerDistance(scConfiguration);

            // The loop below walks from the end of the sorted list and ends a pass at the first
            // product outside the window, so the ProductInfo ordering decides which products share
            // a scene.
            productInfos.Sort();

            // Scene index of the latest shifted product, used to insert empty scenes for skipped
            // indices.
            int sceneInfoCount = 0;
            while (productInfos.Count > 0)
            {
                int prev_sceneInfoCount = 0;

                SceneInfo sceneInfo = new SceneInfo();

                for (var nC = productInfos.Count - 1; nC >= 0; nC--)
                {
                    // Products at x of zero or more join the current scene unchanged.
                    if (productInfos[nC].Location.x >= 0)                       //Within current frame 
                    {
                        sceneInfo.AddProductInfo(productInfos[nC]);
                        productInfos.RemoveAt(nC);
                    }
                    else if (-1 * productInfos[nC].Location.x <= triggerDistance) //Within next frame               
                    {
                        // Products behind the start but inside the window get the index floor(-x /
                        // distance) + 1 and are moved forward by that many distances. With
                        // distance 0.5, x of -0.2 gives index 1 and new x 0.3; x of -0.7 gives
                        // index 2 and new x 0.3.
                        prev_sceneInfoCount = (int)(-1 * productInfos[nC].Location.x / GetTriggerDistance(scConfiguration)) + 1; //Next scene in list
                        // Adds one empty scene for each index skipped since the last shifted
                        // product, so index 2 after 0 adds one; these go in before the current
                        // scene is appended.
                        for (int i = 1; i < prev_sceneInfoCount - sceneInfoCount; i++)
                        {
                            sceneInfoList.Add(new SceneInfo());
                        }
                        sceneInfoCount = prev_sceneInfoCount;
                        double new_x = prev_sceneInfoCount * GetTriggerDistance(scConfiguration) + productInfos[nC].Location.x;
                        double new_y = productInfos[nC].Location.y;
                        double new_z = productInfos[nC].Location.z;
                        productInfos[nC].Location = new Vector3(new_x, new_y, new_z);
                        sceneInfo.AddProductInfo(productInfos[nC]);
                        productInfos.RemoveAt(nC);
                    }
                    else//Within next frame not generated yet                   
                    {
                        // A product beyond the window ends this pass; the widened window lets a
                        // later pass take it.
                        triggerDistance += GetTriggerDistance(scConfiguration);
                        break;
                    }
                }
                // Only passes that collected products append a scene.
                if (sceneInfo.ProductList.Count != 0)
                    sceneInfoList.Add(sceneInfo);
            }

        }
        /// <summary>
        /// Rolls once for each product queued at the time of the call. A roll below Stability sets
        /// the GenerateItemsIn output to 1 and leaves the entry queued for HandleNewItem; otherwise
        /// the front entry is dropped. Stability 100 signals every entry and 0 drops them all. It
        /// uses its own Random rather than the shared field.
        /// </summary>
        void GenerateNewItems(SmartComponent component)
        {
            int stability = GetStability(component);
            int numberOfItems = GetProductInfoList(component).Count;
            Random random = new Random();
           
            for (int nC = 0; nC < numberOfItems; nC++)
            {
                int nRand = random.Next(100); ;
                if (nRand < stability)
                    component.IOSignals[PMItemGenerator.GenerateItems].Value = 1;
                else
                    GetProductInfoList(component).RemoveAt(0);                      
            }
        }
        /// <summary>
        /// Returns a value from 0 to max - 1; a max of 0 or below returns 0.
        /// </summary>
        private static int RandomStability(int max)
        {
            if (max < 0)
                return 0;
                  
            int rnd = random.Next(max);
            return rnd;
            
        }

        /// <summary>
        /// Returns a value from min to max - 1; min equal to max returns min, and min above max
        /// returns 0 instead of throwing.
        /// </summary>
        private static int RandomDeviation(int min, int max)
        {
            if (min > max)
                return 0;
            int rnd = random.Next(min, max);
            return rnd;
        }
        #endregion
    }
}
