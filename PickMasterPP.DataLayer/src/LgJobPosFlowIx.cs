/*
 * Ties an LgPosFlowIx into a job and turns it into station and project data. RefLgIxFlow supplies
 * the name, ID, detection settings and work area list, while the Distribution, DistributorMap and
 * VirtualPosFlow members from the base class hold the job-specific state. CreateSC builds the
 * smart component in the station, and ExportToPMProject writes a PositionSource element from the
 * reference flow, the distribution and the detected objects. Save and LoadData round-trip only the
 * reference ID, the distribution and the distributor map, and LoadData must run after the
 * project's flows and items exist so their IDs resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
    public class LgJobPosFlowIx : LgJobPosFlowBase, IExportToPM, ISerXML
    {
        /// <summary>
        /// AutoCorrectJobIxFlow, CreateSC and ExportToPMProject read this without a null check, so
        /// it must be set before they are called.
        /// </summary>
        public LgPosFlowIx RefLgIxFlow { get; set; }

        /// <summary>
        /// Name and ID both come from the reference flow and are the empty string while no
        /// reference is set.
        /// </summary>
        public override string Name
        {
            get
            {
                if (RefLgIxFlow != null)
                    return RefLgIxFlow.Name;
                else
                    return string.Empty;
            }
        }

        public override string ID
        {
            get
            {
                if (RefLgIxFlow != null)
                    return RefLgIxFlow.ID;
                else
                    return string.Empty;
            }
        }

        public LgJobPosFlowIx() { }

        public LgJobPosFlowIx(LgPosFlowIx posFlowIx)
        {
            RefLgIxFlow = posFlowIx;
        }

        #region Implementation: Methods

        /// <summary>
        /// Remove work areas that are no longer part of the ref pos flow
        /// </summary>
        public void AutoCorrectJobIxFlow()
        {
            // Work areas to drop are gathered first and removed afterwards, so RemoveWorkArea
            // never changes the map while its keys are being enumerated.
            LgJobWABaseCollection toBeRemove = new LgJobWABaseCollection();
            // The foreach casts every key to LgJobIxWA, so the map must hold only that type here.
            foreach (LgJobIxWA wa in Distribution.WorkAreaMap.Keys)
            {
                // A work area is kept only while its RefLgIxWA is still in the reference flow's
                // IxWAs, compared with Contains.
                if (!RefLgIxFlow.IxWAs.Contains(wa.RefLgIxWA))
                {
                    toBeRemove.Add(wa);
                }
            }
            foreach (LgJobIxWA item in toBeRemove)
            {
                RemoveWorkArea(item);
            }
        }

        /// <summary>
        /// Virtual PositionFlow
        /// </summary>
        public void CreateSC()
        {
            // The library file name is appended to this folder prefix, giving the PMVision or
            // PMPredefined library depending on the detection type.
            string lpName = Helper.PPLibFolderSc;
            // Any exception is logged and not rethrown, so steps already done stay in place and
            // VirtualPosFlow can be left set without all of its properties.
            try
            {
                // Camera detection loads the vision library, attaches it to the camera part and
                // sets up a spotlight and the vision window. Every other detection type loads the
                // predefined library with none of these.
                if (RefLgIxFlow.Detection.Detection == DetectionType.Camera)
                {
                    //Load Positon Flow station component.
                    VirtualPosFlow = Helper.ImportGCAsLineChild(lpName + "PMVision.rslib", PPProject.Project.SCLineUniqueId) as SmartComponent;
                    //Attach to Camera
                    ((Part)RefLgIxFlow.Detection.Camera.VirtualCamera).Attach(VirtualPosFlow, true, Matrix4.Identity);

                    Station stn = Helper.GetStation();
                    // A new spotlight is made when the camera has none or when its light is no
                    // longer found in the station by UniqueId. Otherwise the existing light is
                    // reused and its Direction is left as it is.
                    if (RefLgIxFlow.Detection.Camera.SpotLight == null || Helper.GetLightFromStationByUniqueID(RefLgIxFlow.Detection.Camera.SpotLight.UniqueId) == null)
                    {
                        RefLgIxFlow.Detection.Camera.SpotLight = new Light(LightType.Spotlight);
                        stn.Lights.Add(RefLgIxFlow.Detection.Camera.SpotLight);
                        RefLgIxFlow.Detection.Camera.SpotLight.Enabled = true;
                        RefLgIxFlow.Detection.Camera.SpotLight.Direction = new Vector3(0, 0, 1);
                    }
                    // The light's name, range and angle are set again on every call, so they
                    // follow the camera's current name and height.
                    RefLgIxFlow.Detection.Camera.SpotLight.Name = RefLgIxFlow.Detection.Camera.Name;
                    // Range is the camera's Z translation, floored at zero. For example, a camera
                    // at z = 0.4 gets range 0.4, and one below zero gets 0.
                    RefLgIxFlow.Detection.Camera.SpotLight.Range
                        = Math.Max(0, RefLgIxFlow.Detection.Camera.VirtualCamera.Transform.Matrix.Translation.z);
                    // This gives a cone of radius 0.2 at the range distance. For example, range
                    // 0.4 gives 2·atan(0.5) ≈ 0.927 rad. A range of 0 makes 0.2/0 positive
                    // infinity in double arithmetic, so atan gives π/2 and the angle becomes π.
                    RefLgIxFlow.Detection.Camera.SpotLight.SpotAngle
                        = 2 * Math.Atan(0.2 / RefLgIxFlow.Detection.Camera.SpotLight.Range);

                    // The light is placed 0.2 along negative Z of the camera frame and turned π
                    // about Y before it is attached to the camera part.
                    Matrix4 m = new Matrix4(new Vector3(0, 0, -0.200), new Vector3(0, Math.PI, 0));
                    ((Part)RefLgIxFlow.Detection.Camera.VirtualCamera).Attach(RefLgIxFlow.Detection.Camera.SpotLight, true, m);
                    

                    VirtualPosFlow.Properties["SpotLight"].Value = (RefLgIxFlow.Detection.Camera.SpotLight);
                    // The window bounds are divided by 1000 before they go to the component. For
                    // example, 250 becomes 0.25.
                    VirtualPosFlow.Properties["Entry"].Value = RefLgIxFlow.Detection.Camera.VisionWindow.Entry / 1000.0;
                    VirtualPosFlow.Properties["Exit"].Value = RefLgIxFlow.Detection.Camera.VisionWindow.Exit / 1000.0;
                    VirtualPosFlow.Properties["Left"].Value = RefLgIxFlow.Detection.Camera.VisionWindow.Left / 1000.0;
                    VirtualPosFlow.Properties["Right"].Value = RefLgIxFlow.Detection.Camera.VisionWindow.Right / 1000.0;
                    VirtualPosFlow.Properties["LimitVisionWidth"].Value = RefLgIxFlow.Detection.Camera.EnableCameraWidth;
                }
                else
                {
                    VirtualPosFlow = Helper.ImportGCAsLineChild(lpName + "PMPredefined.rslib", PPProject.Project.SCLineUniqueId) as SmartComponent;
                }
                // These properties are set for both libraries. TriggerType is passed as the enum
                // name here, while ExportToPMProject writes it as its integer value.
                VirtualPosFlow.Properties["PlaneSensor"].Value = null;
                VirtualPosFlow.Properties["TriggerType"].Value
                    = RefLgIxFlow.Detection.Trigger.ToString();
                VirtualPosFlow.Properties["Id"].Value = ID;
            }
            catch (Exception ex) { Helper.OutputLog(ex); }
        }
        #endregion

        #region ISerXML Members

        /// <summary>
        /// The new object gets its state through CloneFrom, so any field added to CloneFrom is
        /// cloned as well.
        /// </summary>
        public override LgJobPosFlowBase Clone()
        {
            LgJobPosFlowIx newData = new LgJobPosFlowIx();
            newData.CloneFrom(this);
            return newData;
        }

        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            LgJobPosFlowIx temp = bo as LgJobPosFlowIx;
            if (temp == null)
                return;

            // The reference is assigned, not copied, so the clone and the source point to the same
            // LgPosFlowIx.
            RefLgIxFlow = temp.RefLgIxFlow;
        }

        public int GetPmXCoordinate()
        {
            // The GUI X is 45 plus the first work area's X. For example, 100 gives 145. Without a
            // flow or work areas the fixed value 10 is used. The Y coordinate below works the same
            // way with an offset of 15.
            if (RefLgIxFlow != null && RefLgIxFlow.IxWAs.Count > 0)
            {
                return 45 + RefLgIxFlow.IxWAs[0].GetPmXCoordinate();
            }
            else
            {
                return 10;
            }
        }

        public int GetPmYCoordinate()
        {
            if (RefLgIxFlow != null && RefLgIxFlow.IxWAs.Count > 0)
            {
                return 15 + RefLgIxFlow.IxWAs[0].GetPmYCoordinate();
            }
            else
            {
                return 10;
            }
        }

        public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
        {
        }

        public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
        {
            // With no work areas the method returns before adding any node, so no PositionSource
            // element is written.
            if (GetWorkAreas().Count() == 0)
                return;

            // Add WA to list to get correct sorting order
            List<LgJobIxWA> ixWAList = new List<LgJobIxWA>();
            // converted ends true only if every LgJobIxWA in the map has SourceType Pick. It also
            // stays true when the map holds none of them. It decides whether a ContainerPattern is
            // exported by PickId or by ID.
            bool converted = true;
            foreach (LgJobWABase wa in Distribution.WorkAreaMap.Keys)
            {
                if (wa is LgJobIxWA)
                {
                    ixWAList.Add(wa as LgJobIxWA);
                    if ((wa as LgJobIxWA).RefLgIxWA.SourceType != WaSourceType.Pick)
                    {
                        converted = false;
                    }
                }
            }
            // The list is sorted by LgJobIxWA's default comparison, and WorkAreaOrder later lists
            // the Ids in this order.
            ixWAList.Sort();

            XmlElement newNode = SaveObjectHead(dom, parentNode, "PositionSource");

            // The GUI position comes from the first work area through GetPmXCoordinate and
            // GetPmYCoordinate, while width and height are fixed.
            XmlElement posGui = XmlHelper.AddElement(dom, newNode, "Gui");
            XmlHelper.AddElement(dom, posGui, "X", GetPmXCoordinate());
            XmlHelper.AddElement(dom, posGui, "Y", GetPmYCoordinate());
            XmlHelper.AddElement(dom, posGui, "Width", 53);
            XmlHelper.AddElement(dom, posGui, "Heigth", 50);
            XmlHelper.AddElement(dom, posGui, "ShowName", "true");

            XmlHelper.AddElement(dom, newNode, "Type", (int)RefLgIxFlow.Detection.Detection);
            // Without a camera, Camera holds the empty GUID text and Simulated is "false". With a
            // camera, they hold its ID and "true".
            string cameraId = Guid.Empty.ToString();
            string simulated = "false";
            if (RefLgIxFlow.Detection.Camera != null)
            {
                cameraId = RefLgIxFlow.Detection.Camera.ID;
                simulated = "true";
            }
            XmlHelper.AddElement(dom, newNode, "Camera", cameraId);
            XmlHelper.AddElement(dom, newNode, "Simulated", simulated);
            // These trigger and filter settings are fixed values, independent of the flow's own
            // settings, except TriggerType.
            XmlHelper.AddElement(dom, newNode, "AutoTriggerDist", "true");
            XmlHelper.AddElement(dom, newNode, "ManualTriggerDist", 150);
            XmlHelper.AddElement(dom, newNode, "TriggerType", (int)RefLgIxFlow.Detection.Trigger);
            XmlHelper.AddElement(dom, newNode, "PosFilterDist", 0);
            XmlHelper.AddElement(dom, newNode, "OverlapFilterDist", 10);
            XmlHelper.AddElement(dom, newNode, "PosFilterSameLevel", "false");

            // The same detected list feeds the Predefined object, the distribution elements and
            // the sim models below.
            BaseObjectCollection detectedList = Distribution.DetectedObjects;

            XmlElement predefined = XmlHelper.AddElement(dom, newNode, "Predefined");
            // For non-camera detection the predefined object is the first detected object. It is
            // the empty string when the list is empty, and the pattern's PickId when that object
            // is a ContainerPattern and converted is true.
            if (RefLgIxFlow.Detection.Detection != DetectionType.Camera)
            {
                string itemId = string.Empty;
                if (detectedList.Count != 0)
                {
                    BaseObject firstBaseObject = detectedList.OfType<BaseObject>().FirstOrDefault();
                    if (firstBaseObject is ContainerPattern && converted)
                    {
                        itemId = (firstBaseObject as ContainerPattern).PickId;
                    }
                    else
                    {
                        itemId = firstBaseObject.ID;
                    }
                }

                XmlHelper.AddElement(dom, predefined, "Object", itemId);

                XmlElement predefinedPos = XmlHelper.AddElement(dom, predefined, "Position");
                XmlHelper.AddElement(dom, predefinedPos, "X", 0);
                XmlHelper.AddElement(dom, predefinedPos, "Y", 0);
                XmlHelper.AddElement(dom, predefinedPos, "Z", 0);
                XmlHelper.AddElement(dom, predefinedPos, "AngleZ", 0);
            }
            else
            {
                // Camera detection writes the empty GUID as the predefined object, with the same
                // zero position.
                XmlHelper.AddElement(dom, predefined, "Object", Guid.Empty.ToString());
                XmlElement predefinedPos = XmlHelper.AddElement(dom, predefined, "Position");
                XmlHelper.AddElement(dom, predefinedPos, "X", 0);
                XmlHelper.AddElement(dom, predefinedPos, "Y", 0);
                XmlHelper.AddElement(dom, predefinedPos, "Z", 0);
                XmlHelper.AddElement(dom, predefinedPos, "AngleZ", 0);
            }

            XmlHelper.AddElement(dom, newNode, "ExternalSensor", Guid.Empty.ToString());
            XmlHelper.AddElement(dom, newNode, "ExternalSyncTune", 0);

            // Ids appear in the sorted order of ixWAList, which covers only LgJobIxWA keys of the
            // map.
            XmlElement ixOrder = XmlHelper.AddElement(dom, newNode, "WorkAreaOrder");
            foreach (LgJobIxWA wa in ixWAList)
            {
                XmlHelper.AddElement(dom, ixOrder, "Id", wa.ID);
            }

            // Export distribution settings
            Distribution.ExportToPMProject(dom, newNode);

            // This Distribution element is written after what Distribution.ExportToPMProject adds,
            // and LoadBalancing and ATC are always "true".
            XmlElement distList = XmlHelper.AddElement(dom, newNode, "Distribution");
            // Fixed for FW
            XmlHelper.AddElement(dom, distList, "LoadBalancing", "true");
            XmlHelper.AddElement(dom, distList, "ATC", "true");
            foreach (BaseObject obj in detectedList)
            {
                if (obj is Item)
                {
                    // An Item without an entry in DistributorMap produces no DistributionElement.
                    if (DistributorMap.ContainsKey(obj as Item))
                    {
                        foreach (Distributor distributor in DistributorMap[obj as Item])
                        {
                            XmlElement d = XmlHelper.AddElement(dom, distList, "DistributionElement");
                            XmlHelper.AddElement(dom, d, "Item", obj.ID);
                            // Level is 2 for an accepted distributor and 1 otherwise. Each
                            // distributor of the item gets its own element.
                            if (distributor.Accepted)
                            {
                                XmlHelper.AddElement(dom, d, "Level", 2);
                            }
                            else
                            {
                                XmlHelper.AddElement(dom, d, "Level", 1);
                            }
                            XmlHelper.AddElement(dom, d, "Distributor", distributor.Id);
                        }
                    }
                }
                else if (obj is ContainerPattern)
                {
                    foreach (Item item in (obj as ContainerPattern).UsedItems)
                    {
                        // A pattern's items are matched to map keys by ID rather than by
                        // reference, and items with no match are skipped.
                        Item baseItem = GetItemFromDistributorMapById(item.ID);
                        if (baseItem != null)
                        {
                            foreach (Distributor distributor in DistributorMap[baseItem])
                            {
                                XmlElement d = XmlHelper.AddElement(dom, distList, "DistributionElement");
                                // The element names the pattern's item ID, while the distributors
                                // come from the matching map key.
                                XmlHelper.AddElement(dom, d, "Item", item.ID);
                                if (distributor.Accepted)
                                {
                                    XmlHelper.AddElement(dom, d, "Level", 2);
                                }
                                else
                                {
                                    XmlHelper.AddElement(dom, d, "Level", 1);
                                }
                                XmlHelper.AddElement(dom, d, "Distributor", distributor.Id);
                            }
                        }
                    }
                }
            }

            XmlHelper.AddElement(dom, newNode, "Models");

            XmlElement simModels = XmlHelper.AddElement(dom, newNode, "SimModels");
            // Sim models are written only when a camera is set, with one Model for each detected
            // object.
            if (RefLgIxFlow.Detection.Camera != null)
            {
                // serial is pre-incremented, so names run SimModel1, SimModel2 and so on in list
                // order.
                int serial = 0;
                foreach (BaseObject obj in detectedList)
                {
                    XmlElement simModel = XmlHelper.AddElement(dom, simModels, "Model");
                    XmlHelper.AddAttribute(dom, simModel, "Name",
                        "SimModel" + (++serial).ToString());
                    // A new GUID is made on every export, so model Ids differ between exports.
                    XmlHelper.AddAttribute(dom, simModel, "Id",
                        Guid.NewGuid().ToString());
                    XmlHelper.AddAttribute(dom, simModel, "Type",
                        4);

                    XmlHelper.AddElement(dom, simModel, "Camera", RefLgIxFlow.Detection.Camera.ID);

                    // The object is chosen by the same PickId-or-ID rule as the predefined object.
                    if (obj is ContainerPattern)
                    {
                        if (converted)
                        {
                            XmlHelper.AddElement(dom, simModel, "Object",
                                (obj as ContainerPattern).PickId);
                        }
                        else
                        {
                            XmlHelper.AddElement(dom, simModel, "Object",
                                obj.ID);
                        }
                    }
                    else
                    {
                        XmlHelper.AddElement(dom, simModel, "Object",
                            obj.ID);
                    }
                }
            }

            XmlHelper.AddElement(dom, newNode, "ExternalPosGenerators");
        }

        /// <summary>
        /// Because this method hides the base Save with new, a call through a base-class reference
        /// does not reach it.
        /// </summary>
        public new void Save(XmlDocument dom, XmlElement parentNode)
        {
            // The IndexedPositionFlow, Distribution and DistributorMap elements are siblings under
            // parentNode, and LoadData reads all three from that same node.
            XmlElement posFlowNode = XmlHelper.AddElement(dom, parentNode, "IndexedPositionFlow");
            XmlHelper.AddAttribute(dom, posFlowNode, "Id", ID);

            XmlElement distNode = XmlHelper.AddElement(dom, parentNode, "Distribution");
            Distribution.Save(dom, distNode);

            XmlElement itemDistListNode = XmlHelper.AddElement(dom, parentNode, "DistributorMap");
            foreach (Item item in DistributorMap.Keys)
            {
                XmlElement itemNode = XmlHelper.AddElement(dom, itemDistListNode, "Item");
                XmlHelper.AddAttribute(dom, itemNode, "Id", item.ID);

                XmlElement distributorListNode
                    = XmlHelper.AddElement(dom, itemNode, "Distributors");
                foreach (Distributor d in DistributorMap[item])
                {
                    // Each distributor writes itself. LoadData reads back an AcceptedDistributor
                    // and a RejectedDistributor child.
                    d.Save(dom, distributorListNode);
                }
            }
        }

        /// <summary>
        /// This also hides the base LoadData with new, so the node passed in must be the parent
        /// that Save wrote into.
        /// </summary>
        public new LoadError LoadData(XmlNode node, Object objectPool)
        {
            if (node == null)
                return LoadError.None;

            string refId = XmlHelper.ReadAttributeString(node.SelectSingleNode("IndexedPositionFlow")
                , "Id");
            // The reference is resolved by ID among the project's flows, and the as-cast gives
            // null when the result is not an LgPosFlowIx.
            RefLgIxFlow = PPProject.Project.PosFlowIxs.GetBaseObjectByID(refId) as LgPosFlowIx;
            XmlNode posNode = node.SelectSingleNode("Distribution");
            // Any existing Distribution is replaced, and this object is passed to it during
            // loading.
            Distribution = new Distribution();
            Distribution.LoadData(posNode, this);

            XmlNode itemDistListNode = node.SelectSingleNode("DistributorMap");
            // The node must contain a DistributorMap element, since its children are enumerated
            // directly.
            foreach (XmlNode itemNode in itemDistListNode.SelectNodes("Item"))
            {
                refId = XmlHelper.ReadAttributeString(itemNode, "Id");
                Item item = PPProject.Project.Items.GetBaseObjectByID(refId) as Item;
                // The list stays empty when neither distributor node is present.
                List<Distributor> vDistList = new List<Distributor>();

                XmlNode distripuorListNode = itemNode.SelectSingleNode("Distributors");
                // The accepted distributor is loaded before the rejected one, so a list holds at
                // most these two in that order.
                XmlNode dAcceptedN = distripuorListNode.SelectSingleNode("AcceptedDistributor");
                if (dAcceptedN != null)
                {
                    Distributor acceptedDistributor = LoadSelectedDistributor(dAcceptedN, true, objectPool);
                    vDistList.Add(acceptedDistributor);
                }
                XmlNode dRejectedN = distripuorListNode.SelectSingleNode("RejectedDistributor");
                if (dRejectedN != null)
                {
                    Distributor rejectedDistributor = LoadSelectedDistributor(dRejectedN, false, objectPool);
                    vDistList.Add(rejectedDistributor);
                }

                // Dictionary.Add throws on a duplicate key, so one item listed twice stops the
                // load. An ID that does not resolve is skipped.
                if (item != null)
                {
                    DistributorMap.Add(item, vDistList);
                }
            }

            return LoadError.None;
        }
        #endregion
    }

}
