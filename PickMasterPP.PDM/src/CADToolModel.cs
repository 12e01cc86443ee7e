/*
 * Builds a tool from its XML element by loading a PartModel child flagged as a tool, so the
 * generated part also carries vacuum cups. The created part is named after this model, and
 * KeyParas shares the part's parameter list.
 */
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Xml;

namespace PickMasterPP.PDM
{
    public class CADToolModel : GraphicObjectModel
    {
        PartModel _partModel;//只取最简单的box类、cylinder类
        public override DRAVEVIO.Robotics.RobotStudio.Stations.GraphicComponent CreateGeometryModel()
        {
            Part tPart = _partModel.CreatePart();
            tPart.Name = Name;
            return tPart;
        }

        public override void LoadXmlData(XmlNode tNode)
        {
            base.LoadXmlData(tNode);

            for (int i = 0; i < tNode.ChildNodes.Count; i++)
            {
                XmlNode tchild = tNode.ChildNodes[i];
                if (tchild.Name == "PartModel")
                {
                    _partModel = new PartModel();
                    // Read only by CreatePart, where it makes the part add the vacuum cup bodies.
                    _partModel.IsTool = true;
                    _partModel.LoadXmlData(tchild);
                    KeyParas = _partModel.Parameters;
                }
            }
        }
    }
}
