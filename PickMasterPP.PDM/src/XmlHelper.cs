/*
 * Parses a Parameter element by copying its Name and Value attributes onto the Parameter passed
 * in. Other attributes are ignored, and a missing one leaves that property unchanged.
 */
using System.Xml;
namespace PickMasterPP.PDM
{
    static class XmlHelper
    {
        internal static void AnalyseParameterNode(XmlNode pNode, Parameter parameter)
        {
            if (parameter == null)
            {
                parameter = new Parameter();
            }
            for (int i = 0; i < pNode.Attributes.Count; i++)
            {
                switch (pNode.Attributes[i].Name)
                {
                    case "Name":
                        parameter.Name = pNode.Attributes[i].Value;
                        break;
                    case "Value":
                        parameter.Value = pNode.Attributes[i].Value;
                        break;
                    default:
                        continue;
                }
            }
        }
    }
}
