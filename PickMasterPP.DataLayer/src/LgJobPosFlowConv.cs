/*
 * Models one conveyor position flow inside a job. Its Name and ID come from a referenced
 * LgPosFlowConv, and it carries its own conveyor, a trigger distance and a position filter
 * distance, used with the inherited Distribution and DistributorMap. AutoCorrectJobConvFlow
 * realigns the conveyor and drops work areas the referenced flow no longer lists. CreateSC imports
 * a smart component into the station and feeds it camera, sensor and trigger settings. Save and
 * LoadData round-trip the job settings, and ExportToPMProject writes a PositionSource element
 * whose GUI position comes from GetPmXCoordinate and GetPmYCoordinate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using System.Xml;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using System.Windows.Forms;

namespace PickMasterPP.DataLayer
{
    public class LgJobPosFlowConv : LgJobPosFlowBase, IExportToPM, ISerXML
    {
        /// <summary>
        /// Name and ID are read through this reference, so without it both are empty strings.
        /// </summary>
        public LgPosFlowConv RefLgConvFlow { get; set; }
        public LgJobConveyor Conveyor { get; set; }
        /// <summary>
        /// Divided by 1000 before it reaches the smart component; it starts at 150 when built from
        /// a flow and falls back to 500 when missing on load.
        /// </summary>
        public int TrigDistance { get; set; }
        public int PosFilterDistance { get; set; }

        public override string Name
        {
            get
            {
                if (this.RefLgConvFlow != null)
                {
                    return this.RefLgConvFlow.Name;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// LgJobPosFlowBaseCollection.CloneFrom matches flows by this value, so it is only as
        /// unique as the referenced flow IDs.
        /// </summary>
        public override string ID
        {
            get
            {
                if (this.RefLgConvFlow != null)
                {
                    return this.RefLgConvFlow.ID;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Leaves every reference null; Clone fills the new object through CloneFrom, and LoadData
        /// fills it from XML.
        /// </summary>
        public LgJobPosFlowConv()
        {

        }

        /// <summary>
        /// Starts with a trigger distance of 150 and a position filter distance of 0, which turns
        /// no position filtering on.
        /// </summary>
        public LgJobPosFlowConv(LgPosFlowConv posFlowConv, LgJobConveyor jobConveyor)
        {
            this.RefLgConvFlow = posFlowConv;
            this.TrigDistance = 150;
            this.PosFilterDistance = 0;
            this.Conveyor = jobConveyor;
        }

        /// <summary>
        /// 參考物件的某些屬性不存在時加以修正以避免錯誤
        /// 1.修正Conveyor
        /// 2.修正WorkArea
        /// </summary>
        public void AutoCorrectJobConvFlow()
        {
            // If the referenced flow now uses a different conveyor, the job conveyor is repointed
            // to that conveyor.
            if (this.RefLgConvFlow.Conveyor != this.Conveyor.RefLgConveyor)
            {
                this.Conveyor.RefLgConveyor = this.RefLgConvFlow.Conveyor;
            }

            // Work areas to drop are collected first and removed afterwards, so WorkAreaMap is not
            // changed while its keys are being enumerated.
            LgJobWABaseCollection removeWAs = new LgJobWABaseCollection();
            foreach (LgJobWABase workarea in this.Distribution.WorkAreaMap.Keys)
            {
                // A work area stays only if the referenced flow's ConvWAs still contain its
                // RefLgConvWA.
                if (!this.RefLgConvFlow.ConvWAs.Contains((workarea as LgJobConvWA).RefLgConvWA))
                {
                    removeWAs.Add(workarea);
                }
            }

            foreach (LgJobConvWA wa in removeWAs)
            {
                RemoveWorkArea(wa);
            }
        }

        public void CreateSC()
        {
            //Load SC
            string directory = Helper.PPLibFolderSc;
            // Any exception below is logged and swallowed, so a failure part way leaves
            // VirtualPosFlow only partly set up and the caller gets no error.
            try
            {

                // Camera detection imports the vision component and attaches it to the virtual
                // camera; any other detection imports the predefined component with no camera or
                // light wiring.
                if (this.RefLgConvFlow.Detection.Detection == DetectionType.Camera)
                {
                    this.VirtualPosFlow = Helper.ImportGCAsLineChild(directory + "PMVision.rslib", PPProject.Project.SCLineUniqueId) as SmartComponent;
                    (this.RefLgConvFlow.Detection.Camera.VirtualCamera as Part).Attach(this.VirtualPosFlow, true, Matrix4.Identity);

                    Station station = Helper.GetStation();
                    // A new spotlight is made, added to the station and enabled only when the
                    // camera has none or the station no longer has a light with its UniqueId;
                    // otherwise the existing light is reused.
                    if (this.RefLgConvFlow.Detection.Camera.SpotLight == null || Helper.GetLightFromStationByUniqueID(this.RefLgConvFlow.Detection.Camera.SpotLight.UniqueId) == null)
                    {
                        this.RefLgConvFlow.Detection.Camera.SpotLight = new Light(LightType.Spotlight);
                        station.Lights.Add(this.RefLgConvFlow.Detection.Camera.SpotLight);
                        this.RefLgConvFlow.Detection.Camera.SpotLight.Enabled = true;
                        this.RefLgConvFlow.Detection.Camera.SpotLight.Direction = new Vector3(0, 0, 1);
                    }
                    
                    this.RefLgConvFlow.Detection.Camera.SpotLight.Name = this.RefLgConvFlow.Detection.Camera.Name;
                    // Range is the camera height above the conveyor top, clamped at 0; for
                    // example, camera z 1.2 and conveyor height 700 give 1.2 - 0.7 = 0.5.
                    this.RefLgConvFlow.Detection.Camera.SpotLight.Range = Math.Max(0, this.RefLgConvFlow.Detection.Camera.VirtualCamera.Transform.Matrix.Translation.z - (double)(this.RefLgConvFlow.Conveyor.Height / 1000d));
                    // The full cone angle covers the conveyor width at that range: 2 * atan((Width
                    // / 2000) / Range). Width 600 and range 0.5 give 2 * atan(0.6) ≈ 1.08 rad, and
                    // a range of 0 makes the ratio infinite and the angle pi.
                    this.RefLgConvFlow.Detection.Camera.SpotLight.SpotAngle = 2 * Math.Atan(((double)this.RefLgConvFlow.Conveyor.Width / 2000) / (double)this.RefLgConvFlow.Detection.Camera.SpotLight.Range);
                    // The light's pose relative to the camera is an offset of -0.2 along z with a
                    // rotation of (0, pi, 0).
                    Matrix4 pose = new Matrix4(new Vector3(0, 0, -0.2), new Vector3(0, Math.PI, 0));

                    (this.RefLgConvFlow.Detection.Camera.VirtualCamera as Part).Attach(this.RefLgConvFlow.Detection.Camera.SpotLight, true, pose);
                    this.VirtualPosFlow.Properties["SpotLight"].Value = this.RefLgConvFlow.Detection.Camera.SpotLight;
                    // The vision window bounds are divided by 1000 before they reach the
                    // component, in the same way as the conveyor height above.
                    this.VirtualPosFlow.Properties["Entry"].Value = this.RefLgConvFlow.Detection.Camera.VisionWindow.Entry / 1000d;
                    this.VirtualPosFlow.Properties["Exit"].Value = this.RefLgConvFlow.Detection.Camera.VisionWindow.Exit / 1000d;
                    this.VirtualPosFlow.Properties["Left"].Value = this.RefLgConvFlow.Detection.Camera.VisionWindow.Left / 1000d;
                    this.VirtualPosFlow.Properties["Right"].Value = this.RefLgConvFlow.Detection.Camera.VisionWindow.Right / 1000d;
                    this.VirtualPosFlow.Properties["LimitVisionWidth"].Value = this.RefLgConvFlow.Detection.Camera.EnableCameraWidth;                    

                }
                else
                {
                    this.VirtualPosFlow = Helper.ImportGCAsLineChild(directory + "PMPredefined.rslib", PPProject.Project.SCLineUniqueId) as SmartComponent;
                    
                }

                // The sensor is optional, and without one the PlaneSensor property is set to null.
                if (this.RefLgConvFlow.Detection.Sensor != null)
                {
                    this.VirtualPosFlow.Properties["PlaneSensor"].Value = this.RefLgConvFlow.Detection.Sensor.VirtualIOSensor;
                }
                else
                {
                    this.VirtualPosFlow.Properties["PlaneSensor"].Value = null;
                }

                // The trigger is passed as its enum name.
                this.VirtualPosFlow.Properties["TriggerType"].Value = this.RefLgConvFlow.Detection.Trigger.ToString();

                // A distance is set only for distance triggering, as TrigDistance / 1000f; for
                // example, 150 gives 0.15.
                if (this.RefLgConvFlow.Detection.Trigger == TriggerType.Distance)
                {
                    this.VirtualPosFlow.Properties["TriggerDistance"].Value = (double)(this.TrigDistance / 1000f);
                }
                // Links the component to this flow's ID, which is empty when RefLgConvFlow is
                // null.
                this.VirtualPosFlow.Properties["Id"].Value = ID;
            }
            catch (System.Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        public override LgJobPosFlowBase Clone()
        {
            // Builds a blank instance and copies through CloneFrom, so cloning and in-place
            // updating share one copy path.
            LgJobPosFlowConv newObj = new LgJobPosFlowConv();
            newObj.CloneFrom(this);
            return newObj;
        }

        public override void CloneFrom(BaseObject bo)
        {
            // Base state is copied first; when the source is not an LgJobPosFlowConv, nothing else
            // is copied.
            base.CloneFrom(bo);
            LgJobPosFlowConv lgJobPosFlowConv = bo as LgJobPosFlowConv;
            if (lgJobPosFlowConv == null)
            {
                return;
            }

            // The referenced flow is shared with the source, while the conveyor is replaced by the
            // result of the source conveyor's Clone.
            this.RefLgConvFlow = lgJobPosFlowConv.RefLgConvFlow;
            this.TrigDistance = lgJobPosFlowConv.TrigDistance;
            this.PosFilterDistance = lgJobPosFlowConv.PosFilterDistance;
            this.Conveyor = lgJobPosFlowConv.Conveyor.Clone();
        }

        /// <summary>
        /// 主要是給ExportToPMProject時，輸出XY座標使用。
        /// </summary>
        /// <returns></returns>
        public int GetPmXCoordinate()
        {
            // Takes the X of the work area with the lowest Order and subtracts 70. For example,
            // orders 2 (X 300) and 1 (X 200) give 200 - 70 = 130; with no work areas the result is
            // -70, and an Order of 1000 or more is never picked.
            List<LgJobWABase> was = this.GetWorkAreas();
            int minOrder = 1000;
            int retValue = 0;
            foreach (LgJobWABase wa in was)
            {
                if ((wa as LgJobConvWA).RefLgConvWA.Order < minOrder)
                {
                    minOrder = (wa as LgJobConvWA).RefLgConvWA.Order;
                    retValue = (wa as LgJobConvWA).RefLgConvWA.GetPmXCoordinate();
                }
            }

            return retValue - 70;
        }

        public int GetPmYCoordinate()
        {
            // Uses the first work area in list order, not the lowest Order, and adds 15; an empty
            // list throws, which ExportToPMProject avoids by returning early.
            return (this.GetWorkAreas()[0] as LgJobConvWA).RefLgConvWA.GetPmYCoordinate() + 15;
        }

        /// <summary>
        /// 找出最後一個被使用的WorkArea
        /// </summary>
        /// <returns></returns>
        public LgConvWA GetLastWA()
        {
            // Counts only LgJobConvWA keys that pass IsWAUsed. The highest Order wins, ties keep
            // the first one met, negative orders are never picked, and null comes back when no
            // work area is used.
            int maxOrder = -1;
            LgConvWA retValue = null;
            foreach (LgJobWABase workarea in this.Distribution.WorkAreaMap.Keys)
            {
                if (workarea is LgJobConvWA && IsWAUsed(workarea))
                {
                    if ((workarea as LgJobConvWA).RefLgConvWA.Order > maxOrder)
                    {
                        maxOrder = (workarea as LgJobConvWA).RefLgConvWA.Order;
                        retValue = (workarea as LgJobConvWA).RefLgConvWA;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// 找出第一個被使用的WorkArea
        /// </summary>
        /// <returns></returns>
        public LgConvWA GetFirstWA()
        {
            // The mirror of GetLastWA: the lowest Order below 1000 wins, and null comes back when
            // no work area is used.
            int minOrder = 1000;
            LgConvWA retValue = null;
            foreach (LgJobWABase workarea in this.Distribution.WorkAreaMap.Keys)
            {
                if (workarea is LgJobConvWA && IsWAUsed(workarea))
                {
                    if ((workarea as LgJobConvWA).RefLgConvWA.Order < minOrder)
                    {
                        minOrder = (workarea as LgJobConvWA).RefLgConvWA.Order;
                        retValue = (workarea as LgJobConvWA).RefLgConvWA;
                    }
                }
            }

            return retValue;
        }

        public void ExportToPMLine(System.Xml.XmlDocument dom, XmlElement parentNode)
        {
            // nothing to do
        }

        public void ExportToPMProject(System.Xml.XmlDocument dom, XmlElement parentNode)
        {
            // A flow with no work areas writes nothing at all.
            if (this.GetWorkAreas().Count() == 0)
            {
                return;
            }

            List<LgJobConvWA> wasList = new List<LgJobConvWA>();
            // Stays true only if every LgJobConvWA key has SourceType Pick; further down it
            // decides between pick ids and other ids.
            bool allWAsISAMD = true;
            foreach (LgJobWABase wa in Distribution.WorkAreaMap.Keys)
            {
                if (wa is LgJobConvWA)
                {
                    wasList.Add(wa as LgJobConvWA);
                    if ((wa as LgJobConvWA).RefLgConvWA.SourceType != WaSourceType.Pick)
                    {
                        allWAsISAMD = false;
                    }
                }
            }
            // Sorted with the work areas' own comparison; this order sets the WorkAreaOrder
            // element below.
            wasList.Sort();

            XmlElement posSrcEle = SaveObjectHead(dom, parentNode, "PositionSource");
            XmlElement ePosFlowGui = XmlHelper.AddElement(dom, posSrcEle, "Gui");
            // The GUI box sits at the coordinates derived from the work areas and has a fixed size
            // of 53 by 50.
            XmlHelper.AddElement(dom, ePosFlowGui, "X", GetPmXCoordinate());
            XmlHelper.AddElement(dom, ePosFlowGui, "Y", GetPmYCoordinate());
            XmlHelper.AddElement(dom, ePosFlowGui, "Width", 53);
            XmlHelper.AddElement(dom, ePosFlowGui, "Heigth", 50);
            XmlHelper.AddElement(dom, ePosFlowGui, "ShowName", "true");

            if (this.RefLgConvFlow.Detection.Detection != DetectionType.Camera)
            {
                // Type 1 is written for any detection other than camera, and Type 0 for camera.
                XmlHelper.AddElement(dom, posSrcEle, "Type", 1);
            }
            else
            {
                XmlHelper.AddElement(dom, posSrcEle, "Type", 0);
            }

            // Without a camera, the Camera element holds the empty GUID and Simulated is false.
            string cameraID = Guid.Empty.ToString();
            string simulated = "false";
            if (this.RefLgConvFlow.Detection.Camera != null)
            {
                cameraID = this.RefLgConvFlow.Detection.Camera.ID;
                simulated = "true";
            }
            XmlHelper.AddElement(dom, posSrcEle, "Camera", cameraID);
            XmlHelper.AddElement(dom, posSrcEle, "Simulated", simulated);
            XmlHelper.AddElement(dom, posSrcEle, "AutoTriggerDist", "true");
            XmlHelper.AddElement(dom, posSrcEle, "ManualTriggerDist", this.TrigDistance);
            XmlHelper.AddElement(dom, posSrcEle, "TriggerType", (int)this.RefLgConvFlow.Detection.Trigger);
            XmlHelper.AddElement(dom, posSrcEle, "PosFilterDist", this.PosFilterDistance);
            XmlHelper.AddElement(dom, posSrcEle, "OverlapFilterDist", 10);
            XmlHelper.AddElement(dom, posSrcEle, "PosFilterSameLevel", "true");

            // The same detected objects feed the Predefined object, the distribution elements and
            // the simulation models.
            BaseObjectCollection distObjs = this.Distribution.DetectedObjects;
            XmlElement ePredefined = XmlHelper.AddElement(dom, posSrcEle, "Predefined");
            // Non-camera flows name the first detected object, and camera flows write the empty
            // GUID; both write a zero position.
            if (this.RefLgConvFlow.Detection.Detection != DetectionType.Camera)
            {
                string name = string.Empty;
                // With no detected objects, the name stays empty.
                if (distObjs.Count != 0)
                {
                    BaseObject bo = distObjs.OfType<BaseObject>().FirstOrDefault() as BaseObject;
                    // With an IO trigger, a container pattern uses its IO pick id when all work
                    // areas pick and its IO place id otherwise.
                    if (bo is ContainerPattern && this.RefLgConvFlow.Detection.Trigger == TriggerType.IO)
                    {
                        if (allWAsISAMD)
                        {
                            name = (bo as ContainerPattern).IOPickId;
                        }
                        else
                        {
                            name = (bo as ContainerPattern).IOPlaceId;
                        }
                    }
                    else if (bo is ContainerPattern & allWAsISAMD)
                    {
                        name = (bo as ContainerPattern).PickId;
                    }
                    else
                    {
                        name = bo.ID;
                    }
                }
                XmlHelper.AddElement(dom, ePredefined, "Object", name);
                XmlElement ePosition = XmlHelper.AddElement(dom, ePredefined, "Position");
                XmlHelper.AddElement(dom, ePosition, "X", 0);
                XmlHelper.AddElement(dom, ePosition, "Y", 0);
                XmlHelper.AddElement(dom, ePosition, "Z", 0);
                XmlHelper.AddElement(dom, ePosition, "AngleZ", 0);
            }
            else
            {
                XmlHelper.AddElement(dom, ePredefined, "Object", Guid.Empty.ToString());
                XmlElement ePosition = XmlHelper.AddElement(dom, ePredefined, "Position");
                XmlHelper.AddElement(dom, ePosition, "X", 0);
                XmlHelper.AddElement(dom, ePosition, "Y", 0);
                XmlHelper.AddElement(dom, ePosition, "Z", 0);
                XmlHelper.AddElement(dom, ePosition, "AngleZ", 0);
            }
            XmlHelper.AddElement(dom, posSrcEle, "ExternalSensor", Guid.Empty.ToString());
            XmlHelper.AddElement(dom, posSrcEle, "ExternalSyncTune", 0);

            // Writes one Id per work area, in the sorted order.
            XmlElement eWorkAreaOrder = XmlHelper.AddElement(dom, posSrcEle, "WorkAreaOrder");
            foreach (LgJobConvWA wa in wasList)
            {
                XmlHelper.AddElement(dom, eWorkAreaOrder, "Id", wa.ID);
            }

            // Distribution
            this.Distribution.ExportToPMProject(dom, posSrcEle);

            // Each item adds one element per distributor, whether it is detected directly or used
            // by a container pattern: Level 2 for an accepted distributor and 1 for a rejected
            // one.
            XmlElement eDistribution = XmlHelper.AddElement(dom, posSrcEle, "Distribution");
            XmlHelper.AddElement(dom, eDistribution, "LoadBalancing", "true");
            XmlHelper.AddElement(dom, eDistribution, "ATC", "true");

            foreach (BaseObject baseObj in distObjs)
            {
                if (baseObj is Item)
                {
                    // Items without an entry in DistributorMap add nothing.
                    if (this.DistributorMap.ContainsKey(baseObj as Item))
                    {
                        foreach (Distributor dist in this.DistributorMap[baseObj as Item])
                        {
                            XmlElement eDistEle = XmlHelper.AddElement(dom, eDistribution, "DistributionElement");
                            XmlHelper.AddElement(dom, eDistEle, "Item", baseObj.ID);
                            if (dist.Accepted)
                            {
                                XmlHelper.AddElement(dom, eDistEle, "Level", 2);
                            }
                            else
                            {
                                XmlHelper.AddElement(dom, eDistEle, "Level", 1);
                            }
                            XmlHelper.AddElement(dom, eDistEle, "Distributor", dist.Id);
                        }
                    }
                }
                else if (baseObj is ContainerPattern)
                {
                    foreach (Item item in (baseObj as ContainerPattern).UsedItems)
                    {
                        // Container items are looked up in the map by ID through
                        // GetItemFromDistributorMapById; an item with no entry adds nothing.
                        Item usedMapItem = GetItemFromDistributorMapById(item.ID);
                        if (usedMapItem != null)
                        {
                            foreach (Distributor dist in this.DistributorMap[usedMapItem])
                            {
                                XmlElement eDistEle = XmlHelper.AddElement(dom, eDistribution, "DistributionElement");
                                XmlHelper.AddElement(dom, eDistEle, "Item", item.ID);
                                if (dist.Accepted)
                                {
                                    XmlHelper.AddElement(dom, eDistEle, "Level", 2);
                                }
                                else
                                {
                                    XmlHelper.AddElement(dom, eDistEle, "Level", 1);
                                }
                                XmlHelper.AddElement(dom, eDistEle, "Distributor", dist.Id);
                            }
                        }
                    }
                }
            }

            XmlHelper.AddElement(dom, posSrcEle, "Models");

            // Models stays empty. SimModels gets one model per detected object only when a camera
            // exists, named SimModel1, SimModel2 and so on, with a new GUID generated on each
            // export.
            XmlElement eModels = XmlHelper.AddElement(dom, posSrcEle, "SimModels");
            if (this.RefLgConvFlow.Detection.Camera != null)
            {
                int modelIndex = 0;
                foreach (BaseObject baseObj in distObjs)
                {
                    XmlElement eModel = XmlHelper.AddElement(dom, eModels, "Model");
                    XmlHelper.AddAttribute(dom, eModel, "Name", "SimModel" + (++modelIndex).ToString());
                    XmlHelper.AddAttribute(dom, eModel, "Id", Guid.NewGuid().ToString());
                    XmlHelper.AddAttribute(dom, eModel, "Type", 4);
                    XmlHelper.AddElement(dom, eModel, "Camera", this.RefLgConvFlow.Detection.Camera.ID);
                    // for compatibility
                    if (baseObj is ContainerPattern)
                    {
                        // A container pattern exports its PickId when all work areas pick and its
                        // own ID otherwise.
                        if (allWAsISAMD)
                        {
                            XmlHelper.AddElement(dom, eModel, "Object", (baseObj as ContainerPattern).PickId);
                        }
                        else
                        {
                            XmlHelper.AddElement(dom, eModel, "Object", baseObj.ID);
                        }
                    }
                    else
                    {
                        XmlHelper.AddElement(dom, eModel, "Object", baseObj.ID);
                    }
                }
            }

            XmlHelper.AddElement(dom, posSrcEle, "ExternalPosGenerators");
        }

        #region ISerXML Members

        /// <summary>
        /// Writes sibling elements directly under parentNode with no wrapper; LoadData reads the
        /// same names from one node, so the two must stay in step.
        /// </summary>
        public void Save(System.Xml.XmlDocument dom, XmlElement parentNode)
        {
            XmlElement eConvPosFlow = XmlHelper.AddElement(dom, parentNode, "ConveyorPositionFlow");
            // Only the referenced flow's ID is stored, and LoadData resolves it again against the
            // project's PosFlowConvs.
            XmlHelper.AddAttribute(dom, eConvPosFlow, "Id", this.ID);

            XmlElement ePosFlowProp = XmlHelper.AddElement(dom, parentNode, "PositionFlowProperties");
            XmlHelper.AddAttribute(dom, ePosFlowProp, "ManualTriggerDist", this.TrigDistance);
            XmlHelper.AddAttribute(dom, ePosFlowProp, "PosFilterDist", this.PosFilterDistance);

            // The conveyor writes its data beside the other elements, which is why LoadData hands
            // the whole node to the conveyor.
            this.Conveyor.Save(dom, parentNode);

            XmlElement eDistribution = XmlHelper.AddElement(dom, parentNode, "Distribution");
            this.Distribution.Save(dom, eDistribution);

            XmlElement eDistributorMap = XmlHelper.AddElement(dom, parentNode, "DistributorMap");
            // Writes one Item element per map key, with that item's distributors nested under
            // Distributors.
            foreach (Item item in this.DistributorMap.Keys)
            {
                XmlElement eItem = XmlHelper.AddElement(dom, eDistributorMap, "Item");
                XmlHelper.AddAttribute(dom, eItem, "Id", item.ID);

                XmlElement eDistributors = XmlHelper.AddElement(dom, eItem, "Distributors");
                foreach (Distributor dis in this.DistributorMap[item])
                {
                    // AcceptedDistributor或RejectedDistributor
                    dis.Save(dom, eDistributors);
                }
            }
        }

        public LoadError LoadData(System.Xml.XmlNode node, object objectPool)
        {
            // A null node returns LoadError.None and leaves the object untouched; the full path
            // returns LoadError.None as well.
            if (node == null)
            {
                return LoadError.None;
            }

            string id = XmlHelper.ReadAttributeString(node.SelectSingleNode("ConveyorPositionFlow"), "Id");
            // An unknown ID leaves RefLgConvFlow null, so Name and ID become empty.
            this.RefLgConvFlow = PPProject.Project.PosFlowConvs.GetBaseObjectByID(id) as LgPosFlowConv;

            XmlNode nodePosFlowProp = node.SelectSingleNode("PositionFlowProperties");
            // Passes 500 and 0 as the fallback values for missing attributes, unlike the
            // constructor's 150 for the trigger distance.
            this.TrigDistance = XmlHelper.ReadAttributeInt(nodePosFlowProp, "ManualTriggerDist", 500);
            this.PosFilterDistance = XmlHelper.ReadAttributeInt(nodePosFlowProp, "PosFilterDist", 0);

            // A fresh conveyor is built and reads from the whole node, matching how Save writes
            // conveyor data beside the other elements.
            this.Conveyor = new LgJobConveyor(null);
            this.Conveyor.LoadData(node, null);

            XmlNode nodeDistribution = node.SelectSingleNode("Distribution");
            // The Distribution is replaced rather than merged, and it receives this flow as its
            // second argument.
            this.Distribution = new Distribution();
            this.Distribution.LoadData(nodeDistribution, this);

            // Entries are added to whatever DistributorMap already holds; it is not cleared first.
            XmlNodeList distributorMaps = node.SelectSingleNode("DistributorMap").SelectNodes("Item");
            foreach (XmlNode iitem in distributorMaps)
            {
                id = XmlHelper.ReadAttributeString(iitem, "Id");
                // An unknown item id is skipped. Duplicate item ids throw.
                Item item = PPProject.Project.Items.GetBaseObjectByID(id) as Item;
                List<Distributor> distLst = new List<Distributor>();

                XmlNode nodeDistributors = iitem.SelectSingleNode("Distributors");
                // Only the first AcceptedDistributor and the first RejectedDistributor are read.
                // The accepted one goes first in the list, and LoadSelectedDistributor gets true
                // for accepted and false for rejected.
                XmlNode nodeAcceptedDistributor = nodeDistributors.SelectSingleNode("AcceptedDistributor");
                if (nodeAcceptedDistributor != null)
                {
                    Distributor dist = LoadSelectedDistributor(nodeAcceptedDistributor, true, objectPool);
                    distLst.Add(dist);
                }

                XmlNode nodeRejectedDistributor = nodeDistributors.SelectSingleNode("RejectedDistributor");
                if (nodeRejectedDistributor != null)
                {
                    Distributor dist = LoadSelectedDistributor(nodeRejectedDistributor, false, objectPool);
                    distLst.Add(dist);
                }
                // With neither accepted nor rejected distributor the list is empty.
                if (item != null)
                {
                    this.DistributorMap.Add(item, distLst);
                }
            }

            return LoadError.None;
        }
        #endregion
    }
}
