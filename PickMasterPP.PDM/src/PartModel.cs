/*
 * Builds a part from a PartModel element. Parameters children become a parameter list, and Box and
 * Cylinder children become body objects that all reference that same list. After loading, the list
 * is sorted longest name first in place, and every body sees the new order because none of them
 * holds a copy. CreatePart evaluates each body against the current values. For tools it also adds
 * vacuum cups, laid out from the L, W, H and HT parameters and the optional vacuum and border
 * settings.
 */
using System;
using System.Collections.Generic;
using PickMasterPP.PDM.PDMBaseBody;
using System.Xml;//for XmlNode
using System.Globalization;//for CultureInfo
using DRAVEVIO.Robotics.Math;//for Matrix4
using DRAVEVIO.Robotics.RobotStudio.Stations;//for Body
using System.Drawing;
namespace PickMasterPP.PDM
{
    class PartModel:Model
    {
        /// <summary>
        /// Bodies in the order their elements appear; CreatePart adds them to the part in this
        /// order.
        /// </summary>
        private List<PdmBaseObject> BOList;
        /// <summary>
        /// Owned here but handed by reference to each body and to the graphic model's KeyParas.
        /// </summary>
        public List<Parameter> Parameters;
        public bool IsTool;
        public PartModel()
        {
            BOList = new List<PdmBaseObject>();
            Parameters = new List<Parameter>();
            Name = "";
        }
        /// <summary>
        /// Builds new bodies on every call, so calling again after parameter values change gives
        /// updated geometry. An empty body list still yields a part, which for a tool holds only
        /// the vacuum cups.
        /// </summary>
        public Part CreatePart()
        {
            Part tpart = new Part();
            if (BOList != null && BOList.Count > 0)
            {
                for (int i = 0; i < BOList.Count; i++)
                {

                    PdmBaseObject p = BOList[i];
                    tpart.Bodies.Add(p.CreateBodyInRS());
                }
            }
            if(IsTool)
            {
                CreateVacuum(tpart);
            }
            return tpart;            
        }


        public override void LoadXmlData(XmlNode elem)
        {           
            base.LoadXmlData(elem);

            // Parameters and Bodies may come in either order, because bodies only keep a reference
            // to the list and evaluate it later.
            for (int i = 0; i < elem.ChildNodes.Count; i++)
            {
                XmlNode childNode = elem.ChildNodes[i];
                switch (childNode.Name)
                {
                    case "Parameters":
                        AnalyseParameters(childNode);
                        break;
                    case "Bodies":
                        AnalyseBodies(childNode);
                        break;
                    default:
                        break;
                }
            }
            // Longest names first, so HT is put in before H.
            PDMCommon.SortParaList(Parameters);

        }
        private void AnalyseParameters(XmlNode ParametersNode)
        {
            for (int i = 0; i < ParametersNode.ChildNodes.Count; i++)
            {
                XmlNode parameterNode = ParametersNode.ChildNodes[i];
                if (parameterNode.Name == "Parameter")
                {
                    Parameter tparameter = new Parameter();
                    XmlHelper.AnalyseParameterNode(parameterNode, tparameter);
                    Parameters.Add(tparameter);

                }
            }
        }
        /// <summary>
        /// Child elements other than Box and Cylinder are skipped without error.
        /// </summary>
        private void AnalyseBodies(XmlNode BodiesNode)
        {
            for (int i = 0; i < BodiesNode.ChildNodes.Count; i++)
            {
                XmlNode BodyNode = BodiesNode.ChildNodes[i];
                switch (BodyNode.Name)
                {
                    case "Box":
                        Box tbox = new Box();
                        tbox.LoadData(BodyNode);
                        // Assigned after LoadData; the list is not evaluated until CreatePart
                        // runs.
                        tbox.KeyParas = Parameters;
                        BOList.Add(tbox);
                        break;
                    case "Cylinder":
                        Cylinder tcy = new Cylinder();
                        tcy.LoadData(BodyNode);
                        tcy.KeyParas = Parameters;
                        BOList.Add(tcy);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Places count/2 cups along each of two opposite edges, each cup being a cylinder of half
        /// the radius plus a cone turned a half-turn about Y. Example with VacuumCount 6,
        /// VacuumAlongX true, L=300 and BorderX=20: three cups per row, spacing (0.3-0.04)/2=0.13,
        /// so the X positions are -0.13, 0 and 0.13.
        /// </summary>
        private void CreateVacuum(Part tpart)
        {
            // Defaults used when a setting is absent or fails to parse: two cups, radius 0.002, no
            // border, and cups spread along Y.
            int count = 2;
            double Radius = 2.0 / 1000;
            double borderX = 0;
            double borderY = 0;
            bool AlongX = false;
            GetVacuumPara(ref count, ref Radius, ref borderX, ref borderY,ref AlongX);
            // These formulas rely on parameters named L, W, H and HT, and each result has already
            // been divided by 1000 by Calculate.
            double varp1 = PDMCommon.Calculate("-L/2", this.Parameters);
            double varp2 = PDMCommon.Calculate("-W/2", this.Parameters);
            // Cylinders start at HT plus seven tenths of H and are H/10 tall; cones start at HT+H
            // and are 3H/10 tall.
            double varp3 = PDMCommon.Calculate("HT+7*H/10", this.Parameters);
            double varp4 = PDMCommon.Calculate("HT+H", this.Parameters);
            double vacuumheight = PDMCommon.Calculate("H/10", this.Parameters);
            double vacuumheight2 = PDMCommon.Calculate("3*H/10", this.Parameters);

            double varL = PDMCommon.Calculate("L", this.Parameters);
            double varW = PDMCommon.Calculate("W", this.Parameters);
            double vardis = 0;
            // With fewer than four cups, count/2-1 is zero or less, so the spacing stays 0 and no
            // division by zero happens. A single cup per row then sits at the border corner.
            if (count / 2 - 1 <= 0)
            {
                vardis = 0;
            }
            else if(AlongX)
            {
                // Spreads the cups of one row evenly between the two borders, so the first and
                // last cups sit exactly one border width in from each end.
                vardis = (varL - 2 * borderX) / (count / 2 - 1);
            }
            else
            {
                vardis = (varW - 2 * borderY) / (count / 2 - 1);
            }
            // First row, on the -W/2 side, moved inward by BorderY.
            for (int i = 0; i < count / 2; i++)
            {
                Matrix4 pos = Matrix4.Identity;
                Matrix4 pos2 = Matrix4.Identity;
                if (AlongX)
                {
                    pos = new Matrix4(new Vector3(varp1 + borderX + vardis * i, varp2 + borderY, varp3), new Vector3(0, 0, 0));
                    pos2 = new Matrix4(new Vector3(varp1 + borderX + vardis * i, varp2 + borderY, varp4), new Vector3(0, Math.PI, 0));
                }
                else
                {
                    pos = new Matrix4(new Vector3(varp1 + borderX, varp2 + borderY + vardis * i, varp3), new Vector3(0, 0, 0));
                    pos2 = new Matrix4(new Vector3(varp1 + borderX, varp2 + borderY + vardis * i, varp4), new Vector3(0, Math.PI, 0));
                }
                Body tb = Body.CreateSolidCylinder(pos, Radius / 2, vacuumheight);
                tb.Color = Color.Blue;
                tpart.Bodies.Add(tb);
                tb = Body.CreateSolidCone(pos2, Radius, vacuumheight2);
                tb.Color = Color.Blue;
                tpart.Bodies.Add(tb);

            }
            // Second row, starting from the +W/2 side. Odd counts drop the remainder, so 5 gives
            // two cups per row.
            varp1 = PDMCommon.Calculate("-L/2", this.Parameters);
            varp2 = PDMCommon.Calculate("W/2", this.Parameters);
            
            for (int i = 0; i < count / 2; i++)
            {
                Matrix4 pos = new Matrix4();
                Matrix4 pos2 = new Matrix4();
                if (AlongX)
                {
                    pos = new Matrix4(new Vector3(varp1 + borderX+vardis*i, varp2-borderY, varp3), new Vector3(0, 0, 0));
                    pos2 = new Matrix4(new Vector3(varp1 + borderX + vardis * i, varp2 - borderY, varp4), new Vector3(0, Math.PI, 0));
                }
                else
                {
                    // When cups run along Y, this row sits at +L/2 minus BorderX and steps down in
                    // Y from W/2-BorderY, mirroring the first row through the origin.
                    pos = new Matrix4(new Vector3(-varp1 - borderX, varp2 - borderY-vardis*i, varp3), new Vector3(0, 0, 0));
                    pos2 = new Matrix4(new Vector3(-varp1 - borderX,varp2 - borderY-vardis*i, varp4), new Vector3(0, Math.PI, 0));
                }          
                
                Body tb = Body.CreateSolidCylinder(pos, Radius / 2, vacuumheight);
                tb.Color = Color.Blue;
                tpart.Bodies.Add(tb);
                tb = Body.CreateSolidCone(pos2, Radius, vacuumheight2);
                tb.Color = Color.Blue;
                tpart.Bodies.Add(tb);
            }
        }

        /// <summary>
        /// Parse failures are swallowed, so the default passed in by reference survives, and names
        /// must match exactly. Radius and borders are divided by 1000 like formula results, but the
        /// count is used as given. VacuumAlongX must read true or false, in any letter case.
        /// </summary>
        private void GetVacuumPara(ref int count,ref double Radius,ref double borderX,ref double borderY,ref bool AlongX)
        {            
            for (int i = 0; i < Parameters.Count; i++)
            {
                switch (Parameters[i].Name)
                {
                    case "VacuumCount":
                        try
                        {
                            // Parsing uses the invariant format of the body formulas, so a value
                            // reads the same whatever the user's locale.
                            count = int.Parse(Parameters[i].Value, Helpers.NumberFormat);
                        }
                        catch { }
                        break;
                    case "VacuumRadius":
                        try
                        {
                            Radius = double.Parse(Parameters[i].Value, Helpers.NumberFormat) / 1000;
                        }
                        catch { }
                        break;
                    case "BorderX":
                        try
                        {
                            borderX = double.Parse(Parameters[i].Value, Helpers.NumberFormat) / 1000;
                        }
                        catch { }
                        break;
                    case "BorderY":
                        try
                        {
                            borderY = double.Parse(Parameters[i].Value, Helpers.NumberFormat) / 1000;
                        }
                        catch { }
                        break;
                    case "VacuumAlongX":
                        try
                        {
                            AlongX = bool.Parse(Parameters[i].Value);
                        }
                        catch { }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
