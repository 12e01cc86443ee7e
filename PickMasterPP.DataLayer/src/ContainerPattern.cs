/*
 * Models a stacked container pattern: a list of layers, each pointing at a layout of item areas,
 * sitting on a base whose size comes from the chosen container item or from a stored fallback. Two
 * layout collections back the layers. OriginalLayouts holds the loaded layouts, and UsedLayouts
 * holds the copies the layers actually reference, so loading, cloning and saving always handle
 * originals, then used layouts, then layers. The class also builds station graphics: a cached
 * visual group for display and a smart component for simulation. Export writes camera and IO
 * variants of every used layout as patterns, plus four container entries (main, pick, IO place, IO
 * pick) that share the same layers.
 */
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using PickMasterPP.DataLayer.Properties;

namespace PickMasterPP.DataLayer
{
	/// <summary>
	/// Size, weight and height are derived on demand from the layers, so they stay current without
	/// any explicit refresh.
	/// </summary>
	public class ContainerPattern : BaseObject, ISerXML, IDisposable, IUpdateFromTune, IExportToPM
	{
		public virtual string PickId
		{
			get
			{
				return this.m_PickId;
			}
			set
			{
				this.m_PickId = value;
			}
		}

		public virtual string IOPlaceId
		{
			get
			{
				return this.m_IOPlaceId;
			}
			set
			{
				this.m_IOPlaceId = value;
			}
		}

		public virtual string IOPickId
		{
			get
			{
				return this.m_IOPickId;
			}
			set
			{
				this.m_IOPickId = value;
			}
		}

		public ItemCollection Items
		{
			get
			{
				return this.m_items;
			}
			set
			{
				this.m_items = value;
			}
		}

		/// <summary>
		/// The setter copies the container's Size into PatternBase. This keeps the stored base and
		/// the layers' base in step with whatever the getter will report.
		/// </summary>
		public Item UsedContainer
		{
			get
			{
				return this.m_usedContainer;
			}
			set
			{
				this.m_usedContainer = value;
				if (value != null)
				{
					this.PatternBase = value.Size;
					return;
				}
				// m_usedContainer is already null here, so PatternBase reads the stored base. The
				// last x/y is kept and only z is zeroed, e.g. (0.5, 0.3, 0.2) becomes (0.5, 0.3,
				// 0).
				this.PatternBase = new Vector3(this.PatternBase.x, this.PatternBase.y, 0.0);
			}
		}

		/// <summary>
		/// The getter prefers the container's size. While a container is set, writing here changes
		/// the stored value and the layers, but reads still return the container size.
		/// </summary>
		public Vector3 PatternBase
		{
			get
			{
				if (this.UsedContainer != null)
				{
					return this.UsedContainer.Size;
				}
				return this.m_patternBase;
			}
			set
			{
				this.m_patternBase = value;
				// The push to the layers is skipped if Layers has been assigned null.
				if (this.m_layers != null)
				{
					this.m_layers.PatternBase = value;
				}
			}
		}

		public SmartComponent VirtualContainer { get; set; }

		public ContainerLayerCollection Layers
		{
			get
			{
				return this.m_layers;
			}
			set
			{
				this.m_layers = value;
			}
		}

		public ContainerLayoutCollection UsedLayouts
		{
			get
			{
				return this.m_usedlayouts;
			}
			set
			{
				this.m_usedlayouts = value;
			}
		}

		public ContainerLayoutCollection OriginalLayouts
		{
			get
			{
				return this.m_originalLayouts;
			}
			set
			{
				this.m_originalLayouts = value;
			}
		}

		/// <summary>
		/// Each item area counts its item once, so the same item in several areas adds up. For
		/// example, 2 layers of 4 areas holding a 1.5 item give 12.
		/// </summary>
		public double Weight
		{
            get
            {
                double num = 0.0;
                foreach (PickMasterPP.DataLayer.ContainerLayer containerLayer in this.m_layers)
                {
                    foreach (PickMasterPP.DataLayer.ItemArea itemArea in containerLayer.Layout.ItemAreas)
                    {
                        num += itemArea.Item.Weight;
                    }
                }
                return num;
            }
        }

		/// <summary>
		/// This is the stack height used as the box depth in GetBB. It is the sum of layout heights
		/// and does not include the container's own z.
		/// </summary>
		public double Height
		{
			get
			{
				double num = 0.0;
				foreach (ContainerLayer containerLayer in this.m_layers)
				{
					num += containerLayer.Layout.Height;
				}
				return num;
			}
		}

		public Vector2 ContainerMargin
		{
			get
			{
				return this.m_containerMargin;
			}
			set
			{
				this.m_containerMargin = value;
			}
		}

		public Vector2 ItemMargin
		{
			get
			{
				return this.m_itemMargin;
			}
			set
			{
				this.m_itemMargin = value;
			}
		}

		public SortMethodType SortMethod
		{
			get
			{
				return this.m_sortMethod;
			}
			set
			{
				this.m_sortMethod = value;
			}
		}

		/// <summary>
		/// Builds a new collection on each call, holding distinct items in first-seen order (layer
		/// order, then area order).
		/// </summary>
		public virtual ItemCollection UsedItems
		{
			get
			{
				ItemCollection itemCollection = new ItemCollection();
				foreach (ContainerLayer containerLayer in this.m_layers)
				{
					foreach (ItemArea itemArea in containerLayer.Layout.ItemAreas)
					{
						if (!itemCollection.Contains(itemArea.Item))
						{
							itemCollection.Add(itemArea.Item);
						}
					}
				}
				return itemCollection;
			}
		}

		/// <summary>
		/// Three fresh GUIDs become the pick and IO export ids. CloneFrom and loaded data overwrite
		/// them where needed. PPProject.Project must exist, because the first Container-type item
		/// in the project becomes the default container.
		/// </summary>
		public ContainerPattern()
		{
			Guid guid = Guid.NewGuid();
			this.m_PickId = guid.ToString();
			guid = Guid.NewGuid();
			this.m_IOPlaceId = guid.ToString();
			guid = Guid.NewGuid();
			this.m_IOPickId = guid.ToString();
			// The collections are created by their field initializers, so their Parent can be set
			// before anything else touches them.
			this.m_layers.Parent = this;
			this.m_usedlayouts.Parent = this;
			this.m_originalLayouts.Parent = this;
			this.ItemMargin = new Vector2(0.02, 0.02);
			this.SortMethod = SortMethodType.None;
			this.ContainerMargin = new Vector2(0.02, 0.02);
			// Assigning null first runs the setter's null branch, which zeroes the base z. A base
			// of 0.5 x 0.3 remains if the project has no container item.
			this.UsedContainer = null;
			foreach (Item item in PPProject.Project.Items)
			{
				if (item.ItemType == eItemType.Container)
				{
					this.UsedContainer = item;
					break;
				}
			}
			this.ObjectRemoved += this.ContainerPattern_ObjectRemoved;
		}

		/// <summary>
		/// Forwards removal to every layer and its layout, so anything listening on them sees the
		/// pattern's removal.
		/// </summary>
		private void ContainerPattern_ObjectRemoved(object sender, EventArgs e)
		{
			foreach (ContainerLayer containerLayer in this.Layers)
			{
				containerLayer.Layout.FireObjectRemoved();
				containerLayer.FireObjectRemoved();
			}
		}

		/// <summary>
		/// Order matters here. Layouts are corrected before the layers that reference them.
		/// Reassigning UsedContainer re-reads its size into PatternBase. CleanRefLayout then drops
		/// used layouts that no layer references. Finally, RemoveVisualGc discards the cached
		/// graphics so the next GetVisualGc rebuilds them.
		/// </summary>
		public override void AutoCorrect()
		{
			base.AutoCorrect();
			this.m_originalLayouts.AutoCorrect();
			this.m_usedlayouts.AutoCorrect();
			this.UsedContainer = this.m_usedContainer;
			this.m_layers.AutoCorrect();
			this.CleanRefLayout();
			this.RemoveVisualGc();
		}

		/// <summary>
		/// The constructor's GUIDs and default container are replaced by the source's values in
		/// CloneFrom.
		/// </summary>
		public ContainerPattern Clone()
		{
			ContainerPattern containerPattern = new ContainerPattern();
			containerPattern.CloneFrom(this);
			return containerPattern;
		}

		/// <summary>
		/// If bo is not a ContainerPattern, only the base state is copied. PatternBase is set
		/// before UsedContainer, so a non-null container then overrides it with its size.
		/// UsedLayouts is cloned before Layers because the layers are rebuilt against this
		/// pattern's own used layouts.
		/// </summary>
		public override void CloneFrom(BaseObject bo)
		{
			base.CloneFrom(bo);
			ContainerPattern containerPattern = bo as ContainerPattern;
			if (containerPattern == null)
			{
				return;
			}
			this.PickId = containerPattern.PickId;
			this.IOPlaceId = containerPattern.IOPlaceId;
			this.IOPickId = containerPattern.IOPickId;
			this.ContainerMargin = containerPattern.ContainerMargin;
			this.ItemMargin = containerPattern.ItemMargin;
			this.SortMethod = containerPattern.SortMethod;
			this.PatternBase = containerPattern.PatternBase;
			this.UsedContainer = containerPattern.UsedContainer;
			this.OriginalLayouts.CloneFrom(containerPattern.OriginalLayouts);
			this.UsedLayouts.CloneFrom(containerPattern.UsedLayouts);
			this.Layers.CloneFrom(containerPattern.Layers, this.UsedLayouts);
			this.Items.CloneFrom(containerPattern.Items);
		}

		/// <summary>
		/// A match by reference or ID is overwritten in place and returned, so layers already
		/// pointing at it stay valid. Otherwise a copy is stored, and callers should keep the
		/// returned object, not newLayout.
		/// </summary>
		public ContainerLayout AddOrReplaceLayout(ContainerLayout newLayout)
		{
			foreach (ContainerLayout containerLayout in this.UsedLayouts)
			{
				if (containerLayout == newLayout || containerLayout.ID == newLayout.ID)
				{
					containerLayout.CloneFrom(newLayout);
					return containerLayout;
				}
			}

			ContainerLayout layoutCopy = new ContainerLayout();
			layoutCopy.CloneFrom(newLayout);
			this.UsedLayouts.Add(layoutCopy, true);
			return layoutCopy;
		}

		public void AddLayer(ContainerLayer pl)
		{
			// Renumbers the layers after every add so their sequence follows list order.
			this.m_layers.Add(pl, true);
			this.m_layers.UpdateLayerSequence();
		}

		public void AddLayer(int index, ContainerLayer pl)
		{
			this.m_layers.Insert(index, pl, true);
			this.m_layers.UpdateLayerSequence();
		}

		public void RemoveLayer(ContainerLayer layer)
		{
			// After removal the sequence is renumbered, and any used layout the removed layer
			// alone referenced is dropped.
			this.m_layers.Remove(layer);
			this.m_layers.UpdateLayerSequence();
			this.CleanRefLayout();
		}

		/// <summary>
		/// A null layout is reported as used, so CleanRefLayout never removes null entries.
		/// Otherwise a match by reference or ID counts.
		/// </summary>
		private bool IsLayoutUsedInLayer(ContainerLayout ml)
		{
			if (ml == null)
			{
				return true;
			}
			foreach (ContainerLayer containerLayer in this.Layers)
			{
				if (containerLayer.Layout == ml || containerLayer.Layout.ID == ml.ID)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Walks backwards so RemoveAt does not shift entries still to be visited. With 3 layouts,
		/// removing index 1 leaves index 0 unchanged for the next step.
		/// </summary>
		public void CleanRefLayout()
		{
			for (int i = this.UsedLayouts.Count - 1; i >= 0; i--)
			{
				ContainerLayout containerLayout = this.UsedLayouts[i];
				if (!this.IsLayoutUsedInLayer(containerLayout))
				{
					this.UsedLayouts.RemoveAt(i);
					Helper.OutputLogDebug("Unused layout moved: " + containerLayout.ToString());
				}
			}
		}

		public BoundingBox GetBB(Matrix4 showOrigin)
		{
			// The box runs from the local origin to (base x, base y, stacked layer height) and is
			// then moved by showOrigin.
			return Helper.MoveBoundingBox(new BoundingBox(default(Vector3), new Vector3(this.PatternBase.x, this.PatternBase.y, this.Height)), showOrigin);
		}

		/// <summary>
		/// Each layer's simulated items are appended in layer order, all placed relative to the
		/// same patternOrigin.
		/// </summary>
		public List<GraphicComponent> CreateSimulatedItems(Matrix4 patternOrigin)
		{
			List<GraphicComponent> list = new List<GraphicComponent>();
			foreach (object layerObject in this.Layers)
			{
				ContainerLayer containerLayer = (ContainerLayer)layerObject;
				list.AddRange(containerLayer.CreateSimulatedItems(patternOrigin));
			}
			return list;
		}

		/// <summary>
		/// Reads true if either layout collection is flagged. Writing sets both collections.
		/// </summary>
		public bool LayoutGraphicsChanged
		{
			get
			{
				return this.m_usedlayouts.LayoutGraphicsChanged || this.m_originalLayouts.LayoutGraphicsChanged;
			}
			set
			{
				this.m_usedlayouts.LayoutGraphicsChanged = value;
				this.m_originalLayouts.LayoutGraphicsChanged = value;
			}
		}

		/// <summary>
		/// Imports the container library component under the line, detaches it from its library,
		/// and fills it with the container's graphic or a generated base. Any exception is logged
		/// and swallowed, so callers cannot assume VirtualContainer is populated afterwards.
		/// </summary>
		public void CreateContainerSC()
		{
			try
			{
				string ppLibFolderItem = Helper.PPLibFolderItem;
				this.VirtualContainer = Helper.ImportGCAsLineChild(ppLibFolderItem + "PMContainer.rslib", PPProject.Project.SCLineUniqueId) as SmartComponent;
				this.VirtualContainer.DisconnectFromLibrary();
				if (this.UsedContainer != null)
				{
					// The linked graphic is enabled only long enough to copy it into the smart
					// component, then switched back.
					this.UsedContainer.UpdateLinkedGC(true);
					Helper.AddGcIntoParent(this.UsedContainer.LinkedGC.Copy() as GraphicComponent, this.VirtualContainer);
					this.UsedContainer.UpdateLinkedGC(false);
				}
				else
				{
					Helper.AddGcIntoParent(this.CreatePatternBaseGC(), this.VirtualContainer);
				}
				Helper.SetGCBelowGround(this.VirtualContainer);
			}
			catch (Exception ex)
			{
				Helper.OutputLog(ex);
			}
		}

		/// <summary>
		/// Builds a hidden group of three parts, all sized from PatternBase. The first is a
		/// translucent gray base rectangle raised 1 mm, likely to avoid overlapping the ground. The
		/// other two are a green origin marker and a red reject cross.
		/// </summary>
		private GraphicComponentGroup CreatePatternBaseGC()
		{
			GraphicComponentGroup graphicComponentGroup = new GraphicComponentGroup();
			graphicComponentGroup.Name = "GCGroup";
			graphicComponentGroup.Visible = false;
			Part mainBodyPart = new Part();
			mainBodyPart.Name = "MainBody";
			Matrix4 transform = Matrix4.Identity;
			transform.Translate(0.0, 0.0, 0.001);
			Body surfaceBody = Body.CreateSurfaceRectangle(transform, this.PatternBase.x, this.PatternBase.y);
			surfaceBody.Color = Color.Gray;
			surfaceBody.Opacity = 0.25;
			mainBodyPart.Bodies.Add(surfaceBody);
			graphicComponentGroup.GraphicComponents.Add(mainBodyPart);
			Part originPart = new Part();
			originPart.Name = "Origin";
			foreach (Body originBody in this.GenerateOrigin())
			{
				originPart.Bodies.Add(originBody);
			}
			graphicComponentGroup.GraphicComponents.Add(originPart);
			Part rejectSymbolPart = new Part();
			rejectSymbolPart.Name = "RejectSymbol";
			foreach (Body rejectSymbolBody in this.GenerateRejectMarker())
			{
				rejectSymbolPart.Bodies.Add(rejectSymbolBody);
			}
			graphicComponentGroup.GraphicComponents.Add(rejectSymbolPart);
			return graphicComponentGroup;
		}

		/// <summary>
		/// Makes four green triangles whose legs are 20% of the base, e.g. 0.1 by 0.06 for a 0.5 x
		/// 0.3 base. Two flat copies sit 0.1 mm below and above the plane, and two vertical
		/// triangles are only 0.1 mm tall. On an exception the bodies built so far are returned.
		/// </summary>
		private List<Body> GenerateOrigin()
		{
			List<Body> list = new List<Body>();
			try
			{
				double num = 0.0001;
				Vector3 originPoint = new Vector3(0.0, 0.0, 0.0);
				Vector3 xLegEnd = new Vector3(this.PatternBase.x * 0.2, 0.0, 0.0);
				Vector3 yLegEnd = new Vector3(0.0, this.PatternBase.y * 0.2, 0.0);
				Body bottomFace = Helper.GenerateTriangleFace(originPoint, xLegEnd, yLegEnd);
				bottomFace.Color = Color.Green;
				bottomFace.Transform.Matrix = new Matrix4(new Vector3(0.0, 0.0, -num), new Vector3(0.0, 0.0, 0.0));
				list.Add(bottomFace);
				Vector3 zOffsetPoint = new Vector3(0.0, 0.0, num);
				Body xzFace = Helper.GenerateTriangleFace(originPoint, xLegEnd, zOffsetPoint);
				xzFace.Color = Color.Green;
				xzFace.Transform.Matrix = new Matrix4(new Vector3(-num, -num, 0.0), default(Vector3));
				list.Add(xzFace);
				Body yzFace = Helper.GenerateTriangleFace(originPoint, yLegEnd, zOffsetPoint);
				yzFace.Color = Color.Green;
				yzFace.Transform.Matrix = new Matrix4(new Vector3(-num, -num, 0.0), default(Vector3));
				list.Add(yzFace);
				Body topFace = Helper.GenerateTriangleFace(originPoint, xLegEnd, yLegEnd);
				topFace.Color = Color.Green;
				topFace.Transform.Matrix = new Matrix4(new Vector3(0.0, 0.0, num), new Vector3(0.0, 0.0, 0.0));
				list.Add(topFace);
			}
			catch (Exception ex)
			{
				Helper.OutputLog(ex);
			}
			return list;
		}

		private List<Body> GenerateRejectMarker()
		{
			List<Body> markerBodies = new List<Body>();
			// The cross size is max(min(x, y), max(x, y) / 4) / 4. For a 0.5 x 0.3 base: max(0.3,
			// 0.125) / 4 = 0.075, giving bars 0.15 long, 0.015 wide and 1 mm thick.
			double crossSize = Math.Max(Math.Min(this.PatternBase.x, this.PatternBase.y), Math.Max(this.PatternBase.x, this.PatternBase.y) / 4.0) / 4.0;
			Vector3 firstBarPosition = new Vector3(-crossSize, -crossSize * 0.1, this.PatternBase.z);
			Matrix4 firstBarMatrix = new Matrix4(firstBarPosition);
			// The angle is 3π/8 radians (67.5°) about z. The bar is placed at the base's top
			// height, PatternBase.z.
			firstBarMatrix.Rotate(new Vector3(0.0, 0.0, 1.0), 1.1780972450961724);
			Vector3 firstBarSize = new Vector3(crossSize * 2.0, crossSize * 0.2, 0.001);
			List<Body> firstBarBodies = Helper.CreateBoxWithEdge(firstBarMatrix, firstBarSize, true, false, Color.Red);
			markerBodies.AddRange(firstBarBodies);
			Vector3 secondBarPosition = new Vector3(-crossSize * 0.1, -crossSize, this.PatternBase.z);
			Matrix4 secondBarMatrix = new Matrix4(secondBarPosition);
			// The angle is π/8 radians (22.5°) about z for the bar that runs along y.
			secondBarMatrix.Rotate(new Vector3(0.0, 0.0, 1.0), 0.39269908169872414);
			Vector3 secondBarSize = new Vector3(crossSize * 0.2, crossSize * 2.0, 0.001);
			List<Body> secondBarBodies = Helper.CreateBoxWithEdge(secondBarMatrix, secondBarSize, true, false, Color.Red);
			markerBodies.AddRange(secondBarBodies);
			return markerBodies;
		}

		/// <summary>
		/// The group is built once and cached in m_visualGc. Later calls only move it, so
		/// RemoveVisualGc must run before a rebuild reflects new layers or size. Children are built
		/// at identity, and only the group's transform places them.
		/// </summary>
		public override GraphicComponent GetVisualGc(Matrix4 showOrigin)
		{
			if (this.m_visualGc == null)
			{
				GraphicComponentGroup graphicComponentGroup = new GraphicComponentGroup();
				graphicComponentGroup.Name = base.Name;
				if (this.UsedContainer != null)
				{
					GraphicComponent graphicComponent = this.UsedContainer.GetVisualGc(Matrix4.Identity);
					graphicComponentGroup.GraphicComponents.Add(graphicComponent);
				}
				for (int i = 0; i < this.Layers.Count; i++)
				{
					GraphicComponent graphicComponent = this.Layers[i].GetVisualGc(Matrix4.Identity);
					graphicComponentGroup.GraphicComponents.Add(graphicComponent);
				}
				// The plain gray base is added only when there is no container and the base has a
				// positive width and depth.
				if (this.UsedContainer == null && this.PatternBase.x > 0.0 && this.PatternBase.y > 0.0)
				{
					Part part = new Part();
					Body body = Body.CreateSurfaceRectangle(Matrix4.Identity, this.PatternBase.x, this.PatternBase.y);
					body.Color = Color.Gray;
					part.Bodies.Add(body);
					this._visualGraphicPalletArea = part;
					graphicComponentGroup.GraphicComponents.Add(this._visualGraphicPalletArea);
				}
				this.m_visualGc = graphicComponentGroup;
			}
			// The transform is only written when it actually differs, which avoids needless
			// graphic updates.
			if (!this.m_visualGc.Transform.Matrix.AlmostEquals(showOrigin))
			{
				this.m_visualGc.Transform.Matrix = showOrigin;
			}
			return this.m_visualGc;
		}

		/// <summary>
		/// The pallet area is also removed from the station and forgotten, because it is tracked
		/// separately from the layers.
		/// </summary>
		public override void RemoveVisualGc()
		{
			for (int i = 0; i < this.Layers.Count; i++)
			{
				this.Layers[i].RemoveVisualGc();
			}
			Helper.RemoveGCFromStn(this._visualGraphicPalletArea);
			this._visualGraphicPalletArea = null;
			base.RemoveVisualGc();
		}

		/// <summary>
		/// Setting the flag cascades to all three collections, but reading returns only this
		/// object's own flag.
		/// </summary>
		public override bool GraphicChanged
		{
			get
			{
				return base.GraphicChanged;
			}
			set
			{
				base.GraphicChanged = value;
				this.m_originalLayouts.GraphicChanged = value;
				this.m_usedlayouts.GraphicChanged = value;
				this.m_layers.GraphicChanged = value;
			}
		}

		/// <summary>
		/// Every simulation product flow is scanned for a product with this pattern's ID. Each
		/// matching flow is listed once as a quoted name on its own line, and any match blocks
		/// deletion.
		/// </summary>
		public override bool CheckBeforeDeletion(out string alertMsg)
		{
			alertMsg = string.Empty;
			string text = "";
			bool result = true;
			foreach (SimProductFlow simProductFlow in PPProject.Project.SimProductFlows)
			{
				foreach (object productObject in simProductFlow.Products)
				{
					BaseObject product = (BaseObject)productObject;
					if (product.ID == base.ID)
					{
						result = false;
						text = text + "\"" + simProductFlow.Name + "\"\n";
						break;
					}
				}
			}
			if (!result)
			{
				string str = string.Format(Resources.Object_CanNotDeleteUsedObject, base.Name, text);
				alertMsg = alertMsg + str + "\n";
			}
			return result;
		}

		public virtual LoadError LoadData(XmlNode node, object objectPool)
		{
			base.LoadObjectHead(node);
			// Each margin is stored as one number and applied to both axes. Save writes only u, so
			// after a save and load both components equal u.
			double containerMargin = XmlHelper.ReadChildDouble(node, "ContainerMargin", 0.0);
			this.ContainerMargin = new Vector2(containerMargin, containerMargin);
			double itemMargin = XmlHelper.ReadChildDouble(node, "ItemMargin", 0.0);
			this.ItemMargin = new Vector2(itemMargin, itemMargin);
			this.SortMethod = (SortMethodType)XmlHelper.ReadChildInt(node, "SortMethod", 0);
			XmlNode containerSizeNode = node.SelectSingleNode("ContainerSize");
			// The base is read before the container. A container found below then overrides the
			// reported size.
			this.PatternBase = XmlHelper.ReadAttributeVector3(containerSizeNode as XmlElement);
			XmlNode itemsNode = node.SelectSingleNode("Items");
			if (itemsNode != null)
			{
				foreach (object itemObject in itemsNode.SelectNodes("Item"))
				{
					XmlNode itemNode = (XmlNode)itemObject;
					string itemId = XmlHelper.ReadAttributeString(itemNode, "ItemID", string.Empty);
					// Items are resolved by ID in objectPool and cloned. If objectPool is not an
					// ItemCollection, no items are added.
					ItemCollection itemCollection = objectPool as ItemCollection;
					if (itemCollection != null)
					{
						this.Items.Add(itemCollection[itemId].Clone());
					}
				}
			}
			XmlNode containerNode = node.SelectSingleNode("Container");
			if (containerNode != null)
			{
				string containerId = XmlHelper.ReadAttributeString(containerNode, "Id");
				// The container is looked up by ID among the project items. Anything that is not
				// an Item leaves it null.
				this.UsedContainer = (PPProject.Project.Items.GetBaseObjectByID(containerId) as Item);
			}
			else
			{
				this.UsedContainer = null;
			}
			// Order matters here. Used layouts are resolved against the originals, and layers are
			// resolved against the used layouts. In this code LoadData always reports
			// LoadError.None.
			this.m_originalLayouts.LoadData(node, objectPool);
			this.m_usedlayouts.LoadData(node, this.OriginalLayouts, true);
			this.m_layers.LoadData(node, this.UsedLayouts);
			return LoadError.None;
		}

		/// <summary>
		/// Writes the same sections LoadData reads, under a PalletPattern element. The Container
		/// element is written only when a container is set.
		/// </summary>
		public virtual void Save(XmlDocument dom, XmlElement parentNode)
		{
			XmlElement palletPatternElement = base.SaveObjectHead(dom, parentNode, "PalletPattern");
			XmlHelper.AddElement(dom, palletPatternElement, "ContainerMargin", this.ContainerMargin.u);
			XmlHelper.AddElement(dom, palletPatternElement, "ItemMargin", this.ItemMargin.u);
			XmlHelper.AddElement(dom, palletPatternElement, "SortMethod", (int)this.SortMethod);
			XmlElement containerSizeElement = XmlHelper.AddElement(dom, palletPatternElement, "ContainerSize");
			XmlHelper.AddAttributeVector3(dom, containerSizeElement, this.PatternBase);
			XmlElement itemsElement = XmlHelper.AddElement(dom, palletPatternElement, "Items");
			foreach (Item item in this.Items)
			{
				XmlElement itemElement = XmlHelper.AddElement(dom, itemsElement, "Item");
				XmlHelper.AddAttribute(dom, itemElement, "ItemID", item.ID);
			}
			if (this.UsedContainer != null)
			{
				XmlElement containerElement = XmlHelper.AddElement(dom, palletPatternElement, "Container");
				XmlHelper.AddAttribute(dom, containerElement, "Id", this.UsedContainer.ID);
			}
			this.OriginalLayouts.Save(dom, palletPatternElement);
			this.UsedLayouts.Save(dom, palletPatternElement, true);
			this.Layers.Save(dom, palletPatternElement);
		}

		/// <summary>
		/// Runs the reference check on every layout in both collections. Layers are not visited.
		/// </summary>
		public void CheckCleanRef()
		{
			foreach (object originalLayoutObject in this.OriginalLayouts)
			{
				ContainerLayout originalLayout = (ContainerLayout)originalLayoutObject;
				originalLayout.CheckCleanRef();
			}
			foreach (object usedLayoutObject in this.UsedLayouts)
			{
				ContainerLayout usedLayout = (ContainerLayout)usedLayoutObject;
				usedLayout.CheckCleanRef();
			}
		}

		/// <summary>
		/// Disposes the three layer and layout collections. Items and cached graphics are left as
		/// they are.
		/// </summary>
		public override void Dispose()
		{
			this.OriginalLayouts.Dispose();
			this.UsedLayouts.Dispose();
			this.Layers.Dispose();
		}

		/// <summary>
		/// Clearing the flag first also clears it on the collections through the setter.
		/// Afterwards, only a change reported by the layers raises it again, and that cascades true
		/// to all three collections.
		/// </summary>
		public void UpdateFromTuneValue()
		{
			this.GraphicChanged = false;
			this.m_originalLayouts.UpdateFromTuneValue();
			this.m_usedlayouts.UpdateFromTuneValue();
			this.m_layers.UpdateFromTuneValue();
			if (this.m_layers.GraphicChanged)
			{
				this.GraphicChanged = true;
			}
		}

		/// <summary>
		/// Exports GUI slots 100 apart from x = 50, e.g. slot 5 gives 550.
		/// </summary>
		public int GetPmXCoordinate(int index)
		{
			return 50 + index * 100;
		}

		/// <summary>
		/// Places all containers below the conveyors: 325 plus 200 per conveyor, e.g. 2 conveyors
		/// give 725.
		/// </summary>
		public int GetPmYCoordinate()
		{
			return 325 + PPProject.Project.Conveyors.Count * 200;
		}

		/// <summary>
		/// Only the indexed ExportToPMProject overload produces output. Both of these overloads
		/// throw.
		/// </summary>
		public void ExportToPMLine(XmlDocument dom, XmlElement parentNode)
		{
			throw new NotSupportedException();
		}

		public void ExportToPMProject(XmlDocument dom, XmlElement parentNode)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// The parent element's name selects the output: Patterns or Containers. Any other name
		/// writes nothing.
		/// </summary>
		public void ExportToPMProject(XmlDocument dom, XmlElement parentNode, int index)
		{
			if (parentNode.Name == "Patterns")
			{
				// Pass 0 writes camera patterns (layout ID, "Cam" suffix) and pass 1 writes IO
				// patterns (IODetectedID, "IO" suffix). For index 0 and the second layout the name
				// is C1Ptrn2Cam.
				for (int i = 0; i < 2; i++)
				{
					int layoutIndex = 0;
					foreach (ContainerLayout cl in this.UsedLayouts)
					{
						XmlElement patternElement = XmlHelper.AddElement(dom, parentNode, "Pattern");
						string patternName = "C" + (index + 1).ToString() + "Ptrn" + (layoutIndex + 1).ToString();
						if (i == 0)
						{
							XmlHelper.AddAttribute(dom, patternElement, "Name", patternName + "Cam");
							XmlHelper.AddAttribute(dom, patternElement, "Id", cl.ID);
						}
						else
						{
							XmlHelper.AddAttribute(dom, patternElement, "Name", patternName + "IO");
							XmlHelper.AddAttribute(dom, patternElement, "Id", cl.IODetectedID);
						}
						int patternPosId = 0;
						List<ItemArea> list = new List<ItemArea>();
						foreach (ItemArea item in cl.ItemAreas)
						{
							list.Add(item);
						}
						// Positions follow the item areas' own sort order, and their Ids count
						// from 0 within each pattern.
						list.Sort();
						for (int j = 0; j < list.Count; j++)
						{
							XmlElement patternPosElement = XmlHelper.AddElement(dom, patternElement, "PatternPos");
							if (i == 0)
							{
								XmlHelper.AddElement(dom, patternPosElement, "X", 1000.0 * list[j].CenterBottom.x);
							}
							else
							{
								// IO positions are measured from the far x edge. A center x of 0.1
								// on a 0.5 base gives 1000 × (0.1 − 0.5) = −400.
								XmlHelper.AddElement(dom, patternPosElement, "X", 1000.0 * (list[j].CenterBottom.x - this.PatternBase.x));
							}
							XmlHelper.AddElement(dom, patternPosElement, "Y", 1000.0 * list[j].CenterBottom.y);
							XmlHelper.AddElement(dom, patternPosElement, "Z", 1000.0 * list[j].CenterBottom.z);
							XmlHelper.AddElement(dom, patternPosElement, "AngleX", 0);
							XmlHelper.AddElement(dom, patternPosElement, "AngleY", 0);
							// The stored rotation is converted from radians before export. Every
							// other angle is written as 0.
							XmlHelper.AddElement(dom, patternPosElement, "AngleZ", Helper.ConvertFromRadToAngle(list[j].Rot));
							XmlHelper.AddElement(dom, patternPosElement, "RotPosZ", 0);
							XmlHelper.AddElement(dom, patternPosElement, "Id", patternPosId++);
						}
						layoutIndex++;
					}
				}
				return;
			}
			if (parentNode.Name != "Containers")
			{
				return;
			}
			// Writes four entries: k 0 is the main container with its own ID, and k 1 to 3 are
			// pick, IO place and IO pick with their stored GUIDs.
			for (int k = 0; k < 4; k++)
			{
				XmlElement containerElement;
				if (k == 0)
				{
					containerElement = base.SaveObjectHead(dom, parentNode, "Container");
				}
				else if (k == 1)
				{
					XmlElement pickContainerElement = XmlHelper.AddElement(dom, parentNode, "Container");
					XmlHelper.AddAttribute(dom, pickContainerElement, "Name", this.Name + "Pick");
					XmlHelper.AddAttribute(dom, pickContainerElement, "Id", this.PickId);
					containerElement = pickContainerElement;
				}
				else if (k == 2)
				{
					XmlElement ioPlaceContainerElement = XmlHelper.AddElement(dom, parentNode, "Container");
					XmlHelper.AddAttribute(dom, ioPlaceContainerElement, "Name", this.Name + "IOPlace");
					XmlHelper.AddAttribute(dom, ioPlaceContainerElement, "Id", this.IOPlaceId);
					containerElement = ioPlaceContainerElement;
				}
				else
				{
					XmlElement ioPickContainerElement = XmlHelper.AddElement(dom, parentNode, "Container");
					XmlHelper.AddAttribute(dom, ioPickContainerElement, "Name", this.Name + "IOPick");
					XmlHelper.AddAttribute(dom, ioPickContainerElement, "Id", this.IOPickId);
					containerElement = ioPickContainerElement;
				}
				XmlElement guiElement = XmlHelper.AddElement(dom, containerElement, "Gui");
				// Each pattern takes four consecutive GUI slots, e.g. index 1 and k = 2 give slot
				// 6, so x = 650. All slots share the same y.
				XmlHelper.AddElement(dom, guiElement, "X", this.GetPmXCoordinate(4 * index + k));
				XmlHelper.AddElement(dom, guiElement, "Y", this.GetPmYCoordinate());
				XmlHelper.AddElement(dom, guiElement, "Width", 54);
				XmlHelper.AddElement(dom, guiElement, "Heigth", 30);
				XmlHelper.AddElement(dom, guiElement, "ShowName", "true");
				for (int l = 0; l < this.Layers.Count; l++)
				{
					ContainerLayer containerLayer;
					// Main and IO place list the layers in stacking order, while pick and IO pick
					// list them reversed. Names still number by output position.
					if (k == 0 || k == 2)
					{
						containerLayer = this.Layers[l];
					}
					else
					{
						containerLayer = this.Layers[this.Layers.Count - l - 1];
					}
					XmlElement layerElement = XmlHelper.AddElement(dom, containerElement, "Layer");
					XmlHelper.AddAttribute(dom, layerElement, "Name", "Layer" + (l + 1).ToString());
					// Main and pick refer to the camera pattern IDs, and the IO variants refer to
					// the IODetectedID patterns written in the Patterns pass.
					if (k == 0 || k == 1)
					{
						XmlHelper.AddElement(dom, layerElement, "Pattern", containerLayer.Layout.ID);
					}
					else if (k == 2 || k == 3)
					{
						XmlHelper.AddElement(dom, layerElement, "Pattern", containerLayer.Layout.IODetectedID);
					}
					XmlHelper.AddElement(dom, layerElement, "Offset", 1000.0 * containerLayer.Offset.z);
					XmlHelper.AddElement(dom, layerElement, "SortMethod", (int)this.SortMethod);
					// Connection indices count from 0 per layer in the layout's unsorted area
					// order, unlike the sorted pattern positions.
					int connectionIndex = 0;
					foreach (ItemArea itemArea in containerLayer.Layout.ItemAreas)
					{
						XmlElement connectionElement = XmlHelper.AddElement(dom, layerElement, "ItemConnection");
						XmlHelper.AddElement(dom, connectionElement, "Item", itemArea.Item.ID);
						XmlHelper.AddElement(dom, connectionElement, "Index", connectionIndex++);
					}
				}
			}
		}

		/// <summary>
		/// Writes two fixed positions, (5, 5) with Id 0 and (5, 60) with Id 1, with all angles
		/// zero.
		/// </summary>
		private void TempPatternGenerator(XmlDocument dom, XmlElement patternNode)
		{
			XmlElement patternPosElement = XmlHelper.AddElement(dom, patternNode, "PatternPos");
			XmlHelper.AddElement(dom, patternPosElement, "X", 5);
			XmlHelper.AddElement(dom, patternPosElement, "Y", 5);
			XmlHelper.AddElement(dom, patternPosElement, "Z", 0);
			XmlHelper.AddElement(dom, patternPosElement, "AngleX", 0);
			XmlHelper.AddElement(dom, patternPosElement, "AngleY", 0);
			XmlHelper.AddElement(dom, patternPosElement, "AngleZ", 0);
			XmlHelper.AddElement(dom, patternPosElement, "RotPosZ", 0);
			XmlHelper.AddElement(dom, patternPosElement, "Id", 0);
			patternPosElement = XmlHelper.AddElement(dom, patternNode, "PatternPos");
			XmlHelper.AddElement(dom, patternPosElement, "X", 5);
			XmlHelper.AddElement(dom, patternPosElement, "Y", 60);
			XmlHelper.AddElement(dom, patternPosElement, "Z", 0);
			XmlHelper.AddElement(dom, patternPosElement, "AngleX", 0);
			XmlHelper.AddElement(dom, patternPosElement, "AngleY", 0);
			XmlHelper.AddElement(dom, patternPosElement, "AngleZ", 0);
			XmlHelper.AddElement(dom, patternPosElement, "RotPosZ", 0);
			XmlHelper.AddElement(dom, patternPosElement, "Id", 1);
		}

		/// <summary>
		/// The constructor replaces this empty default with a new GUID.
		/// </summary>
		protected string m_PickId = string.Empty;


		protected string m_IOPickId = string.Empty;


		protected ItemCollection m_items = new ItemCollection();

		/// <summary>
		/// This fallback base size is reported only while no container is set.
		/// </summary>
		private Vector3 m_patternBase = new Vector3(0.5, 0.3, 0.0);

		protected ContainerLayerCollection m_layers = new ContainerLayerCollection();

		protected ContainerLayoutCollection m_usedlayouts = new ContainerLayoutCollection();

		protected ContainerLayoutCollection m_originalLayouts = new ContainerLayoutCollection();


		private Item m_usedContainer;

		protected Vector2 m_containerMargin;

		protected Vector2 m_itemMargin;

		private SortMethodType m_sortMethod;

		/// <summary>
		/// The gray base rectangle GetVisualGc adds when there is no container. It is kept here so
		/// RemoveVisualGc can take it out of the station.
		/// </summary>
		private GraphicComponent _visualGraphicPalletArea;


		protected string m_IOPlaceId = string.Empty;


		public const int VPMSeparationDistY = 75;
	}
}
