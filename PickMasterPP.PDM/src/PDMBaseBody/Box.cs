/*
 * Turns a Box element from the template into a solid box body. LoadData only copies the size,
 * colour and Location values as formula strings. CreateBodyInRS later evaluates them against the
 * shared parameter list, so KeyParas has to be assigned before a body is made. PDMCommon holds the
 * evaluator, which substitutes parameter values into a formula as text, computes the result and
 * divides it by 1000. Angles pass through the same division and are multiplied back by 1000 before
 * the degree-to-radian step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;//for XmlNode
using System.Globalization;//for CultureInfo
using System.Text.RegularExpressions;//正则表达式
using DRAVEVIO.Robotics.Math;//for Matrix4
using DRAVEVIO.Robotics.RobotStudio.Stations;//for Body
using System.Drawing;//设定Body颜色
namespace PickMasterPP.PDM.PDMBaseBody
{
    /// <summary>
    /// Box sized, placed and turned by formulas; angles are in degrees.
    /// </summary>
    class Box : PdmBaseObject
    {
        #region 变量区
        /// <summary>
        /// Evaluated sizes, filled by CalculateRealValue; the public string fields below hold the
        /// formulas they come from.
        /// </summary>
        private double _length;
        private double _width;
        private double _height;
        /// <summary>
        /// Rotation in radians, built from the RX, RY and RZ formulas.
        /// </summary>
        private Vector3 _Oritation;
        private Vector3 _Location;
        public Box()
        {
            Length = "";
            Width = "";
            Height = "";
            _Location = new Vector3();
            _Oritation = new Vector3();
            _keyParas = new List<Parameter>();
        }
        #endregion
        public string Length;
        public string Width;
        public string Height;

        public override Body CreateBodyInRS()
        {
            //暂定不添加偏置              
            CalculateRealValue();
            // The box is placed by a frame built from the evaluated location and rotation, and its
            // size vector passes length, width and height in that order.
            Matrix4 pos = new Matrix4(_Location, _Oritation);
            Body body1 = Body.CreateSolidBox(pos, new Vector3(_length, _width, _height));
            // ObjectColor is read as a known colour name, for example "Red".
            body1.Color = Color.FromName(ObjectColor);
            return body1;
        }


        /// <summary>
        /// Example with Height "H/2" and H=100: the text becomes "100/2", computes to 50 and is
        /// stored as 0.05.
        /// </summary>
        public override bool CalculateRealValue()
        {
            _length = PDMCommon.Calculate(Length, _keyParas);
            _width = PDMCommon.Calculate(Width, _keyParas);
            _height = PDMCommon.Calculate(Height, _keyParas);
            double x = PDMCommon.Calculate(LocationX,_keyParas);
            double y = PDMCommon.Calculate(LocationY,_keyParas);
            double z = PDMCommon.Calculate(LocationZ,_keyParas);
            _Location = new Vector3(x, y, z);
            // Calculate has already divided by 1000, so multiplying by 1000 restores the degree
            // value before it becomes radians: "90" gives 0.09, then 90, then π/2.
            double rx = PDMCommon.Calculate(OriRX, _keyParas) * 1000 * Math.PI / 180;
            double ry = PDMCommon.Calculate(OriRY, _keyParas) * 1000 * Math.PI / 180;
            double rz = PDMCommon.Calculate(OriRZ, _keyParas) * 1000 * Math.PI / 180;
            _Oritation = new Vector3(rx, ry, rz);
            return true;


        }


        public override void LoadData(XmlNode tNode)
        {
            AnalyseBoxData(tNode);

        }
        /// <summary>
        /// Copies the Location child's six attributes as formula strings; attributes with other
        /// names are skipped.
        /// </summary>
        private void AnalyseLocation(XmlNode pNode)
        {
            for (int i = 0; i < pNode.Attributes.Count; i++)
            {
                switch (pNode.Attributes[i].Name)
                {
                    case "X":
                        LocationX = pNode.Attributes[i].Value;
                        break;
                    case "Y":
                        LocationY = pNode.Attributes[i].Value;
                        break;
                    case "Z":
                        LocationZ = pNode.Attributes[i].Value;
                        break;
                    case "RX":
                        OriRX = pNode.Attributes[i].Value;
                        break;
                    case "RY":
                        OriRY = pNode.Attributes[i].Value;
                        break;
                    case "RZ":
                        OriRZ = pNode.Attributes[i].Value;
                        break;
                    default:
                        continue;
                }
            }
        }
        /// <summary>
        /// Reads the size and colour attributes from the Box element itself, then any Location
        /// child. If there are several Location children, later ones overwrite the values of
        /// earlier ones.
        /// </summary>
        private void AnalyseBoxData(XmlNode pNode)
        {
            for (int i = 0; i < pNode.Attributes.Count; i++)
            {
                switch (pNode.Attributes[i].Name)
                {
                    case "Length":
                        Length = pNode.Attributes[i].Value;
                        break;
                    case "Width":
                        Width = pNode.Attributes[i].Value;
                        break;
                    case "Height":
                        Height = pNode.Attributes[i].Value;
                        break;
                    case "ObjectColor":
                        ObjectColor = pNode.Attributes[i].Value;
                        break;
                    default:
                        break;
                }
            }
            for (int i = 0; i < pNode.ChildNodes.Count; i++)
            {
                if (pNode.ChildNodes[i].Name == "Location")
                {
                    AnalyseLocation(pNode.ChildNodes[i]);
                }
            }
        }
    }
    #region PDM公共函数集合
    public static class PDMCommon
    {
        /// <summary>
        /// Sorts in place so that longer trimmed names come first. [H, HT, L] becomes [HT, H, L].
        /// Names of equal length may swap their relative order: [A, B, HT] ends as [HT, B, A].
        /// </summary>
        public static void SortParaList(List<Parameter> tlist)
        {
            //如果A变量名是B名字的部分字段,需先替换B再替换A
            //例如 $T1=1000.0 $T11=10000.0
            //性能不佳，使用时调用一次后按顺序排列
            //冒泡法比较名称长度, 将较长的名称往前移动
            for (int i = 0; i < tlist.Count - 1; i++)
            {
                for (int j = i + 1; j < tlist.Count; j++)
                {
                    Parameter tp1 = tlist[i];
                    Parameter tp2 = tlist[j];
                    if (tp1.Name.Trim().Length < tp2.Name.Trim().Length)
                    {
                        Parameter tp3 = tlist[j];
                        tlist[j] = tlist[i];
                        tlist[i] = tp3;
                    }
                }
            }
        }
        /// <summary>
        /// Replaces each parameter name with its value as plain text, in list order, then hands the
        /// text to the RPN evaluator and divides the number by 1000. With HT=100 and H=50, "HT+H"
        /// becomes "100+50", then 150, then 0.15. The list has to be sorted longest-first
        /// beforehand, or H would be replaced inside HT.
        /// </summary>
        public static double Calculate(string exp, List<Parameter> tList)
        {
            string va = exp;
            for (int i = 0; i < tList.Count; i++)
            {
                if (va.Contains(tList[i].Name))
                {
                    va = va.Replace(tList[i].Name, tList[i].Value);
                }
            }
            // The evaluator returns text, which is read with the same number format used for
            // parameter values elsewhere.
            return Convert.ToDouble(Expressioncalculate.ComputeRPN(va), Helpers.NumberFormat) / 1000;//单位换算
        }

        //设置位置
        public static void AnalisisLocation(string strLocation, ref Vector3 VecLoc, ref Vector3 VecRot, List<Parameter> tList)
        {
            // Expects at least six comma-separated fields in the order X, Y, Z, RX, RY, RZ, so no
            // single formula may contain a comma. Angles go through the same 1000 round trip as in
            // Box.
            string[] param = strLocation.Split(new char[] { ',' });
            double vLocX = Calculate(param[0], tList);
            double vLocY = Calculate(param[1], tList);
            double vLocZ = Calculate(param[2], tList);

            VecLoc = new Vector3(vLocX, vLocY, vLocZ);

            double vORiRX = Calculate(param[3], tList) * 1000 * Math.PI / 180;
            double vORiRY = Calculate(param[4], tList) * 1000 * Math.PI / 180;
            double vORiRZ = Calculate(param[5], tList) * 1000 * Math.PI / 180;
            VecRot = new Vector3(vORiRX, vORiRY, vORiRZ);
        }
    }

    #endregion
}
