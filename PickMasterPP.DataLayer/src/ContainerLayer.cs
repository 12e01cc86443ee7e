/*
 * Models one layer of a container pattern: a reference to a ContainerLayout plus an Index, a gap
 * below the layer (LayerOffset) and a placement vector (Offset), with Index and the z of Offset
 * recomputed by the owning collection. The layout supplies the height, the item areas and the item
 * locations, which the layer places under a pattern origin for its cached on-screen group, for
 * simulated item copies and for a RobotStudio smart component. Layouts are held by reference and
 * looked up by ID in a ContainerLayoutCollection when loading from XML or when cloning into
 * another collection. AutoCorrect flags a missing layout and drops the cached graphic after the
 * layout's graphic changed.
 */
using System;
using PickMasterPP.Common;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using System.IO.Packaging;
using Point = System.Windows.Point;
using Point3 = DRAVEVIO.Robotics.Math.Vector3;

namespace PickMasterPP.DataLayer
{
    public class ContainerLayer : BaseObject, ISerXML, IUpdateFromTune
    {
        int m_layerIndex;
        ContainerLayout m_layout;
        /// <summary>
        /// Extra gap added below this layer when the collection stacks layers; it is not the
        /// layer's position.
        /// </summary>
        double m_layerOffset;
        /// <summary>
        /// Position of the layer relative to the pattern origin; UpdateLayerSequence rewrites its z
        /// and keeps x and y.
        /// </summary>
        Vector3 m_offset;

        public int Index { get => m_layerIndex; set => m_layerIndex = value; }
        /// <summary>
        /// Empty string when no layout is attached, so ID comparisons and the saved UsedLayoutID
        /// never see null.
        /// </summary>
        public string LayoutID 
        {
            get
            {
                string ret = String.Empty; 

                if (Layout != null)
                {
                    ret = Layout.ID;
                }

                return ret;
            }
        }

        public ContainerLayout Layout
        {
            get
            {
                return m_layout;
            }
            set
            {
                if (m_layout != value)
                {
                    m_layout = value;
                }
            }
        }

        public double LayerOffset
        {
            get
            {
                return m_layerOffset;
            }
            set
            {
                m_layerOffset = value;
            }
        }

        /// <summary>
        /// Thickness of the layer, taken from the layout; UpdateLayerSequence adds it to the
        /// running stack height.
        /// </summary>
        public double Height
        {
            get
            {
                return m_layout.Height;
            }
        }

        public Vector3 Offset { get => m_offset; set => m_offset = value; }

        public ContainerLayer() : base()
        {
            LayerOffset = 0;
        }

        /// <summary>
        /// Places the layer by applying Offset as a local translation on the pattern origin, so the
        /// offset is measured along the pattern's own axes.
        /// </summary>
        public Matrix4 GetGraphicalLayerOrigin(Matrix4 patternOrigin)
        {
            Matrix4 ret = patternOrigin;
            ret.TranslateLocal(Offset);

            return ret;
        }

        public bool IsLayerObsolete()
        {
            return Layout.IsLayoutObsolete();
        }

        /// <summary>
        /// The two checks run in order, so a layout that has no parent but has changed graphics
        /// ends with the result Succeed, while ObjectStatus stays Error.
        /// </summary>
        public override void AutoCorrect()
        {
            base.AutoCorrect();

            if (Layout == null || Layout.Parent == null)
            {
                ObjectStatus = eObjectStatus.Error;
                AutoCorrectResult = eAutoCorrectResult.MissingLayout;
            }

            if (Layout != null && Layout.GraphicChanged)
            {
                GraphicChanged = true;
                // Drops the cached group so the next GetVisualGc rebuilds it from the changed
                // layout.
                RemoveVisualGc();
                AutoCorrectResult = eAutoCorrectResult.Succeed;
            }
        }

        public ContainerLayer Clone()
        {
            return Clone(null);
        }

        /// <summary>
        /// With a layout collection, the clone is linked to the layout with the same ID in that
        /// collection, not to the source's layout instance; without one, both layers share the same
        /// layout.
        /// </summary>
        public ContainerLayer Clone(ContainerLayoutCollection myLayoutCollection)
        {
            ContainerLayer ret = new ContainerLayer();

            ret.CloneFrom(this, myLayoutCollection);

            return ret;
        }

        public void CloneFrom(BaseObject bo, ContainerLayoutCollection myLayoutCollection)
        {
            base.CloneFrom(bo);
            var objectToClone = bo as ContainerLayer;

            if (objectToClone != null)
            {
                Index = objectToClone.Index;

                if (null != myLayoutCollection)
                {
                    // Find the actual layout for this layer.
                    this.Layout = myLayoutCollection[objectToClone.LayoutID];

                    if (Layout == null)
                    {
                        // The clone is kept with no layout; a later AutoCorrect then reports
                        // MissingLayout.
                        PickMasterPP.Common.Helper.OutputLogDebug("Error: cannot find original layout for layer during layer clone.", LogMessageSeverity.Error);
                    }
                }
                else
                {
                    this.Layout = objectToClone.Layout;
                }

                LayerOffset = objectToClone.LayerOffset;
                Offset = objectToClone.Offset;
            }
        }

        public override void CloneFrom(BaseObject bo)
        {
            CloneFrom(bo, null);
        }

        /// <summary>
        /// Builds the layout's smart component at the zero vector, imports the layer library as a
        /// child of sc, links its Pattern property to the layout's virtual layout and places it at
        /// Offset. Any exception is logged and swallowed, so a partly built component may remain.
        /// </summary>
        public void CreateSC(SmartComponent sc)
        {
            try
            {
                string libPath = Helper.PPLibFolderSc;
                Layout.CreateSC(new Vector3(0, 0, 0));
                var layerSc = Helper.ImportSCAsChild(libPath + "PMLayer.rslib", sc);
                layerSc.Properties["Pattern"].Value = Layout.VirtualLayout;
                layerSc.Transform.Matrix = new Matrix4(Offset);
            }
            catch (Exception e)
            {
                Helper.OutputLog(e);
            }
        }

        /// <summary>
        /// Stores the layout only by ID; LoadData needs a layout collection to turn it back into a
        /// reference.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement layerCE = SaveObjectHead(dom, parentNode, "Layer");            
            XmlHelper.AddElement(dom, layerCE, "UsedLayoutID", LayoutID);
            XmlElement offsetCE = XmlHelper.AddElement(dom, layerCE, "Offset");
            XmlHelper.AddAttributeVector3(dom, offsetCE, Offset);
            XmlHelper.AddAttribute(dom, layerCE, "LayerOffset", LayerOffset);
            XmlHelper.AddElement(dom, layerCE, "Index", Index);
        }

        /// <summary>
        /// The layout is resolved only when objectPool is a ContainerLayoutCollection; for any
        /// other pool, Layout stays unset and the result is still None.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
            {
                return LoadError.None;
            }

            LoadObjectHead(node);
            Index = XmlHelper.ReadChildInt(node, "Index", 0);
            Offset = XmlHelper.ReadAttributeVector3(node.SelectSingleNode("Offset") as XmlElement);
            LayerOffset = XmlHelper.ReadAttributeDouble(node, "LayerOffset", 0);
            string layoutId = XmlHelper.ReadChildString(node, "UsedLayoutID", string.Empty);

            ContainerLayoutCollection cLayouts = objectPool as ContainerLayoutCollection;

            if(cLayouts != null)
            {
                var myLayout = cLayouts[layoutId];

                if(myLayout != null)
                {
                    this.Layout = myLayout;
                }
                else
                {
                    string errString =
                        string.Format(Properties.Resources.Layer_LoadError_MissingLayout, Name);

                    PickMasterPP.Common.Helper.OutputLog(errString, LogMessageSeverity.Error);
                    // The caller treats any result other than None as a reason not to add this
                    // layer.
                    return LoadError.MissLayout;
                }
            }


            return LoadError.None;
        }

        public override string ToString()
        {
            string ret = m_layerIndex.ToString() + ": " + Layout?.ToString();

            return ret;
        }

        /// <summary>
        /// An index past the end of the cached group is ignored; nothing is highlighted until
        /// GetVisualGc has built the group.
        /// </summary>
        public void HighlightItem(int itemIndex, Color color)
        {
            GraphicComponentGroup visualGroup = m_visualGc as GraphicComponentGroup;

            if (visualGroup != null)
            {
                // Fail if index is out of range
                if (visualGroup.GraphicComponents.Count <= itemIndex)
                    return;

                visualGroup.GraphicComponents[itemIndex].Highlight(true);
            }
        }

        public void ClearHighlight()
        {
            GraphicComponentGroup visualGroup = m_visualGc as GraphicComponentGroup;

            if (visualGroup != null)
            {
                foreach (GraphicComponent itemGc in visualGroup.GraphicComponents)
                {
                    itemGc.Highlight(false);
                }

                visualGroup.Highlight(false);
            }
        }

        /// <summary>
        /// Builds the item group once and caches it in m_visualGc; later calls only move the cached
        /// group to the layer origin for the given showOrigin.
        /// </summary>
        public override GraphicComponent GetVisualGc(Matrix4 showOrigin)
        {
            base.GetVisualGc(showOrigin);

            if (m_visualGc == null)
            {
                var itemLocations = Layout.ItemLocations;
                GraphicComponentGroup newGc = new GraphicComponentGroup();

                int count = 0;

                // Item areas and item locations are matched by position, so the n-th area is
                // placed at the n-th location.
                foreach (ItemArea item in Layout.ItemAreas)
                {
                    GraphicComponent itemGC = item.Item.GetVisualGc().CopyInstance();
                    itemGC.Name = item.Item.Name + item.Index.ToString() + "(" + objectDebugIndex + ")";
                    itemGC.Transform.Matrix = itemLocations[count];
                    newGc.GraphicComponents.Add(itemGC);

                    count++;
                }

                m_visualGc = newGc;
                m_visualGc.Name = "layer " + Index.ToString() + "(" + objectDebugIndex + ")";
            }

            Matrix4 transformMat = GetGraphicalLayerOrigin(showOrigin);

            m_visualGc.Transform.Matrix = transformMat;

            return m_visualGc;
        }


        /// <summary>
        /// Unlike GetVisualGc, this makes fresh copies on every call and sets global matrices,
        /// layer origin times item location, so the copies do not depend on a parent group.
        /// </summary>
        public List<GraphicComponent> CreateSimulatedItems(Matrix4 patternOrigin)
        {
            List<GraphicComponent> ret = new List<GraphicComponent>();

            var itemLocations = Layout.ItemLocations;
            Matrix4 layerOrigin = GetGraphicalLayerOrigin(patternOrigin);

            for (int i = 0; i < itemLocations.Count; i++)
            {
                ItemArea ia = Layout.ItemAreas[i];
                Matrix4 itemMat = layerOrigin.Multiply(itemLocations[i]);
                // Creates the item's smart component first so that VirtualItem is there to copy.
                ia.Item.CreateSC(true);
                GraphicComponent itemGc = ((GraphicComponent)ia.Item.VirtualItem).Copy() as GraphicComponent;
                itemGc.Name = ia.Item.Name + "_" + i.ToString();
                itemGc.Transform.GlobalMatrix = itemMat;
                ret.Add(itemGc);
            }

            return ret;
        }
        /// <summary>
        /// A tune change is handled by rerunning AutoCorrect, so a changed layout graphic clears
        /// the cached group.
        /// </summary>
        public void UpdateFromTuneValue()
        {
            AutoCorrect();
        }
    }
}
