/*
 * Models a project conveyor that is tied by unique id to a virtual conveyor component in the
 * station. It mirrors that component's pose and size properties, and keeps hotspots, an IO signal
 * map and the conveyor's work areas. It writes all of this to project XML, reads it back, and
 * exports a layout entry for a PickMaster line. The collection loads and saves the project's
 * conveyors and finds the one bound to a given component. A board type sorts by name, and a small
 * wrapper names a controller as virtual or online.
 */
using System.Collections.Generic;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
	/// <summary>
	/// Class inherited from BaseObject.
	/// Define Conveyor, which is corresponding to the WO Virtual Conveyor in RS station
	/// </summary>
	public class LgConveyor : BaseObject, ISerXML, IExportToPM
	{
		/// <summary>
		/// Vertical spacing between exported conveyors: GetPmYCoordinate adds this once per export
		/// index, so index 2 gives 100 + 2 * 200 = 500.
		/// </summary>
		public const int VPMSeparationDistY = 200;

		/// <summary>
		/// Set only by ExportToPMLine and read by GetPmYCoordinate, so the Y coordinate reflects
		/// the index of the latest export.
		/// </summary>
		int m_vpmIndex;
		public GraphicComponent m_conveyorGC;
		private HotspotCollection m_hotspots = new HotspotCollection();
		/// <summary>
		/// ID of the base frame hotspot inside m_hotspots; BaseFrameHotSpot resolves it through the
		/// hotspot collection.
		/// </summary>
		private string m_baseFrameHotSpot; //used to save the hotspot id of baseFrameHotSpot;
		string m_scUniqueId; //Prepared for auto-correct functions, to substitute global matrix
		/// <summary>
		/// Cached pose, used when no component is found; it is refreshed from the component on
		/// read, load and save.
		/// </summary>
		Matrix4 m_globalMatrix; //Prepared for auto-correct functions, to substitute global matrix


		/// <summary>
		/// Cached dimensions, returned as they are when the component is not a SmartComponent or
		/// lacks the matching property.
		/// </summary>
		int m_length;
		int m_width;
		int m_height;
		bool m_bAutoOrder;

		/// <summary>
		/// Maps each conveyor signal description to the name of the controller signal it is wired
		/// to.
		/// </summary>
		Dictionary<PPPIOSignal, string> m_IOMap = new Dictionary<PPPIOSignal, string>();
		LgConvWACollection m_convWAs = new LgConvWACollection();

		public GraphicComponent ConveyorGC
		{
			// Looks the component up in the station by SCUniqueId on every read, rather than
			// returning m_conveyorGC.
			get
			{
				return Helper.GetGCFromStationByUniqueID(SCUniqueId);
			}
			set
			{
				// The old component's pose is captured before it is removed, so a replacement is
				// placed at the same global matrix. With a null value only this removal step runs.
				if (m_conveyorGC != null)
				{
					m_globalMatrix = m_conveyorGC.Transform.GlobalMatrix;
					Helper.RemoveGCFromStn(m_conveyorGC);
				}
				if (value != null)
				{
					m_conveyorGC = value;
					m_scUniqueId = value.UniqueId;
					m_conveyorGC.Transform.GlobalMatrix = m_globalMatrix;
				}
			}
		}
		public HotspotCollection Hotspots
		{
			get
			{
				// When empty, a default hotspot is created and recorded as the base frame, so
				// reading this property never yields an empty collection.
				if (m_hotspots.Count == 0)
				{
					Hotspot defaultBaseframeHotSpot = Hotspot.CreateDefaultHotspot(this);
					m_hotspots.Add(defaultBaseframeHotSpot);
					m_baseFrameHotSpot = defaultBaseframeHotSpot.ID;
				}
				return m_hotspots;
			}
		}
		public Hotspot BaseFrameHotSpot
		{
			get
			{
				// Goes through Hotspots, so a default base frame hotspot is created first if none
				// exist yet.
				return Hotspots.GetHotspotById(m_baseFrameHotSpot);
			}
			set
			{
				if (value != null)
				{
					m_baseFrameHotSpot = value.ID;
				}
				else
				{
					m_baseFrameHotSpot = string.Empty;
				}
			}
		}
		public string IOMapControllerName
		{ get; set; }
		public Dictionary<PPPIOSignal, string> IOMap
		{
			get { return m_IOMap; }
			set { m_IOMap = value; }
		}
		public string SCUniqueId //Prepared for auto-correct functions, to substitute global matrix
		{
			get
			{
				return m_scUniqueId;
			}
			set
			{
				m_scUniqueId = value;
			}
		}
		public Matrix4 GlobalMatrix //Prepared for auto-correct functions, to substitute global matrix
		{
			get
			{
				// Refreshes the cache from the station component when it resolves, so the value
				// follows the component if it was moved.
				if (ConveyorGC != null)
				{
					m_globalMatrix = ConveyorGC.Transform.GlobalMatrix;
				}
				return m_globalMatrix;
			}
			set
			{
				m_globalMatrix = value;
				if (ConveyorGC != null)
				{
					ConveyorGC.Transform.GlobalMatrix = m_globalMatrix;
				}
			}
		}
		public int Length
		{
			get
			{
				// Reads the component's "Length" property, cast to int, into the cache when
				// present. Otherwise it returns the last cached or set value. Width and Height
				// follow the same pattern.
				if (m_conveyorGC != null && m_conveyorGC is SmartComponent)
				{
					if (((SmartComponent)m_conveyorGC).Properties.Contains("Length"))
					{
						m_length = (int)((SmartComponent)m_conveyorGC).Properties["Length"].Value;
					}
				}
				return m_length;
			}
			set
			{
				// The cache is always updated, and the component only receives the value when it
				// exposes the property.
				m_length = value;
				if (m_conveyorGC != null && m_conveyorGC is SmartComponent)
				{
					if (((SmartComponent)m_conveyorGC).Properties.Contains("Length"))
					{
						((SmartComponent)m_conveyorGC).Properties["Length"].Value = value;
					}
				}
			}
		}
		public int Width
		{
			get
			{
				if (m_conveyorGC != null && m_conveyorGC is SmartComponent)
				{
					if (((SmartComponent)m_conveyorGC).Properties.Contains("Width"))
					{
						m_width = (int)((SmartComponent)m_conveyorGC).Properties["Width"].Value;
					}
				}
				return m_width;
			}
			set
			{
				m_width = value;
				if (m_conveyorGC != null && m_conveyorGC is SmartComponent)
				{
					if (((SmartComponent)m_conveyorGC).Properties.Contains("Width"))
					{
						((SmartComponent)m_conveyorGC).Properties["Width"].Value = value;
					}
				}
			}
		}
		public int Height
		{
			get
			{
				if (m_conveyorGC != null && m_conveyorGC is SmartComponent)
				{
					if (((SmartComponent)m_conveyorGC).Properties.Contains("Height"))
					{
						m_height = (int)((SmartComponent)m_conveyorGC).Properties["Height"].Value;
					}
				}
				return m_height;
			}
			set
			{
				m_height = value;
				if (m_conveyorGC != null && m_conveyorGC is SmartComponent)
				{
					if (((SmartComponent)m_conveyorGC).Properties.Contains("Height"))
					{
						((SmartComponent)m_conveyorGC).Properties["Height"].Value = value;
					}
				}
			}
		}
		public bool AutoOrder
		{
			get { return m_bAutoOrder; }
			set { m_bAutoOrder = value; }
		}
		public LgConvWACollection ConvWAs
		{
			get { return m_convWAs; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public LgConveyor()
		{
			// The constructor installs the default IO map and generates a free name from the
			// project's conveyors. It then subscribes to removal so work areas are detached when
			// this conveyor is removed.
			m_globalMatrix = new Matrix4(new Vector3(0, 0, 0));

			// m_IOMap was just created empty by its initializer, so this always installs the
			// default map.
			if (m_IOMap.Count == 0)
			{
				m_IOMap = GetDefaultIOMap();
			}

			// No component is linked yet, so this assignment removes nothing.
			ConveyorGC = null;

			Name = GetUnusedName();

			SCUniqueId = string.Empty;

			ObjectRemoved += LgConveyor_ObjectRemoved;
		}
		private void LgConveyor_ObjectRemoved(object sender, System.EventArgs e)
		{
			// Removal takes the component out of the station. It then marks every cached work area
			// as errored with no conveyor, and clears the conveyor on any position flow. The cast
			// assumes that flow is an LgPosFlowConv and throws InvalidCastException otherwise.
			if (ConveyorGC != null)
			{
				Helper.RemoveGCFromStn(ConveyorGC);
			}

			//WorkArea cached by this conveyor should considered to be removed will be removed when updating. 
			//Here, the conveyor should only be referenced by Conveyor queue to be treated as removing.
			//Conveyor.Remove is just cutting off reference with WA.
			foreach (LgConvWA wa in ConvWAs)
			{
				wa.Conveyor = null;
				wa.ObjectStatus = eObjectStatus.Error;
				wa.StatusErrorReason = Properties.Resources.Conveyor_NoVirtualConveyor;
				if (wa.PositionFlow != null)
				{
					((LgPosFlowConv)wa.PositionFlow).Conveyor = null;
				}
			}
		}

		/// <summary>
		///  Update the new order number to WaWA: 1. AutoOrder; 2. Only implemented with exist.
		/// </summary>
		public void UpdateConvWAOrder()
		{
			// Only with AutoOrder on: a sorted copy of the work areas gets orders 1..n, using
			// LgConvWA's own comparison. Three work areas get 1, 2 and 3 in sorted order, while
			// the collection itself keeps its order.
			if (AutoOrder)
			{
				List<LgConvWA> waList = new List<LgConvWA>();
				foreach (LgConvWA wa in ConvWAs)
				{
					waList.Add(wa);
				}
				waList.Sort();

				int index = 1;
				foreach (LgConvWA wa in waList)
				{
					wa.Order = index++;
				}
			}
		}
		string GetUnusedName()
		{
			// Tries 1, 2, 3 … in the resource name pattern and returns the first one that no
			// project conveyor uses. If the names for 1 and 2 are taken, the name for 3 is
			// returned.
			int counter = 0;
			bool bUnique;
			string name;
			do
			{
				name = string.Format(Properties.Resources.Conveyor_Name, ++counter);
				bUnique = true;
				foreach (LgConveyor convWA in PPProject.Project.Conveyors)
				{
					if (convWA.Name == name)
					{
						bUnique = false;
						break;
					}
				}
			}
			while (!bUnique);
			return name;
		}
		public override void AutoCorrect()
		{
			// The base checks run first, then every work area re-checks its base frame. Last, the
			// link is dropped and the conveyor is flagged when its component is no longer in the
			// station.
			base.AutoCorrect();

			foreach (LgConvWA convWa in ConvWAs)//It's global auto-correct, convWA may status error and reset conveyor
			{
				convWa.CheckBaseFrame();
			}

			if (!Helper.GCExistsInStation(ConveyorGC))//Linked WO removed expictly
			{
				// Goes through the ConveyorGC setter, which removes the component from the station
				// if it is still linked.
				ConveyorGC = null;
				ObjectStatus = eObjectStatus.Error;
				StatusErrorReason = Properties.Resources.Conveyor_NoVirtualConveyor;
				AutoCorrectLog(StatusErrorReason);
			}
			//Do not update the conveyor length, since now it is not used
		}
		public Dictionary<PPPIOSignal, string> GetDefaultIOMap()
		{
			//IO interface to comminicate with RCS on Signal level;
			Dictionary<PPPIOSignal, string> map = new Dictionary<PPPIOSignal, string>(); ;
			// The single default signal, an analog output named "Conveyor Speed", is mapped to an
			// empty module name.
			string defaultModuleName = string.Empty;

			PPPIOSignal PPPIOSparkingSpeed = new PPPIOSignal();
			PPPIOSparkingSpeed.Name = "Conveyor Speed";
			PPPIOSparkingSpeed.SignalType = IOSignalType.AnalogOutput;
			map.Add(PPPIOSparkingSpeed, defaultModuleName);

			return map;
		}
		public string GetIOSignal(string signalName)
		{
			// Linear search by exact name that returns the first match's mapped signal, or an
			// empty string when no key matches.
			foreach (PPPIOSignal sig in IOMap.Keys)
			{
				if (sig.Name == signalName)
				{
					return IOMap[sig];
				}
			}
			return string.Empty;
		}
		public int GetPmLength()
		{
			// One 170-unit slot per work area plus one extra: two work areas give 170 + 2 * 170 =
			// 510.
			int one_cnvWa_length = 170;
			return one_cnvWa_length + one_cnvWa_length * ConvWAs.Count;
		}
		public int GetPmXCoordinate()
		{
			return 50;
		}
		public int GetPmYCoordinate()
		{
			return 100 + m_vpmIndex * VPMSeparationDistY;
		}

		#region ISerXML Members

		/// <summary>
		/// Load conveyor from XmlNode
		/// </summary>
		public LoadError LoadData(XmlNode node, object objectPool)
		{
			if (node == null) return LoadError.None;
			LoadObjectHead(node);

			// The id is resolved to a component before the size setters run, so the loaded Length,
			// Width and Height are pushed into the component when it has those properties.
			SCUniqueId = XmlHelper.ReadAttributeString(node, "UniqueId", string.Empty);
			m_conveyorGC = Helper.GetGCFromStationByUniqueID(SCUniqueId);
			Length = XmlHelper.ReadAttributeInt(node, "Length", 3000);
			Width = XmlHelper.ReadAttributeInt(node, "Width", 600);
			// "Heigth" is the attribute name Save writes, so both sides must keep the same
			// spelling to round-trip.
			Height = XmlHelper.ReadAttributeInt(node, "Heigth", 500);
			AutoOrder = XmlHelper.ReadAttributeBool(node, "AutoOrder", true);
			m_globalMatrix = XmlHelper.ReadAttributeMatrix4(node.SelectSingleNode("GlobalMatrix") as XmlElement);

			// A component found in the station wins over the saved matrix.
			if (m_conveyorGC != null)//overwrite the saved matrix, since sc may be moved.
			{
				m_globalMatrix = m_conveyorGC.Transform.GlobalMatrix;
			}

			//Signal map
			XmlNode cnvSignalMapsNode = node.SelectSingleNode("CnvSignalMaps");
			bool useDefaultSingalMap = XmlHelper.ReadAttributeBool(cnvSignalMapsNode, "UseDefaultSignals", true);
			IOMapControllerName = XmlHelper.ReadAttributeString(cnvSignalMapsNode, "ControllerName", string.Empty);
			if (cnvSignalMapsNode != null)
			{
				XmlNodeList cnvSignalMapNodes = cnvSignalMapsNode.SelectNodes("CnvSignalMap");
				// The constructor's default map is replaced only when a CnvSignalMaps element
				// exists. A signal already in the map is skipped, so the first mapping read is
				// kept.
				IOMap.Clear();
				foreach (XmlNode cnvSignalMapNode in cnvSignalMapNodes)
				{
					PPPIOSignal pppIOSig = new PPPIOSignal();
					pppIOSig.Name = XmlHelper.ReadAttributeString(cnvSignalMapNode, "SignalName");
					pppIOSig.SignalType = (IOSignalType)XmlHelper.ReadAttributeInt(cnvSignalMapNode, "SignalType");
					string cnvSignal = XmlHelper.ReadAttributeString(cnvSignalMapNode, "VcSignal");
					if (pppIOSig != null && !IOMap.ContainsKey(pppIOSig))
					{
						IOMap.Add(pppIOSig, cnvSignal);
					}
				}
			}

			// Hotspots are loaded from the same conveyor node, and the base frame id is read after
			// them.
			m_hotspots.LoadData(node, this);
			m_baseFrameHotSpot = XmlHelper.ReadAttributeString(node, "BaseFrameHotSpot", string.Empty);
			return LoadError.None;
		}
		/// <summary>
		/// Save conveyor to XmlDocument
		/// </summary>
		public void Save(XmlDocument dom, XmlElement parentNode)
		{
			XmlElement xe = SaveObjectHead(dom, parentNode, "Conveyor");
			XmlHelper.AddAttribute(dom, xe, "UniqueId", SCUniqueId);
			XmlHelper.AddAttribute(dom, xe, "Length", Length);
			XmlHelper.AddAttribute(dom, xe, "Width", Width);
			XmlHelper.AddAttribute(dom, xe, "Heigth", Height);
			XmlHelper.AddAttribute(dom, xe, "AutoOrder", AutoOrder);
			// The pose is refreshed from the component so the saved matrix matches where it stands
			// now.
			if (m_conveyorGC != null)//update the coordinate with the sc position;
			{
				m_globalMatrix = m_conveyorGC.Transform.GlobalMatrix;
			}

			XmlElement matrixElement = XmlHelper.AddElement(dom, xe, "GlobalMatrix");
			XmlHelper.AddAttributeMatrix4(dom, matrixElement, m_globalMatrix);
			//Singal map
			XmlElement cnvSignalMapsNode = XmlHelper.AddElement(dom, xe, "CnvSignalMaps");
			// Always written as false, and LoadData rebuilds the map from the saved entries
			// whenever this element is present.
			XmlHelper.AddAttribute(dom, cnvSignalMapsNode, "UseDefaultSignals", false);
			XmlHelper.AddAttribute(dom, cnvSignalMapsNode, "ControllerName", IOMapControllerName);
			foreach (PPPIOSignal pppIOSig in IOMap.Keys)
			{
				// Null keys are skipped, so they are not written.
				if (pppIOSig != null)
				{
					string cnvSignal = IOMap[pppIOSig];
					XmlElement cnvSignalMapNode = XmlHelper.AddElement(dom, cnvSignalMapsNode, "CnvSignalMap");
					XmlHelper.AddAttribute(dom, cnvSignalMapNode, "SignalName", pppIOSig.Name);
					XmlHelper.AddAttribute(dom, cnvSignalMapNode, "SignalType", (int)pppIOSig.SignalType);
					XmlHelper.AddAttribute(dom, cnvSignalMapNode, "VcSignal", cnvSignal);
				}
			}

			m_hotspots.Save(dom, xe);
			XmlHelper.AddAttribute(dom, xe, "BaseFrameHotSpot", m_baseFrameHotSpot);
		}

		/// <summary>
		/// This overload writes nothing, and only the indexed overload below produces output.
		/// </summary>
		public void ExportToPMLine(XmlDocument dom, XmlElement parentNode) { }
		public void ExportToPMLine(XmlDocument dom, XmlElement parentNode, int index)
		{
			// Must be stored before GetPmYCoordinate is called below, since that value depends on
			// it.
			m_vpmIndex = index;
			XmlElement lineElement = SaveObjectHead(dom, parentNode, "Conveyor");
			XmlElement guiElement = XmlHelper.AddElement(dom, lineElement, "Gui");
			XmlHelper.AddElement(dom, guiElement, "X", GetPmXCoordinate());
			XmlHelper.AddElement(dom, guiElement, "Y", GetPmYCoordinate());
			XmlHelper.AddElement(dom, guiElement, "Width", GetPmLength());
			// Fixed box height, written under the same "Heigth" element spelling used elsewhere in
			// this code.
			XmlHelper.AddElement(dom, guiElement, "Heigth", 70);
			XmlHelper.AddElement(dom, guiElement, "ShowName", "true");

			XmlHelper.AddElement(dom, lineElement, "Direction", 1);
			XmlHelper.AddElement(dom, lineElement, "ShowArrow", "true");
			// One WorkArea element carrying the work area's ID is written per cached work area, in
			// collection order.
			foreach (LgConvWA convWa in ConvWAs)
			{
				XmlElement waIdElement = XmlHelper.AddElement(dom, lineElement, "WorkArea");
				XmlHelper.AddAttribute(dom, waIdElement, "Id", convWa.ID);
			}
		}
		/// <summary>
		/// Writes nothing for the project export.
		/// </summary>
		public void ExportToPMProject(XmlDocument dom, XmlElement parentNode) { }
		#endregion
	}

	/// <summary>
	/// Class inherited from BaseObjectCollection
	/// Container for the conveyor of the project, and used as the cache of conveyor corresponding to WO.
	/// </summary>
	public class LgConveyorCollection : BaseObjectCollection, ISerXML
	{
		/// <summary>
		/// LgConveyorCollection constructor
		/// </summary>
		public LgConveyorCollection() : base() { }
		/// <summary>
		/// Return LgConveyor by index;
		/// </summary>
		public LgConveyor this[int index]
		{
			get
			{
				// The `as` cast yields null when the stored object is not an LgConveyor.
				return _objects[index] as LgConveyor;
			}
		}
		/// <summary>
		/// Return LgConveyor by Id;
		/// </summary>
		public LgConveyor this[string id]
		{
			get
			{
				return GetBaseObjectByID(id) as LgConveyor;
			}
		}

		///<Summary>
		///Fetch the conveyor from collection by the GraphicComponent(ie.Virtual conveyor)
		///<Summary>
		public LgConveyor GetConveyorByVirtualConveyor(GraphicComponent gcVirConv)
		{
			// Compares against each conveyor's resolved component, which is a station lookup by
			// unique id. It returns the first match, or null.
			foreach (LgConveyor conv in _objects)
			{
				if (conv.ConveyorGC == gcVirConv) return conv;
			}
			return null;
		}

		#region ISerXML Members
		/// <summary>
		/// Load the conveyors from XmlNode
		/// </summary>
		public LoadError LoadData(XmlNode node, object objectPool)
		{
			// Without a station nothing is loaded, even when a node is given.
			if (Helper.GetStation() == null) return LoadError.None;//No station, load nothing

			if (node == null) return LoadError.None;

			// Accepts either a parent holding a Conveyors element or the Conveyors element itself.
			XmlNode convsNode = node.SelectSingleNode("Conveyors");
			if (convsNode != null)
			{
				node = convsNode;
			}

			XmlNodeList convNodeList = node.SelectNodes("Conveyor");

			foreach (XmlNode convNode in convNodeList)
			{
				// Each conveyor is fully loaded before it is added to the collection.
				LgConveyor conv = new LgConveyor();
				conv.LoadData(convNode, null);
				Add(conv);
			}


			return LoadError.None;
		}

		/// <summary>
		/// Save the conveyors to XmlDocument
		/// </summary>
		public void Save(XmlDocument dom, XmlElement parentNode)
		{
			XmlElement xe = null;
			// Without a parent, the Conveyors element becomes the document's root element.
			if (parentNode == null)
			{
				xe = dom.CreateElement("Conveyors");
				dom.AppendChild(xe);
			}
			else
			{
				xe = XmlHelper.AddElement(dom, parentNode, "Conveyors");
			}

			// Every conveyor writes its own Conveyor element under the shared Conveyors element.
			foreach (LgConveyor wa in _objects)
			{
				wa.Save(dom, xe);
			}
		}
		#endregion
	}

	/// <summary>
	/// A named board that can be marked used by a work area id. It sorts by Name through
	/// IComparable.
	/// </summary>
	public class ConveyorBoard : System.IComparable
	{
		public string Name;
		public bool Used;
		public string WorkAreaId;

		public ConveyorBoard()
		{
			Name = string.Empty;
			Used = false;
			WorkAreaId = string.Empty;
		}

		#region IComparable Members

		int System.IComparable.CompareTo(object obj)
		{
			// Ordinal-culture details aside, this is string comparison of names. A non-board
			// argument makes `as` return null, and reading Name then throws
			// NullReferenceException.
			return Name.CompareTo((obj as ConveyorBoard).Name);
		}

		#endregion
	}

	/// <summary>
	/// Controller object just for PickMaster PP, so based on cs controller API.
	/// </summary>
	public class PmController
	{
		public DRAVEVIO.Robotics.Controllers.Controller Ctrl
		{
			get { return m_ctrl; }
			set { m_ctrl = value; }
		}
		DRAVEVIO.Robotics.Controllers.Controller m_ctrl;

		public PmController(DRAVEVIO.Robotics.Controllers.Controller ctrl)
		{
			m_ctrl = ctrl;
		}

		public string Name { get { return m_ctrl.SystemName; } }
		public override string ToString()
		{
			// The controller's system name is suffixed with "(Virtual)" or "(Online)", depending
			// on IsVirtual.
			if (m_ctrl.IsVirtual)
			{
				return m_ctrl.SystemName + "(Virtual)";
			}
			else
			{
				return m_ctrl.SystemName + "(Online)";
			}
		}
	}
}
