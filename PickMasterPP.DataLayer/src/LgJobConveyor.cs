/*
 * Binds a job to one project conveyor and keeps the job's own speed, acceleration, deceleration,
 * simulated product flow and hotspot; Name and ID are read from the referenced conveyor. CreateSC
 * imports a conveyor smart component and copies these values onto it, dividing speed and
 * dimensions by 1000. SetVirtualConveyorSpeed later changes only that component's speed. Save and
 * LoadData round-trip the settings as a JobConveyor element that stores references by ID. LoadData
 * looks those IDs up in the current project's conveyor and flow collections, so those must be
 * loaded first.
 */
using System;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    public class LgJobConveyor : BaseObject, ISerXML
    {
        #region Fields
        SimProductFlow m_simProductFlow;
        Hotspot m_hotspot;
        LgConveyor m_refLgConveyor = null;
        #endregion


        #region Properties
        public int Speed { get; set; }

        public double Acc { get; set; }

        public double Dec { get; set; }

        public SmartComponent VirtualConveyor { get; set; }

        public SimProductFlow SimProductFlow
        {
            get
            {
                return m_simProductFlow;
            }
            set
            {
                m_simProductFlow = value;
            }
        }

        public Hotspot Hotspot
        {
            get
            {
                // Resolved lazily and cached, so once the default is fetched it stays even if the
                // conveyor's default later changes; assigning null makes the next read resolve it
                // again.
                if (m_hotspot == null && RefLgConveyor != null)
                {
                    m_hotspot = RefLgConveyor.Hotspots.GetDefaultHotspot();
                }
                return m_hotspot;
            }
            set
            {
                m_hotspot = value;
            }
        }

        public LgConveyor RefLgConveyor
        {
            get
            {
                return m_refLgConveyor;
            }
            set
            {
                m_refLgConveyor = value;
            }
        }

        public override String Name
        {
            get
            {
                if (RefLgConveyor != null)
                {
                    return RefLgConveyor.Name;
                }
                return String.Empty;
            }
        }

        public override String ID
        {
            get
            {
                if (RefLgConveyor != null)
                {
                    return RefLgConveyor.ID;
                }
                return String.Empty;
            }
        }
        #endregion


        #region Constructor
        /// <summary>
        /// Leaves every setting at its type default (Speed 0, Acc 0, Dec 0, no conveyor); Clone
        /// uses it and then fills the fields through CloneFrom.
        /// </summary>
        public LgJobConveyor()
        {
        }

        public LgJobConveyor(LgConveyor conveyor)
        {            
            m_refLgConveyor = conveyor;
            // These defaults for Acc and Dec match the fallbacks LoadData uses when the attributes
            // are missing.
            Speed = 300;
            Acc = 0.5;
            Dec = 1.0;
            m_simProductFlow = null;
        }
        #endregion       



        #region Methods
        public HotspotCollection GetHotspots()
        {
            return m_refLgConveyor.Hotspots;
        }

        public void CreateSC()
        {
            String fileName = Helper.PPLibFolderSc;

            try
            {
                // If the import yields no SmartComponent, the calls that follow throw and the
                // catch below logs it.
                VirtualConveyor = Helper.ImportGCAsLineChild(fileName + "PMConveyor.rslib", PPProject.Project.SCLineUniqueId) as SmartComponent;
                VirtualConveyor.DisconnectFromLibrary();
                Matrix4 mOffset = Matrix4.Identity;
                // Offsets the component by half the conveyor width along Y and by its full height
                // along Z, each divided by 1000, then combines that offset with the conveyor's
                // global matrix.
                mOffset.Translate(0, RefLgConveyor.Width / 2 / 1000f, RefLgConveyor.Height / 1000f);
                VirtualConveyor.Transform.GlobalMatrix = RefLgConveyor.GlobalMatrix.Multiply(mOffset);                                

                // Dividing by 1000f instead of 1000 keeps the fraction: the default Speed 300
                // becomes 0.3, where integer division would give 0.
                VirtualConveyor.Properties["Speed"].Value = (double)(Speed / 1000f);
                VirtualConveyor.Properties["Acc"].Value = Acc;
                VirtualConveyor.Properties["Dec"].Value = Dec;
                VirtualConveyor.Properties["Length"].Value = (double)(RefLgConveyor.Length / 1000f);
                VirtualConveyor.Properties["Width"].Value = (double)(RefLgConveyor.Width / 1000f);                                
                VirtualConveyor.Properties["Exit"].Value = (double)(RefLgConveyor.Length / 1000f);

                VirtualConveyor.Properties["SpeedSignal"].Value = RefLgConveyor.GetIOSignal("Conveyor Speed");

                if (!String.IsNullOrEmpty(RefLgConveyor.IOMapControllerName))
                {
                    VirtualConveyor.Properties["IOMapSystemId"].Value = ((LgController)PPProject.Project.Controllers.GetBaseObjectByName(RefLgConveyor.IOMapControllerName)).SystemId;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure partway through leaves the
                // properties already set in place and the caller gets no signal.
                Helper.OutputLog(ex);
            }
        }

        /// <summary>
        /// Changes only the live component and not the Speed property, so Save still writes the old
        /// value; it does nothing before CreateSC has set VirtualConveyor.
        /// </summary>
        public void SetVirtualConveyorSpeed(int speed)
        {
            if (VirtualConveyor != null)
            {
                VirtualConveyor.Properties["Speed"].Value = (double)(speed / 1000f);
            }
        }

        #region Overrides
        public LgJobConveyor Clone()
        {
            LgJobConveyor jc = new LgJobConveyor();
            jc.CloneFrom(this);
            return jc;
        }

        /// <summary>
        /// Shallow copy: the conveyor, product flow and hotspot are shared with the source, and
        /// VirtualConveyor is not copied. A source of another type copies only the base fields.
        /// </summary>
        public override void CloneFrom(BaseObject bo)
        {
            base.CloneFrom(bo);
            LgJobConveyor jc = bo as LgJobConveyor;
            if (jc == null) return ;

            RefLgConveyor = jc.RefLgConveyor;
            Speed = jc.Speed;
            Acc = jc.Acc;
            Dec = jc.Dec;
            SimProductFlow = jc.SimProductFlow;
            // Reads through the Hotspot getter, so a source without an explicit hotspot passes its
            // resolved default to the copy as an explicit one.
            m_hotspot = jc.Hotspot;
        }

        /// <summary>
        /// The SimulatedProductFlow and HotSpot elements are always written and get an Id attribute
        /// only when a value is set, so LoadData finds both nodes in any file written here.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement jobConvNode = XmlHelper.AddElement(dom, parentNode, "JobConveyor");
            XmlElement convNode = XmlHelper.AddElement(dom, jobConvNode, "Conveyor");
            XmlHelper.AddAttribute(dom, convNode, "Id", RefLgConveyor.ID);

            XmlElement convPropNode = XmlHelper.AddElement(dom, jobConvNode, "ConveyorProperties");
            XmlHelper.AddAttribute(dom, convPropNode, "Speed", Speed);
            XmlHelper.AddAttribute(dom, convPropNode, "Acc", Acc);
            XmlHelper.AddAttribute(dom, convPropNode, "Dec", Dec);
            
            XmlElement simPFNode = XmlHelper.AddElement(dom, jobConvNode, "SimulatedProductFlow");
            if(SimProductFlow != null)
            {
                XmlHelper.AddAttribute(dom, simPFNode, "Id", SimProductFlow.ID);
            }

            XmlElement hsNode = XmlHelper.AddElement(dom, jobConvNode, "HotSpot");
            if(m_hotspot != null)
            {
                XmlHelper.AddAttribute(dom, hsNode, "Id", Hotspot.ID);
            }
        }

        /// <summary>
        /// Expects the parent element that Save wrote into, not the JobConveyor element itself. A
        /// null node changes nothing and reports no error, and unknown IDs resolve to null through
        /// the as casts. Every path returns LoadError.None.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
            {
                return LoadError.None;
            }         
   
            XmlNode jobConvNode = node.SelectSingleNode("JobConveyor");
            String id = XmlHelper.ReadAttributeString(jobConvNode.SelectSingleNode("Conveyor"), "Id");
            RefLgConveyor = PPProject.Project.Conveyors.GetBaseObjectByID(id) as LgConveyor;

            XmlNode convProp = jobConvNode.SelectSingleNode("ConveyorProperties");
            Speed = XmlHelper.ReadAttributeInt(convProp, "Speed");
            // A missing Acc or Dec falls back to 0.5 or 1, the same defaults the conveyor
            // constructor sets.
            Acc = XmlHelper.ReadAttributeFloat(convProp, "Acc", 0.5f);
            Dec = XmlHelper.ReadAttributeFloat(convProp, "Dec", 1f);

            XmlNode simPFNode = jobConvNode.SelectSingleNode("SimulatedProductFlow");                     
            if(simPFNode.Attributes.Count !=0 )
            {
                id = XmlHelper.ReadAttributeString(simPFNode, "Id", String.Empty);
            }

            if (id != String.Empty)
            {
                SimProductFlow = PPProject.Project.SimProductFlows.GetBaseObjectByID(id) as SimProductFlow;
            }

            id = XmlHelper.ReadAttributeString(jobConvNode.SelectSingleNode("HotSpot"), "Id", String.Empty);            
            if(id != String.Empty && m_refLgConveyor != null)
            {
                m_hotspot = RefLgConveyor.Hotspots.GetHotspotById(id);
            }
            return LoadError.None;
        }
        #endregion

        #endregion

    }
}
