/*
 * Models an indexed pick-and-place route: a list of indexed work areas plus an item detection
 * setting that may point to a camera. The constructor gives the flow the first numbered name not
 * already used in the project. When the flow is removed, it clears the back-links that the work
 * areas and camera hold to it. AutoCorrect checks the station and the signal mappings and sets the
 * object status. LoadData and Save store only the IDs of the work areas and the camera. On load,
 * those IDs are resolved against the project's tasks and cameras, and the back-links are set
 * again.
 */
using DRAVEVIO.Robotics.Math;
using PickMasterPP.Common;
using PickMasterPP.DataLayer.Properties;
using System;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Define robot movement route in indexed task for pick and place.
    /// </summary>
    public class LgPosFlowIx : LgPosFlowBase, ISerXML
    {
        public LgIxWACollection IxWAs { get { return m_ixWAs; } set { m_ixWAs = value; } }

        private LgIxWACollection m_ixWAs = new LgIxWACollection();

        public LgPosFlowIx()
        {
            Detection = null;
            // The name is derived from PPProject.Project.PosFlowIxs, so a project has to exist
            // when a flow is constructed.
            Name = GetUnusedName();
            UseDefaultSignals = true;

            this.ObjectRemoved += LgPosFlowIx_ObjectRemoved;
        }

        /// <summary>
        /// Clears PositionFlow on every listed work area and, for camera detection, on the camera,
        /// so none of them keeps pointing at the removed flow.
        /// </summary>
        private void LgPosFlowIx_ObjectRemoved(object sender, EventArgs e)
        {
            foreach (LgIxWA wa in IxWAs)
                wa.PositionFlow = null;

            if (Detection != null && Detection.Detection == DetectionType.Camera
                && Detection.Camera != null)
                Detection.Camera.PositionFlow = null;
        }

        private string GetUnusedName()
        {
            int i = 0;
            bool valid;
            string name;
            do
            {
                // The numbers tried start at 1 because of the pre-increment. For example, if the
                // names for 1 and 2 are taken, the loop returns the name built from 3.
                name = string.Format(Resources.PosFlowIx_Name, ++i);

                // Check whether name exists
                valid = true;
                foreach (LgPosFlowIx ix in PPProject.Project.PosFlowIxs)
                {
                    if (ix.Name == name)
                    {
                        valid = false;
                        break;
                    }
                }
            } while (!valid);

            return name;
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure stops the rest: work areas
        /// missing from the station, then a missing camera, then signal mappings. Only when every
        /// check passes does the status become Correct.
        /// </summary>
        public override void AutoCorrect()
        {
            base.AutoCorrect();

            // The reason is emptied first, so a passing run ends as Correct with no leftover
            // message from an earlier error.
            StatusErrorReason = "";

            // WA defined in station
            foreach (LgIxWA wa in IxWAs)
            {
                // Each work area's LinkedGC must exist in the station. The first missing one is
                // reported by name, and no further checks run.
                if (!Helper.IsGCExistInStn(wa.LinkedGC))
                {
                    ObjectStatus = eObjectStatus.Error;
                    StatusErrorReason = string.Format(Resources.WorkArea_MissingInStation, wa.Name);
                    AutoCorrectLog(this.StatusErrorReason);
                    return;
                }
            }

            // Camera defined in station
            if (Detection != null && Detection.Detection == DetectionType.Camera && Detection.Camera != null)
            {
                if (!Helper.IsGCExistInStn(Detection.Camera.VirtualCamera))
                {
                    ObjectStatus = eObjectStatus.Error;
                    StatusErrorReason = string.Format(Resources.Camera_MissingInStation, Detection.Camera.Name);
                    AutoCorrectLog(this.StatusErrorReason);
                    return;
                }
            }

            // allSignalMappingsValid becomes false once any work area has an invalid mapping. The
            // reasons follow one another with no separator between work areas.
            string operationMessageKey = string.Empty;
            string strStatusErrorReason = string.Empty;
            bool allSignalMappingsValid = true;

            // Check signal mapping validation
            foreach (LgIxWA ixWA in m_ixWAs)
            {
                // Each work area's IO map is checked against that work area's own RefTask.
                IOMapInfo i = LgWABase.CheckIoMapValid(ixWA, ixWA.RefTask, ixWA.PosFlowIOMap);

                if (!i.isValid)
                {
                    // Each entry is the resource text naming the work area, a newline, and then
                    // the detailed error from the mapping check.
                    operationMessageKey = string.Format(Resources.PosFlowIx_InvalidSigConfig, ixWA.Name) + "\n" + i.ioMapErrorMsg;

                    strStatusErrorReason += operationMessageKey;

                    if (allSignalMappingsValid)
                    {
                        allSignalMappingsValid = false;
                    }
                }
            }

            if (!allSignalMappingsValid)
            {
                ObjectStatus = eObjectStatus.Error;
                StatusErrorReason = strStatusErrorReason;

                AutoCorrectLog(strStatusErrorReason);

                return;
            }

            ObjectStatus = eObjectStatus.Correct;
        }

        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // A null node leaves the flow unchanged and counts as success.
            if (node == null)
                return LoadError.None;

            // Reads the header that SaveObjectHead writes in Save.
            LoadObjectHead(node);

            XmlNode wasNode = node.SelectSingleNode("IndexedWorkAreas");
            UseDefaultSignals = XmlHelper.ReadAttributeBool(wasNode, "UseDefaultSignals", true);

            // LoadWA IDs and place WAs to m_ixWAs
            foreach (XmlNode waNode in wasNode.SelectNodes("IndexedWorkArea"))
            {
                // Each saved ID is searched for across all tasks, and the first task whose IxWAs
                // holds it supplies the work area. An ID found in no task is skipped without an
                // error. Matching work areas are added in the order they appear in the XML.
                string waID = XmlHelper.ReadAttributeString(waNode, "Id");

                foreach (LgTask t in PPProject.Project.GetAllTasks())
                {
                    LgIxWA ixWA = t.IxWAs.GetBaseObjectByID(waID) as LgIxWA;
                    if (ixWA != null)
                    {
                        ixWA.PositionFlow = this;
                        IxWAs.Add(ixWA);
                        break;
                    }
                }
            }

            // This replaces any earlier Detection. Only the camera type reads a camera reference,
            // and the camera links back to this flow.
            Detection = new ItemDetection();
            XmlNode detectionNode = node.SelectSingleNode("ItemDetection");
            // The detection type is stored as an integer, the same cast that Save uses.
            Detection.Detection = (DetectionType)XmlHelper.ReadAttributeInt(detectionNode, "Type");

            if (Detection.Detection == DetectionType.Camera)
            {
                string cameraId = XmlHelper.ReadAttributeString(detectionNode.SelectSingleNode("Camera"), "Id");
                Detection.Camera = PPProject.Project.Cameras.GetBaseObjectByID(cameraId) as LgCamera;
                if (Detection.Camera != null)
                    Detection.Camera.PositionFlow = this;
            }

            // The trigger is not saved or read from XML, so every loaded flow gets IO.
            Detection.Trigger = TriggerType.IO;

            return LoadError.None;
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            // Writes IndexedWorkAreas and ItemDetection under the head element, using the element
            // names that LoadData looks up.
            XmlElement posFlowNode = SaveObjectHead(dom, parentNode, "IndexedPositionFlow");

            XmlElement wasNode = XmlHelper.AddElement(dom, posFlowNode, "IndexedWorkAreas");
            XmlHelper.AddAttribute(dom, wasNode, "UseDefaultSignals", UseDefaultSignals);

            // IDs referenced WAs
            foreach (LgIxWA wa in IxWAs)
            {
                XmlElement waNode = XmlHelper.AddElement(dom, wasNode, "IndexedWorkArea");
                // Only the ID is written. On load, the work area is found again in the tasks'
                // IxWAs collections.
                XmlHelper.AddAttribute(dom, waNode, "Id", wa.ID);
            }

            XmlElement detectionNode = XmlHelper.AddElement(dom, posFlowNode, "ItemDetection");
            XmlHelper.AddAttribute(dom, detectionNode, "Type", (int)Detection.Detection);
            // A camera detection always writes a Camera element, with an empty Id when no camera
            // is set, so that LoadData finds the node it expects.
            if (Detection.Detection == DetectionType.Camera)
            {
                XmlElement cameraNode = XmlHelper.AddElement(dom, detectionNode, "Camera");
                if (Detection.Camera != null)
                    XmlHelper.AddAttribute(dom, cameraNode, "Id", Detection.Camera.ID);
                else
                    XmlHelper.AddAttribute(dom, cameraNode, "Id", string.Empty);
            }
        }
    }
}
