/*
 * Turns the text formulas for a cylinder's radius, height and pose into a solid body. LoadData
 * copies the R, Height and ObjectColor attributes and hands any Location child to AnalyseLocation.
 * CreateBodyInRS then evaluates every formula against the part's shared parameter list, through
 * PDMCommon, and builds a coloured cylinder from the results.
 */
using System;
using System.Collections.Generic;
using System.Xml;//for XmlNode
using System.Globalization;//for CultureInfo
using DRAVEVIO.Robotics.Math;//for Matrix4
using DRAVEVIO.Robotics.RobotStudio.Stations;//for Body
using System.Drawing;
namespace PickMasterPP.PDM.PDMBaseBody
{
    /// <summary>
    /// Cylinder sized, placed and turned by formulas; angles are in degrees.
    /// </summary>
    class Cylinder:PdmBaseObject
    {
        public string Radius;
        public string Height;
        double _radius;
        double _height;
        Vector3 _vecLocation;
        Vector3 _vecRotation;

      
        public Cylinder()
        {
            Radius = "";
            Height = "";
            // Until the part assigns its shared list, this list is empty, so evaluating then would
            // leave parameter names in the formulas unreplaced.
            _keyParas = new List<Parameter>();
            _vecLocation.x = 0;
            _vecLocation.y = 0;
            _vecLocation.z = 0;
            _vecRotation.x = 0;
            _vecRotation.y = 0;
            _vecRotation.z = 0;
        }

        public override Body CreateBodyInRS()
        {
            // Formulas are evaluated again on every call, so the body uses the current parameter
            // values.
            CalculateRealValue();
            Matrix4 pos = new Matrix4(_vecLocation, _vecRotation);
            // The radius formula is divided by 1000 like every length, so R is given in
            // millimetres.
            Body body1 = Body.CreateSolidCylinder(pos, _radius, _height);
            body1.Color = Color.FromName(ObjectColor);
            return body1;
        }

        public override bool CalculateRealValue()
        {
            _radius = PDMCommon.Calculate(Radius, _keyParas);           
            _height = PDMCommon.Calculate(Height, _keyParas);            
            // The six pose formulas are joined with commas and split again, so a comma inside any
            // formula would shift the fields after it.
            PDMCommon.AnalisisLocation(string.Join(",", LocationX, LocationY, LocationZ, OriRX, OriRY, OriRZ), ref _vecLocation, ref _vecRotation, _keyParas);
            return true;
        }
        public override void LoadData(XmlNode pNode)
        {
            for (int i = 0; i < pNode.Attributes.Count; i++)
            {
                switch (pNode.Attributes[i].Name)
                {
                    // The radius attribute is named R, not Radius.
                    case "R":
                        Radius = pNode.Attributes[i].Value;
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
            // Only children named Location are read; any other child is ignored.
            for (int i = 0; i < pNode.ChildNodes.Count; i++)
            {
                if (pNode.ChildNodes[i].Name == "Location")
                {
                    AnalyseLocation(pNode.ChildNodes[i]);
                }
            }
        }

    }
}
