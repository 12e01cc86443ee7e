/*
 * Builds a simulated stream of products (items and container patterns) and turns it into
 * item-generator smart components on a conveyor or an indexing flow. The products come either from
 * the Products collection, with per-product locations taken from the areas of a ContainerLayout,
 * or from a recorded XML file whose entries are tied to project objects through
 * RecordedProductsMap. CreateSimProductFlowPattern first prepares each product's virtual component
 * through CreateSimulatedProducts, then imports one generator per product and copies the
 * stability, deviation and trigger settings onto it. CreateDefaultSimProdFlow derives a layout and
 * trigger rate from a product list. Save and LoadData persist the settings, LoadData resolving
 * products by ID against the project, and AutoCorrect drops products the project no longer holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

using PickMasterPP.Common;

namespace PickMasterPP.DataLayer
{
	/// <summary>
	/// Owns its product collection, layout and recorded-flow data, and stores products and map
	/// values as references to project objects rather than copies.
	/// </summary>
	public class SimProductFlow : BaseObject, ISerXML
	{
		/// <summary>
		/// Meant to hold only Item and ContainerPattern objects; AddProduct checks this, but the
		/// Products setter and CreateDefaultSimProdFlow replace the whole collection without a
		/// check.
		/// </summary>
		private BaseObjectCollection m_products = new BaseObjectCollection();
		public BaseObjectCollection Products { get { return m_products; } set { m_products = value; } }

		/// <summary>
		/// Set to true only by CreateDefaultSimProdFlow. Save does not write it and CloneFrom does
		/// not copy it, so loaded and cloned flows start with false.
		/// </summary>
		private bool m_isDefault;
		public bool IsDefault { get { return m_isDefault; } }

		/// <summary>
		/// Passed to generators as TriggerDistance after division by 1000f, so the default 500
		/// becomes 0.5. CreateDefaultSimProdFlow overwrites it from the longest product.
		/// </summary>
		public int TriggerRate { get; set; }
		public int ConveyorSpeed { get; set; }
		public int Throughput { get; set; }
		public int Stability { get; set; }

		public int OrientationStability { get; set; }
		public int ZOriDevMin { get; set; }
		public int ZOriDevMax { get; set; }
		public int PositionStability { get; set; }
		public int RejectionRatio { get; set; }
		public int XPosDevMin { get; set; }
		public int XPosDevMax { get; set; }
		public int YPosDevMin { get; set; }
		public int YPosDevMax { get; set; }
		public TriggerBase TriggerBase { get; set; }

		public ContainerLayout Layout { get; set; }

		// for recorded simulation
		public bool Recorded { get; set; }
		public string RecordFile { get; set; }
		/// <summary>
		/// Filled from the ProductMaps section in LoadData. In the recorded branch of
		/// CreateSimProductFlowPattern, each key produces one generator for the mapped item or
		/// pattern.
		/// </summary>
		private Dictionary<ProductInfoList.ProductInfoStruct, BaseObject> m_recordedProductsMap
			= new Dictionary<ProductInfoList.ProductInfoStruct, BaseObject>();
		public Dictionary<ProductInfoList.ProductInfoStruct,BaseObject> RecordedProductsMap
		{
			get { return m_recordedProductsMap; }
			set { m_recordedProductsMap = value; }
		}

		/// <summary>
		/// Entries parsed from the record file. Each generator in the recorded branch receives only
		/// the entries whose product id matches its map key.
		/// </summary>
		private ProductInfoList m_recordedProductInfoList = new ProductInfoList();
		public ProductInfoList RecordedProductInfoList
		{
			get { return m_recordedProductInfoList; }
			set { m_recordedProductInfoList = value; }
		}

		/// <summary>
		/// ctor
		/// </summary>
		public SimProductFlow()
		{
			// These defaults match the fallback values that LoadData uses when a Trigger attribute
			// is missing.
			m_isDefault = false;

			TriggerRate = 500;
			ConveyorSpeed = 300;

			Stability = 100;
			OrientationStability = 100;
			PositionStability = 100;

			RejectionRatio = 0;

			TriggerBase = TriggerBase.ConveyorSpeed;

			Recorded = false;
			RecordFile = string.Empty;
		}

		/// <summary>
		/// Any other type is logged as an error and not added. No duplicate check is made, so
		/// adding the same product twice yields two generators.
		/// </summary>
		public void AddProduct(BaseObject product)
		{
			if(product is Item || product is ContainerPattern)
			{
				m_products.Add(product);
			}
			else
			{
				Helper.OutputLogDebug("Only possible to add ContainerPattern or Item to simulated product flow", LogMessageSeverity.Error);
			}
		}

		/// <summary>
		/// Returns a new collection holding the same Item instances in product order; changing it
		/// does not change m_products.
		/// </summary>
		public ItemCollection GetItems()
		{
			ItemCollection itemList = new ItemCollection();
			foreach(BaseObject bo in m_products)
			{
				if(bo is Item)
				{
					itemList.Add(bo);
				}
			}
			return itemList;
		}

		/// <summary>
		/// Same filtering as GetItems, for ContainerPattern instances.
		/// </summary>
		public ContainerPatternCollection GetPatterns()
		{
			ContainerPatternCollection patternList = new ContainerPatternCollection();
			foreach(BaseObject bo in m_products)
			{
				if(bo is ContainerPattern)
				{
					patternList.Add(bo);
				}
			}
			return patternList;
		}

		/// <summary>
		/// Conveyor variant. It creates one generator per product, or one per recorded map entry,
		/// and then applies ConveyorSpeed to the flow's conveyor. In the non-recorded branch,
		/// Layout must be set because CreateProductInfoList reads its areas.
		/// </summary>
		public void CreateSimProductFlowPattern(LgJobPosFlowConv flow, LgJob job)
		{
			// Recorded flows skip CreateSimulatedProducts, so their products' components are built
			// inside the loop below.
			if(!this.Recorded)
			{
				// create simulated item for SimProdFlow
				CreateSimulatedProducts(flow, job);

				foreach(BaseObject bo in this.Products)
				{
					// Each product gets its own generator, imported as a child of the job's
					// virtual job, so n products create n generators on every call.
					SmartComponent usPG = Helper.ImportSCAsChild(Helper.PPLibFolderItem + "PMItemGenerator.rslib", job.VirtualJob);
					usPG.DisconnectFromLibrary();
					usPG.Properties["Stability"].Value = this.Stability;
					usPG.Properties["OrientationStability"].Value = this.OrientationStability;
					usPG.Properties["ZOriDevMin"].Value = this.ZOriDevMin;
					usPG.Properties["ZOriDevMax"].Value = this.ZOriDevMax;
					usPG.Properties["PositionStability"].Value = this.PositionStability;
					usPG.Properties["RejectionRatio"].Value = this.RejectionRatio;
					usPG.Properties["XPosDevMin"].Value = this.XPosDevMin;
					usPG.Properties["XPosDevMax"].Value = this.XPosDevMax;
					usPG.Properties["YPosDevMin"].Value = this.YPosDevMin;
					usPG.Properties["YPosDevMax"].Value = this.YPosDevMax;
					// Non-recorded generators repeat, while the recorded branch sets Repeat to
					// false.
					usPG.Properties["Repeat"].Value = true;

					// The product's virtual component must already exist here;
					// CreateSimulatedProducts above creates it.
					if(bo is Item)
					{
						usPG.Properties["ItemSource"].Value = (bo as Item).VirtualItem;
					}
					else if(bo is ContainerPattern)
					{
						usPG.Properties["ItemSource"].Value = (bo as ContainerPattern).VirtualContainer;
					}

					usPG.Properties["PositionSource"].Value = flow.VirtualPosFlow;
					usPG.Properties["Conveyor"].Value = flow.Conveyor.VirtualConveyor;

					// set product info of this product
					usPG.Properties["ProductInfos"].Value = ConvertProductInfoToString(CreateProductInfoList(bo.ID));

					// For non-distance detection, the generator uses TriggerRate and the
					// conveyor's Hotspot. For distance detection, it uses the default hotspot from
					// GetHotspots, and a default flow takes the flow's TrigDistance instead of
					// TriggerRate.
					if(flow.RefLgConvFlow.Detection.Detection != DetectionType.Distance)
					{
						// The division is by a float, so the int is not truncated: 500 gives 0.5,
						// and 1250 gives 1.25.
						usPG.Properties["TriggerDistance"].Value = (double)(this.TriggerRate / 1000f);

						Hotspot hotspot = flow.Conveyor.Hotspot;
						usPG.Properties["Offset"].Value = hotspot.GlobalLocation.ToString();
					}
					else
					{
						// Only a flow built by CreateDefaultSimProdFlow uses the conveyor flow's
						// TrigDistance; a TrigDistance of 250 becomes 0.25.
						if(this.IsDefault)
						{
							usPG.Properties["TriggerDistance"].Value = (double)(flow.TrigDistance / 1000f);
						}
						else
						{
							usPG.Properties["TriggerDistance"].Value = (double)(this.TriggerRate / 1000f);
						}
						
						// Distance detection takes its offset from the conveyor's default hotspot
						// rather than from its Hotspot property.
						Hotspot hotspot = flow.Conveyor.GetHotspots().GetDefaultHotspot();
						usPG.Properties["Offset"].Value = hotspot.GlobalLocation.ToString();
					}
				}
			}
			else
			{
				// create simulated item for recorded SimProdFlow
				foreach(ProductInfoList.ProductInfoStruct productInfo in this.RecordedProductsMap.Keys)
				{
					// One generator per recorded map key. Two keys that map to the same item give
					// two generators that share that item's virtual component.
					SmartComponent usPG = Helper.ImportSCAsChild(Helper.PPLibFolderItem + "PMItemGenerator.rslib", job.VirtualJob);
					usPG.DisconnectFromLibrary();
					usPG.Properties["Stability"].Value = this.Stability;
					usPG.Properties["OrientationStability"].Value = this.OrientationStability;
					usPG.Properties["ZOriDevMin"].Value = this.ZOriDevMin;
					usPG.Properties["ZOriDevMax"].Value = this.ZOriDevMax;
					usPG.Properties["PositionStability"].Value = this.PositionStability;
					usPG.Properties["RejectionRatio"].Value = this.RejectionRatio;
					usPG.Properties["XPosDevMin"].Value = this.XPosDevMin;
					usPG.Properties["XPosDevMax"].Value = this.XPosDevMax;
					usPG.Properties["YPosDevMin"].Value = this.YPosDevMin;
					usPG.Properties["YPosDevMax"].Value = this.YPosDevMax;
					// Recorded generators do not repeat.
					usPG.Properties["Repeat"].Value = false;

					// The item's component is built and tagged here, because
					// CreateSimulatedProducts is not called for recorded flows. Its Id is always
					// the item's ID, whatever the detection type.
					if(this.RecordedProductsMap[productInfo] is Item)
					{
						Item item = this.RecordedProductsMap[productInfo] as Item;

						item.CreateSC(true);

						// set product-ID into product SC
						item.VirtualItem.Properties["Id"].Value = item.ID;

						// Detect is true only when the job's own item collection holds this ID,
						// not merely the project.
						if(job.Items.GetBaseObjectByID(item.ID) != null) //inserted to station
						{
							item.VirtualItem.Properties["Detect"].Value = true;
						}
						else
						{
							item.VirtualItem.Properties["Detect"].Value = false;
						}

						// if items are not inserted to station then probabilly it's work in REACH then ignore the item orientation
						// so in Simulation item will pass throuh pick region even some unwanted orientation and trigger the detection
						item.VirtualItem.Properties["IgnoreOrientation"].Value = item.IgnoreOrientation;
						usPG.Properties["ItemSource"].Value = item.VirtualItem;
					}
					else if(this.RecordedProductsMap[productInfo] is ContainerPattern)
					{
						ContainerPattern cPattern = this.RecordedProductsMap[productInfo] as ContainerPattern;

						// create container container and all its objects
						cPattern.CreateContainerSC();

						// set product-ID into product SC
						cPattern.VirtualContainer.Properties["Id"].Value = cPattern.ID;

						if(job.Patterns.GetBaseObjectByID(cPattern.ID) != null) //inserted to station
						{
							cPattern.VirtualContainer.Properties["Detect"].Value = true;
						}
						else
						{
							cPattern.VirtualContainer.Properties["Detect"].Value = false;
						}

						usPG.Properties["ItemSource"].Value = cPattern.VirtualContainer;
					}

					usPG.Properties["PositionSource"].Value = flow.VirtualPosFlow;
					usPG.Properties["Conveyor"].Value = flow.Conveyor.VirtualConveyor;
					// Recorded flows always use TriggerRate and the conveyor's Hotspot, whatever
					// the detection type and IsDefault.
					usPG.Properties["TriggerDistance"].Value = (double)(this.TriggerRate / 1000f);

					// set product info of this product, then you must filter out only the same product with the entry in the map
					var infoList = m_recordedProductInfoList.FilterByProductId(productInfo.id);
					// With entries for products A, B, A in the file, the generator for key A gets
					// only the two A entries.
					usPG.Properties["ProductInfos"].Value = ConvertProductInfoToString(infoList);

					Hotspot hotspot = flow.Conveyor.Hotspot;
					usPG.Properties["Offset"].Value = hotspot.GlobalLocation.ToString();
				}
			}

			// Runs after either branch, so the speed is applied even when there are no products.
			flow.Conveyor.SetVirtualConveyorSpeed(this.ConveyorSpeed);

			// It is important to keep the conveyor speed in UpdateSC so it doesn't get reset back to the default of 1000
			flow.Conveyor.Speed = this.ConveyorSpeed;
		}

		/// <summary>
		/// Concatenates each entry's ToString with no separator, so the generator receives one
		/// string for all entries. An empty list gives an empty string.
		/// </summary>
		private string ConvertProductInfoToString(ProductInfoList productList)
		{
			string productInfosString = string.Empty;
			foreach(ProductInfo info in productList)
			{
				productInfosString += info.ToString();
			}
			return productInfosString;
		}

		/// <summary>
		/// Indexing variant. There is no recorded branch, TriggerDistance and Conveyor are not set,
		/// the generators are placed into the work area's component, and the offset comes from the
		/// work area's hotspot.
		/// </summary>
		public void CreateSimProductFlowPattern(LgJobIxWA wa, LgJobPosFlowIx flow, LgJob job)
		{
			// create simulated item for SimProdFlow
			CreateSimulatedProducts(flow, job);

			foreach(BaseObject bo in this.Products)
			{
				SmartComponent usPG = Helper.ImportSCAsChild(Helper.PPLibFolderItem + "PMItemGenerator.rslib", job.VirtualJob);
				usPG.DisconnectFromLibrary();
				usPG.Properties["Stability"].Value = this.Stability;
				usPG.Properties["OrientationStability"].Value = this.OrientationStability;
				usPG.Properties["ZOriDevMin"].Value = this.ZOriDevMin;
				usPG.Properties["ZOriDevMax"].Value = this.ZOriDevMax;
				usPG.Properties["PositionStability"].Value = this.PositionStability;
				usPG.Properties["RejectionRatio"].Value = this.RejectionRatio;
				usPG.Properties["XPosDevMin"].Value = this.XPosDevMin;
				usPG.Properties["XPosDevMax"].Value = this.XPosDevMax;
				usPG.Properties["YPosDevMin"].Value = this.YPosDevMin;
				usPG.Properties["YPosDevMax"].Value = this.YPosDevMax;
				usPG.Properties["Repeat"].Value = true;

				if(bo is Item)
				{
					usPG.Properties["ItemSource"].Value = (bo as Item).VirtualItem;
				}
				else if(bo is ContainerPattern)
				{
					usPG.Properties["ItemSource"].Value = (bo as ContainerPattern).VirtualContainer;
				}

				usPG.Properties["PositionSource"].Value = flow.VirtualPosFlow;
				// The generator puts products into the work area's virtual component instead of
				// onto a conveyor.
				usPG.Properties["ItemContainer"].Value = wa.VirtualWA;

				Hotspot hotspot = wa.Hotspot;
				usPG.Properties["Offset"].Value = hotspot.GlobalLocation.ToString();

				// set product info of this product
				usPG.Properties["ProductInfos"].Value = ConvertProductInfoToString(CreateProductInfoList(bo.ID));
			}

			// set straight distance for indexing table
			wa.RefLgIxWA.SetNonCnvWOData(wa.Hotspot.GlobalLocation);
		}

		/// <summary>
		/// Walks every layout area and emits one entry per area whose product ID equals id. Pattern
		/// areas are matched by ContainerPatternId and the others by their Item's ID. Each entry
		/// has scene 1, the area's acceptance, and the location and Euler orientation of the area
		/// origin. Two areas for the same item give two entries; no match gives an empty list.
		/// </summary>
		private ProductInfoList CreateProductInfoList(string id)
		{
			ProductInfoList infoList = new ProductInfoList();
			// Layout is dereferenced without a null check, so callers must set Layout before
			// creating generators.
			foreach(ItemArea itemArea in this.Layout.ItemAreas)
			{
				string itemId = string.Empty;
				if(itemArea.IsContainerPatternArea)
				{
					itemId = itemArea.ContainerPatternId;
				}
				else
				{
					itemId = itemArea.Item.ID;
				}

				if(id == itemId)
				{
					ProductInfo productInfo = new ProductInfo();

					// Every layout-based entry is placed in scene 1.
					productInfo.SceneNumber = 1;
					productInfo.Accepted = itemArea.Accepted;
					productInfo.Location = itemArea.Origin.Translation;
					productInfo.Orientation = itemArea.Origin.EulerXYZ;

					infoList.Add(productInfo);
				}
			}
			return infoList;
		}

		/// <summary>
		/// Builds a fresh layout that stacks one area per product along y, separated by
		/// distanceLayer. For item sizes of 0.1 and 0.2 in y, the areas start at y = 0 and y =
		/// 0.11, and posX ends at 0.32. The products collection is stored by reference, not copied.
		/// </summary>
		public void CreateDefaultSimProdFlow(BaseObjectCollection products, int convSpeed)
		{
			// Marks the flow as default, so distance detection later uses the flow's own trigger
			// distance.
			m_isDefault = true;

			this.ConveyorSpeed = convSpeed;
			this.Products = products;

			this.Layout = new ContainerLayout();

			// Area numbers run from 1 in product order, counting items and patterns alike.
			int itemNumber = 1;
			double posX = 0.0;
			double distanceLayer = 0.01;
			double maxLength = 0;
			foreach(BaseObject product in this.Products)
			{
				if(product is Item)
				{
					ItemArea area = new ItemArea((product as Item), itemNumber++);

					area.P0 = new Vector3(0.0, posX, 0.0);
					this.Layout.ItemAreas.Add(area);

					// Advances by the product's y size plus the gap; maxLength tracks the item's
					// longest horizontal extent.
					posX += (product as Item).Size.y + distanceLayer;

					maxLength = Math.Max(maxLength, (product as Item).MaxHorizontalLength);
				}
				else if(product is ContainerPattern)
				{
					ContainerPattern pattern = product as ContainerPattern;
					ItemArea area = null;
					// A pattern with a container uses that container for its area. Otherwise a new
					// container item sized to PatternBase stands in its place. Either way, the
					// area is flagged as a pattern area and carries the pattern's ID.
					if(pattern.UsedContainer != null)
					{
						area = new ItemArea(pattern.UsedContainer, itemNumber++);
						area.P0 = new Vector3(0.0, posX, 0.0);
						posX += pattern.UsedContainer.Size.y + distanceLayer;
					}
					else
					{
						Item container = new Item(eItemType.Container);
						container.Size = pattern.PatternBase;
						area = new ItemArea(container, itemNumber++);
						area.P0 = new Vector3(0.0, posX, 0.0);
						posX += pattern.PatternBase.y + distanceLayer;
					}

					area.IsContainerPatternArea = true;
					area.ContainerPatternId = pattern.ID;

					this.Layout.ItemAreas.Add(area);

					// For patterns, the trigger length always comes from PatternBase.x, even when
					// a container was used for the area.
					maxLength = Math.Max(maxLength, pattern.PatternBase.x);
				}
			}

			// calculate TriggerRate
			this.TriggerRate = (int)(1500 * maxLength);
		}

		/// <summary>
		/// called when block positions are loaded and the ref locations are known
		/// </summary>
		private void CreateSimulatedProducts(LgJobPosFlowBase flow, LgJob job)
		{
			// right now check for indexing pick ID is different as conveyor
			bool samePickIDs = true;
			// samePickIDs stays true only if every conveyor and indexing work area in the
			// distribution has SourceType Pick. An empty map, or work areas of other types, leave
			// it true.
			foreach(LgJobWABase wa in flow.Distribution.WorkAreaMap.Keys)
			{
				if(wa is LgJobConvWA)
				{
					if((wa as LgJobConvWA).RefLgConvWA.SourceType != WaSourceType.Pick)
					{
						samePickIDs = false;
					}
				}
				else if(wa is LgJobIxWA)
				{
					if((wa as LgJobIxWA).RefLgIxWA.SourceType != WaSourceType.Pick)
					{
						samePickIDs = false;
					}
				}
			}

			// Items get a component with Id, Detect and IgnoreOrientation. Patterns get a
			// container with an Id chosen by detection type and flow type, then their layers, and
			// their simulated items only when samePickIDs holds.
			foreach(BaseObject product in this.Products)
			{
				if(product is Item)
				{
					Item item = product as Item;
					// The item's component must be created before any of its properties are
					// written below.
					item.CreateSC(true);

					// set product-ID into product SC
					item.VirtualItem.Properties["Id"].Value = item.ID;

					if(job.Items.GetBaseObjectByID(item.ID) != null) //inserted to station
					{
						item.VirtualItem.Properties["Detect"].Value = true;
					}
					else
					{
						item.VirtualItem.Properties["Detect"].Value = false;
					}

					// if items are not inserted to station then probabilly it's work in REACH then ignore the item orientation
					// so in Simulation item will pass throuh pick region even some unwanted orientation and trigger the detection
					item.VirtualItem.Properties["IgnoreOrientation"].Value = item.IgnoreOrientation;
				}
				else if(product is ContainerPattern)
				{
					ContainerPattern cPattern = product as ContainerPattern;

					// create container container and all its objects
					cPattern.CreateContainerSC();

					// set product-ID into product SC
					DetectionType detType = DetectionType.Camera;
					// A flow that is neither a conveyor nor an indexing flow keeps Camera and so
					// follows the non-distance rules.
					if(flow is LgJobPosFlowConv)
					{
						detType = (flow as LgJobPosFlowConv).RefLgConvFlow.Detection.Detection;
					}
					else if(flow is LgJobPosFlowIx)
					{
						detType = (flow as LgJobPosFlowIx).RefLgIxFlow.Detection.Detection;
					}
					// Choice of the container Id. Distance detection uses PickId when
					// every work area picks, and ID otherwise. Other detection uses IOPickId or
					// IOPlaceId on a conveyor flow, and PickId or ID on an indexing flow.
					if(detType == DetectionType.Distance)
					{
						if(samePickIDs)
						{
							cPattern.VirtualContainer.Properties["Id"].Value = cPattern.PickId;
						}
						else
						{
							cPattern.VirtualContainer.Properties["Id"].Value = cPattern.ID;
						}
					}
					else
					{
						if(samePickIDs)
						{
							if(flow is LgJobPosFlowConv)
							{
								cPattern.VirtualContainer.Properties["Id"].Value = cPattern.IOPickId;
							}
							else
							{
								cPattern.VirtualContainer.Properties["Id"].Value = cPattern.PickId;
							}
						}
						else
						{
							if(flow is LgJobPosFlowConv)
							{
								cPattern.VirtualContainer.Properties["Id"].Value = cPattern.IOPlaceId;
							}
							else
							{
								cPattern.VirtualContainer.Properties["Id"].Value = cPattern.ID;
							}
						}
					}

					// As for items, Detect reflects whether the job's pattern collection holds
					// this pattern's ID.
					if(job.Patterns.GetBaseObjectByID(cPattern.ID) != null) //inserted to station
					{
						cPattern.VirtualContainer.Properties["Detect"].Value = true;
					}
					else
					{
						cPattern.VirtualContainer.Properties["Detect"].Value = false;
					}

					// NOTE: needed to set the ID on the container SC before calling UpdateSC
					foreach(ContainerLayer layer in cPattern.Layers)
					{
						// Layers are built inside the container after its Id has been set, as the
						// note above requires.
						layer.CreateSC(cPattern.VirtualContainer);
					}

					// When any work area is not a pick source, the container is sent without
					// simulated items inside it.
					if(samePickIDs)
					{
						// similar to vision, need to add container and products into simulated products
						CreateSimulatedPatternItems(cPattern);
					}
				}
			}
		}

		// create simulated items which can be used in a container
		// this item will be destroyed when user selects another container
		private void CreateSimulatedPatternItems(ContainerPattern pattern)
		{
			// Creates the pattern's simulated items at the identity transform and parents each one
			// under the container's virtual component.
			List<GraphicComponent> gcList = pattern.CreateSimulatedItems(Matrix4.Identity);

			// update grip-location
			Vector3 maxVec = pattern.VirtualContainer.GetBoundingBox(false).max;
			// The grip location is half the bounding-box maximum in x and y, and the full maximum
			// in z. A maximum of (0.4, 0.3, 0.2) gives (0.2, 0.15, 0.2).
			pattern.VirtualContainer.Properties["GripLocation"].Value = new Vector3(maxVec.x / 2, maxVec.y / 2, maxVec.z);

			foreach(GraphicComponent comp in gcList)
			{
				Helper.AddGcIntoParent(comp, pattern.VirtualContainer);
			}
		}

		/// <summary>
		/// Reads each child of the Items element into RecordedProductInfoList, scaling location and
		/// quaternion values down by 1000.
		/// </summary>
		public void ParseRecordedFlow(string filePath)
		{
			// A missing file is logged and leaves RecordFile and the parsed list unchanged.
			if(!Helper.FileExist(filePath))
			{
				Helper.OutputLog(string.Format("Recorded flow file not found for {0}", this.Name), LogMessageSeverity.Error);
				return;
			}

			this.RecordFile = filePath;

			// The list is cleared before loading. If parsing then fails partway, it keeps the
			// entries read so far and the exception is only logged.
			m_recordedProductInfoList.Clear();

			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(filePath);

				// If Items is absent, the loop below throws on the null node, and the catch logs
				// the exception.
				XmlNode productsNode = doc.DocumentElement.SelectSingleNode("Items");
				foreach(XmlNode productNode in productsNode)
				{
					ProductInfo productInfo = new ProductInfo();

					productInfo.Name = XmlHelper.ReadAttributeString(productNode, "Name");
					// Rejected is inverted into Accepted, so an entry without the attribute counts
					// as accepted.
					productInfo.Accepted = !XmlHelper.ReadAttributeBool(productNode, "Rejected", false);
					productInfo.Id = XmlHelper.ReadAttributeString(productNode, "Id");

					XmlNode subNode = productNode.SelectSingleNode("Scene");
					productInfo.SceneNumber = XmlHelper.ReadAttributeInt(subNode, "Number");

					subNode = productNode.SelectSingleNode("Location");
					// An X attribute of 1500 becomes 1.5.
					double x = XmlHelper.ReadAttributeDouble(subNode, "X") / 1000;
					double y = XmlHelper.ReadAttributeDouble(subNode, "Y") / 1000;
					double z = XmlHelper.ReadAttributeDouble(subNode, "Z") / 1000;
					productInfo.Location = new Vector3(x, y, z);

					subNode = productNode.SelectSingleNode("Rotation");
					// Quaternion components receive the same division by 1000 before the Euler
					// angles are taken.
					double q1 = XmlHelper.ReadAttributeDouble(subNode, "Q1") / 1000;
					double q2 = XmlHelper.ReadAttributeDouble(subNode, "Q2") / 1000;
					double q3 = XmlHelper.ReadAttributeDouble(subNode, "Q3") / 1000;
					double q4 = XmlHelper.ReadAttributeDouble(subNode, "Q4") / 1000;
					Quaternion quaternion = new Quaternion(q1, q2, q3, q4);
					productInfo.Orientation = quaternion.EulerXYZ;

					m_recordedProductInfoList.Add(productInfo);
				}
			}
			catch(Exception ex)
			{
				Helper.OutputLog(ex);
			}
		}

		#region ISerXML
		/// <summary>
		/// Builds a default flow and then copies this flow into it through CloneFrom.
		/// </summary>
		public SimProductFlow Clone()
		{
			SimProductFlow newFlow = new SimProductFlow();
			newFlow.CloneFrom(this);
			return newFlow;
		}

		/// <summary>
		/// clone the content of a simulated product flow into this simulated product flow
		/// </summary>
		/// <param name="bo">the bo to clone</param>
		public override void CloneFrom(BaseObject bo)
		{
			// Copies the base object's fields first; the rest is copied only when bo is a
			// SimProductFlow.
			base.CloneFrom(bo);

			SimProductFlow prodFlow = bo as SimProductFlow;
			if(prodFlow != null)
			{
				// Items and patterns are cloned as separate groups, and Products is then rebuilt
				// with all items first and all patterns after, so any mixed order in the source is
				// not kept.
				ItemCollection items = this.GetItems();
				items.CloneFrom(prodFlow.GetItems());

				ContainerPatternCollection patterns = this.GetPatterns();
				patterns.CloneFrom(prodFlow.GetPatterns());

				this.Products = items;
				this.Products.AddRange(patterns);

				// no need for cloning values, created from scratch anyway
				// but no harm
				this.TriggerRate = prodFlow.TriggerRate;
				this.ConveyorSpeed = prodFlow.ConveyorSpeed;
				this.Throughput = prodFlow.Throughput;
				this.Stability = prodFlow.Stability;

				this.OrientationStability = prodFlow.OrientationStability;
				this.ZOriDevMax = prodFlow.ZOriDevMax;
				this.ZOriDevMin = prodFlow.ZOriDevMin;
				this.PositionStability = prodFlow.PositionStability;
				this.RejectionRatio = prodFlow.RejectionRatio;
				this.XPosDevMax = prodFlow.XPosDevMax;
				this.XPosDevMin = prodFlow.XPosDevMin;
				this.YPosDevMax = prodFlow.YPosDevMax;
				this.YPosDevMin = prodFlow.YPosDevMin;
				this.TriggerBase = prodFlow.TriggerBase;

				// When the source has no layout, this flow keeps whatever layout it already had.
				if(prodFlow.Layout != null)
				{
					this.Layout = prodFlow.Layout.Clone();
				}

				this.Recorded = prodFlow.Recorded;
				this.RecordFile = prodFlow.RecordFile;

				// After clearing, this flow has its own dictionary and list, but the map values
				// refer to the same project objects as the source.
				this.RecordedProductsMap.Clear();
				foreach(KeyValuePair<ProductInfoList.ProductInfoStruct, BaseObject> pair in prodFlow.RecordedProductsMap)
				{
					this.RecordedProductsMap.Add(pair.Key, pair.Value);
				}

				this.RecordedProductInfoList.Clear();
				foreach(ProductInfo info in prodFlow.RecordedProductInfoList)
				{
					this.RecordedProductInfoList.Add(info);
				}
			}
		}
		#endregion

		#region IValidateable
		/// <summary>
		/// if items were deleted then the simulated product flow may need to corrected
		/// </summary>
		public override void AutoCorrect()
		{
			// Uses snapshots from GetItems and GetPatterns, so removing from m_products during
			// these loops does not disturb the enumeration.
			base.AutoCorrect();

			foreach(Item item in this.GetItems())
			{
				if(!(PPProject.Project.Items.GetBaseObjectByID(item.ID) is Item))
				{
					// not any more in items collection of WO
					// remove from simulated products
					this.m_products.Remove(item);

					// also remove item area
					for(int i = (this.Layout?.ItemAreas.Count ?? 0) - 1; i >= 0; i--)
					{
						// Runs from the end so that RemoveAt does not shift areas that are still
						// to be checked. When Layout is null, the count defaults to 0 and the loop
						// body never runs.
						if(this.Layout.ItemAreas[i].Item.ID == item.ID)
						{
							this.Layout.ItemAreas.RemoveAt(i);
						}
					}

					// Also drops recorded-map entries that point to the removed item, so no
					// generator is created for it later.
					RemoveRecordedProductFromMapById(item.ID);
				}
			}

			foreach(ContainerPattern pattern in this.GetPatterns())
			{
				if(!(PPProject.Project.Patterns.GetBaseObjectByID(pattern.ID) is ContainerPattern))
				{
					// not any more in patterns collection of WO
					// remove from simulated products
					this.m_products.Remove(pattern);

					// also remove item area
					for(int i = (this.Layout?.ItemAreas.Count ?? 0) - 1; i >= 0; i--)
					{
						if(this.Layout.ItemAreas[i].IsContainerPatternArea && this.Layout.ItemAreas[i].ContainerPatternId == pattern.ID)
						{
							this.Layout.ItemAreas.RemoveAt(i);
						}
					}

					RemoveRecordedProductFromMapById(pattern.ID);
				}
			}

			// The loops above skip the layout when it is null.
			if(this.Layout != null)
			{

				foreach(ItemArea area in this.Layout.ItemAreas)
				{
					area.AutoCorrect();
				}
			}
		}

		/// <summary>
		/// Keys are collected first and removed afterwards, because removing from a Dictionary
		/// while enumerating its keys throws InvalidOperationException.
		/// </summary>
		private void RemoveRecordedProductFromMapById(string id)
		{
			List<ProductInfoList.ProductInfoStruct> infoList = new List<ProductInfoList.ProductInfoStruct>();
			foreach(ProductInfoList.ProductInfoStruct info in m_recordedProductsMap.Keys)
			{
				if(m_recordedProductsMap[info].ID == id)
				{
					infoList.Add(info);
				}
			}
			// Removes every key whose mapped object has this ID; when none match, nothing changes.
			foreach(ProductInfoList.ProductInfoStruct info in infoList)
			{
				m_recordedProductsMap.Remove(info);
			}
		}
		#endregion

		#region ISerXML
		/// <summary>
		/// Products are written only as Id and Type references, which LoadData resolves against the
		/// project. The recorded flow is saved as its file path plus the key-to-object map, and the
		/// parsed entries are rebuilt from the file on load.
		/// </summary>
		public void Save(XmlDocument dom, XmlElement parentNode)
		{
			XmlElement newNode = SaveObjectHead(dom, parentNode, "SimulatedProductFlow");
			XmlHelper.AddAttribute(dom, newNode, "RecordedFlow", this.Recorded);

			XmlElement productsNode = XmlHelper.AddElement(dom, newNode, "SimulatedProducts");
			// A product that is neither an Item nor a ContainerPattern is written with an Id but
			// no Type, and LoadData then skips it.
			foreach(BaseObject bo in m_products)
			{
				XmlElement productNode = XmlHelper.AddElement(dom, productsNode, "SimulatedProduct");
				XmlHelper.AddAttribute(dom, productNode, "Id", bo.ID);

				if(bo is Item)
				{
					XmlHelper.AddAttribute(dom, productNode, "Type", "Item");
				}
				else if(bo is ContainerPattern)
				{
					XmlHelper.AddAttribute(dom, productNode, "Type", "Pattern");
				}
			}

			XmlElement triggerNode = XmlHelper.AddElement(dom, newNode, "Trigger");
			XmlHelper.AddAttribute(dom, triggerNode, "Value", this.TriggerRate);
			XmlHelper.AddAttribute(dom, triggerNode, "Speed", this.ConveyorSpeed);
			XmlHelper.AddAttribute(dom, triggerNode, "TriggerBase", (int)this.TriggerBase);
			XmlHelper.AddAttribute(dom, triggerNode, "Throughput", this.Throughput);
			XmlHelper.AddAttribute(dom, triggerNode, "Stability", this.Stability);

			XmlHelper.AddAttribute(dom, triggerNode, "OrientationStability", this.OrientationStability);
			XmlHelper.AddAttribute(dom, triggerNode, "ZOriDevMin", this.ZOriDevMin);
			XmlHelper.AddAttribute(dom, triggerNode, "ZOriDevMax", this.ZOriDevMax);
			XmlHelper.AddAttribute(dom, triggerNode, "RejectionRatio", this.RejectionRatio);
			XmlHelper.AddAttribute(dom, triggerNode, "PositionStability", this.PositionStability);
			XmlHelper.AddAttribute(dom, triggerNode, "XPosDevMin", this.XPosDevMin);
			XmlHelper.AddAttribute(dom, triggerNode, "XPosDevMax", this.XPosDevMax);
			XmlHelper.AddAttribute(dom, triggerNode, "YPosDevMin", this.YPosDevMin);
			XmlHelper.AddAttribute(dom, triggerNode, "YPosDevMax", this.YPosDevMax);

			// The Layout element is written only when a layout exists; LoadData leaves Layout
			// untouched when it is missing.
			if(this.Layout != null)
			{
				this.Layout.Save(dom, newNode);
			}

			XmlElement recordedFlowNode = XmlHelper.AddElement(dom, newNode, "RecordedFlow");
			XmlHelper.AddAttribute(dom, recordedFlowNode, "Path", this.RecordFile);

			XmlElement recordedFlowMapsNode = XmlHelper.AddElement(dom, recordedFlowNode, "ProductMaps");
			// Each map entry stores the key's name and id together with the ID of the mapped
			// project object.
			foreach(ProductInfoList.ProductInfoStruct key in this.RecordedProductsMap.Keys)
			{
				XmlElement recordedFlowMapNode = XmlHelper.AddElement(dom, recordedFlowMapsNode, "ProductMap");
				XmlHelper.AddAttribute(dom, recordedFlowMapNode, "Name", key.name);
				XmlHelper.AddAttribute(dom, recordedFlowMapNode, "Id", key.id);
				XmlHelper.AddAttribute(dom, recordedFlowMapNode, "ItemID", this.RecordedProductsMap[key].ID);
			}
		}

		/// <summary>
		/// Expects SimulatedProducts, Trigger and RecordedFlow/ProductMaps in the node, as Save
		/// writes them. Products are appended to m_products without clearing it first.
		/// </summary>
		public LoadError LoadData(XmlNode node, Object objectPool)
		{
			// A null node loads nothing and reports no error.
			if(node == null)
			{
				return LoadError.None;
			}

			this.LoadObjectHead(node);

			this.Recorded = XmlHelper.ReadAttributeBool(node, "RecordedFlow", false);

			XmlNode productsNode = node.SelectSingleNode("SimulatedProducts");
			// IDs that the project cannot resolve, and unknown Type values, are skipped silently.
			foreach(XmlNode productNode in productsNode.SelectNodes("SimulatedProduct"))
			{
				string id = XmlHelper.ReadAttributeString(productNode, "Id", string.Empty);
				string type = XmlHelper.ReadAttributeString(productNode, "Type", string.Empty);

				if(type == "Item")
				{
					Item item = PPProject.Project.Items.GetBaseObjectByID(id) as Item;
					if(item != null)
					{
						m_products.Add(item);
					}
				}
				else if(type == "Pattern")
				{
					ContainerPattern pattern = PPProject.Project.Patterns.GetBaseObjectByID(id) as ContainerPattern;
					if(pattern != null)
					{
						m_products.Add(pattern);
					}
				}
			}

			XmlNode triggerNode = node.SelectSingleNode("Trigger");
			// These fallbacks match the constructor's defaults.
			this.TriggerRate = XmlHelper.ReadAttributeInt(triggerNode, "Value", 500);
			this.ConveyorSpeed = XmlHelper.ReadAttributeInt(triggerNode, "Speed", 300);
			this.TriggerBase = (TriggerBase)XmlHelper.ReadAttributeInt(triggerNode, "TriggerBase", 0);
			this.Throughput = XmlHelper.ReadAttributeInt(triggerNode, "Throughput", 0);
			this.Stability = XmlHelper.ReadAttributeInt(triggerNode, "Stability", 100);

			this.OrientationStability = XmlHelper.ReadAttributeInt(triggerNode, "OrientationStability", 100);
			this.ZOriDevMin = XmlHelper.ReadAttributeInt(triggerNode, "ZOriDevMin", 0);
			this.ZOriDevMax = XmlHelper.ReadAttributeInt(triggerNode, "ZOriDevMax", 0);
			this.RejectionRatio = XmlHelper.ReadAttributeInt(triggerNode, "RejectionRatio", 0);
			this.PositionStability = XmlHelper.ReadAttributeInt(triggerNode, "PositionStability", 100);
			this.XPosDevMin = XmlHelper.ReadAttributeInt(triggerNode, "XPosDevMin", 0);
			this.XPosDevMax = XmlHelper.ReadAttributeInt(triggerNode, "XPosDevMax", 0);
			this.YPosDevMin = XmlHelper.ReadAttributeInt(triggerNode, "YPosDevMin", 0);
			this.YPosDevMax = XmlHelper.ReadAttributeInt(triggerNode, "YPosDevMax", 0);

			// The layout is replaced only when the file contains one.
			XmlNode layoutNode = node.SelectSingleNode("Layout");
			if(layoutNode != null)
			{
				this.Layout = new ContainerLayout();
				this.Layout.LoadData(layoutNode, objectPool);
			}

			XmlNode recordedFlowNode = node.SelectSingleNode("RecordedFlow");
			this.RecordFile = XmlHelper.ReadAttributeString(recordedFlowNode, "Path", string.Empty);
			// Parsing the record file again refills RecordedProductInfoList; a missing file is
			// only logged.
			if(this.RecordFile != string.Empty)
			{
				ParseRecordedFlow(this.RecordFile);
			}
			// SelectNodes is called on ProductMaps directly, so a file without that element throws
			// here.
			foreach(XmlNode recordedFlowMapNode in recordedFlowNode.SelectSingleNode("ProductMaps").SelectNodes("ProductMap"))
			{
				ProductInfoList.ProductInfoStruct key = new ProductInfoList.ProductInfoStruct();
				key.name = XmlHelper.ReadAttributeString(recordedFlowMapNode, "Name");
				key.id = XmlHelper.ReadAttributeString(recordedFlowMapNode, "Id");
				string id = XmlHelper.ReadAttributeString(recordedFlowMapNode, "ItemID");
				
				BaseObject baseObject = null;
				
				// in Yumi robot, we must cover for both workobject Items and PartPresentation Patterns
				// so if a simulated product flow is defined together with both item and pattern,
				// this approach is probably not satisfying
				baseObject = PPProject.Project.Items[id];
				// An ID is looked up in Items first and then in Patterns, so an ID present in both
				// resolves to the item. An ID found in neither leaves the entry out of the map.
				if(baseObject == null)
				{
					baseObject = PPProject.Project.Patterns[id];
				}

				if(baseObject != null)
				{
					// Dictionary.Add throws ArgumentException for a key equal to one already in
					// the map.
					m_recordedProductsMap.Add(key, baseObject);
				}
			}

			return LoadError.None;
		}
		#endregion
	}
}
