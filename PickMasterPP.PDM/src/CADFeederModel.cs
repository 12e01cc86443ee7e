/*
 * Builds a feeder device from its XML element. The base loader reads Name and Description, a
 * PartModel child supplies the bodies and the parameter list, and a WorkObject child yields a
 * work-object frame. KeyParas is the same list object as the part's Parameters, so values changed
 * through it reach the bodies the next time CreateGeometryModel is called.
 */
using System;
using PickMasterPP.PDM.PDMBaseBody;

namespace PickMasterPP.PDM
{
    public class CADFeederModel:GraphicObjectModel
    {
        PartModel m_partModel;//只取最简单的box类、cylinder类
        /// <summary>
        /// Computed once while loading, from the WorkObject formulas; changing parameters later
        /// does not recompute it.
        /// </summary>
        public DRAVEVIO.Robotics.Math.Matrix4 WobjMatrix;

        public override DRAVEVIO.Robotics.RobotStudio.Stations.GraphicComponent CreateGeometryModel()
        {
            return m_partModel.CreatePart();
        }

        public override void LoadXmlData(System.Xml.XmlNode tNode)
        {
            base.LoadXmlData(tNode);

            for (int i = 0; i < tNode.ChildNodes.Count; i++)
            {
                System.Xml.XmlNode tchild = tNode.ChildNodes[i];
                switch (tchild.Name)
                {
                    case "PartModel":
                        m_partModel = new PartModel();
                        m_partModel.LoadXmlData(tchild);
                        KeyParas = m_partModel.Parameters;
                        break;
                    case "WorkObject":
                        {
                            WorkObjectModel workobject = new WorkObjectModel();
                            
                            // Formulas are resolved against KeyParas as it stands at this point,
                            // so the PartModel element has to come earlier among the children for
                            // its parameters to be used here.
                            workobject.Params = KeyParas;
                            workobject.LoadNode(tchild);
                           
                            WobjMatrix = workobject.CalData();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
