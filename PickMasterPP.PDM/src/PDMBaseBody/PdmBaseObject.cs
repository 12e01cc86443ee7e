/*
 * Common base for template bodies. It holds the colour, the six location and rotation formulas as
 * strings, an offset value, and the parameter list the formulas are evaluated against. Subclasses
 * fill these in LoadData and turn them into a body in CreateBodyInRS. PartModel assigns KeyParas
 * after LoadData, using the same list object the part keeps, so any sorting or value change made
 * there is seen here.
 */
using System.Collections.Generic;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.Math;

namespace PickMasterPP.PDM.PDMBaseBody
{
    abstract class PdmBaseObject
    {
        #region 变量区
        private string _objectColor;
        private string _LocationX;//可能为表达式数字或变量
        private string _LocationY;
        private string _LocationZ;
        private string _OriRX;
        private string _OriRY;
        private string _OriRZ;
        protected string _OffsetValue;//偏移补偿值
        /// <summary>
        /// Shared by reference with the owning part rather than copied, so parameter edits made
        /// through the part reach this body.
        /// </summary>
        protected List<Parameter> _keyParas;
        #endregion
        
        public abstract Body CreateBodyInRS();//实例化。每个实体类需要进行重载

        #region 基本属性
        public string ObjectColor
        {
            get { return _objectColor; }
            set { _objectColor = value; }
        }
        public string LocationX
        {
            set { _LocationX = value; }
            get { return _LocationX; }
        }
        public string LocationY
        {
            set { _LocationY = value; }
            get { return _LocationY; }
        }
        public string LocationZ
        {
            set { _LocationZ = value; }
            get { return _LocationZ; }
        }

        public string OriRX
        {
            set { _OriRX = value; }
            get { return _OriRX; }
        }
        public string OriRY
        {
            set { _OriRY = value; }
            get { return _OriRY; }
        }
        public string OriRZ
        {
            set { _OriRZ = value; }
            get { return _OriRZ; }
        }
        public string OffsetValue
        {
            set { _OffsetValue = value; }
            get { return _OffsetValue; }
        }

        /// <summary>
        /// Setting this replaces the list reference and does not copy the parameters.
        /// </summary>
        public List<Parameter> KeyParas
        {
            get { return _keyParas; }
            set { _keyParas = value; }
        }
        #endregion


        /// <summary>
        /// 计算
        /// </summary>
        /// <returns></returns>
        public virtual bool CalculateRealValue() {
            PDMCommon.Calculate(_LocationX, _keyParas);
            PDMCommon.Calculate(_LocationY, _keyParas);
            PDMCommon.Calculate(_LocationZ, _keyParas);
            PDMCommon.Calculate(_OriRX, _keyParas);
            PDMCommon.Calculate(_OriRY, _keyParas);
            PDMCommon.Calculate(_OriRZ, _keyParas);
            return true; 
        }
        public abstract void LoadData(XmlNode pNode);
        /// <summary>
        /// Same parsing as for a Location element: X, Y and Z go to the location formulas and RX,
        /// RY and RZ to the rotation formulas. Other attributes are ignored, and an absent one
        /// leaves its formula unchanged.
        /// </summary>
        protected void AnalyseLocation(XmlNode pNode)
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
    }
}
