/*
 * Reads a WorkObject element's six position and rotation formulas and turns them into a frame.
 * LoadNode only copies strings, so Params can be set before or after it, but it must be set before
 * CalData.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using PickMasterPP.PDM.PDMBaseBody;
// 用于解析并获取feederModel中workobject的坐标数据
namespace PickMasterPP.PDM
{
    class WorkObjectModel
    {
        #region 变量区
        string X;
        string Y;
        string Z;
        string RX;
        string RY;
        string RZ;
        public List<Parameter> Params;
        #endregion

        /// <summary>
        /// Location values come out of Calculate already divided by 1000. Angles are multiplied
        /// back by 1000 and converted from degrees to radians, so RZ "180" gives π.
        /// </summary>
        public Matrix4 CalData()
        {

            double x = PDMCommon.Calculate(X, Params);
            double y = PDMCommon.Calculate(Y, Params);
            double z = PDMCommon.Calculate(Z, Params);
            double rx = PDMCommon.Calculate(RX, Params) * 1000 * Math.PI / 180;
            double ry = PDMCommon.Calculate(RY, Params) * 1000 * Math.PI / 180;
            double rz = PDMCommon.Calculate(RZ, Params) * 1000 * Math.PI / 180;
            return new Matrix4(new Vector3(x, y, z), new Vector3(rx, ry, rz));
        }

        /// <summary>
        /// Attributes other than X, Y, Z, RX, RY and RZ are ignored, and an absent one leaves its
        /// formula null.
        /// </summary>
        public void LoadNode(XmlNode tNode)
        {
            for (int i = 0; i < tNode.Attributes.Count; i++)
            {
                switch (tNode.Attributes[i].Name)
                {
                    case "X":
                        X = tNode.Attributes[i].Value;
                        break;
                    case "Y":
                        Y = tNode.Attributes[i].Value;
                        break;
                    case "Z":
                        Z = tNode.Attributes[i].Value;
                        break;
                    case "RX":
                        RX = tNode.Attributes[i].Value;
                        break;
                    case "RY":
                        RY = tNode.Attributes[i].Value;
                        break;
                    case "RZ":
                        RZ = tNode.Attributes[i].Value;
                        break;
                    default:
                        continue;
                }
            }
        }
    }
}
