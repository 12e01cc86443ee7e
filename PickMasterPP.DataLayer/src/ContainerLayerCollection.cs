/*
 * Holds the ordered stack of container layers for a pattern and keeps their Index and z offset
 * consistent with that order. UpdateLayerSequence is the one place that stacks layers; PatternBase
 * changes, AutoCorrect, CloneFrom and LoadData all call it last. CloneFrom syncs this collection
 * in place with a source by ID, in the order remove, update or add, then reorder, so existing
 * layer objects keep their identity. Layers are saved under a Layers element, and loading resolves
 * each layer's layout through the object pool.
 */
using System;
using PickMasterPP.Common;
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
    public class ContainerLayerCollection : BaseObjectCollection, ISerXML
    {
        /// <summary>
        /// Default base point of the pattern; only its z enters the layer stacking, while the whole
        /// vector is passed on to the layouts.
        /// </summary>
        Point3 m_patternBase = new Point3(1.2, 0.8, 0);

        /// <summary>
        /// The setter restacks the layers with the new z and then passes the base on to every
        /// attached layout.
        /// </summary>
        public Point3 PatternBase { get => m_patternBase;
            set {

                m_patternBase = value;
                UpdateLayerSequence();

                foreach (ContainerLayer layer in _objects)
                {
                    if(layer.Layout != null)
                    {
                        layer.Layout.PatternBase = value;
                    }
                }
            }
        }

        public ContainerLayerCollection() : base()
        {
        }

        /// <summary>
        /// Gets the object at the specified index in the collection.
        /// </summary>
        public ContainerLayer this[int index]
        {
            get
            {
                return (ContainerLayer)_objects[index];
            }
        }

        public ContainerLayer this[string id]
        {
            get
            {
                return GetBaseObjectByID(id) as ContainerLayer;
            }
        }

        public ContainerLayerCollection Clone(ContainerLayoutCollection myLayoutCollection)
        {
            ContainerLayerCollection ret = new ContainerLayerCollection();

            ret.CloneFrom(this, myLayoutCollection);

            return ret;
        }

        /// <summary>
        /// Filters by LayoutID; because that is empty when there is no layout, passing an empty ID
        /// returns the layers that have no layout.
        /// </summary>
        public ContainerLayerCollection RelatedLayersForLayout(string layoutId)
        {
            ContainerLayerCollection ret = new ContainerLayerCollection();

            foreach(ContainerLayer layer in _objects)
            {
                if(layer.LayoutID == layoutId)
                {
                    ret.Add(layer);
                }
            }

            return ret;
        }

        public override void AutoCorrect()
        {
            base.AutoCorrect();

            // Walks backwards so that RemoveAt does not shift layers that have not been visited
            // yet.
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                ContainerLayer layer = this[i];

                if (layer.IsLayerObsolete())
                {
                    layer.Parent = null;
                    _objects.RemoveAt(i);
                    continue;
                }

                layer.AutoCorrect();
            }

            UpdateLayerSequence();
        }

        /// <summary>
        /// Stacks layers bottom-up in list order. For example, with PatternBase.z = 0, layer A (gap
        /// 0.01, height 0.2) gets z 0.01 and index 0; the running sum becomes 0.21, so layer B (gap
        /// 0.02) gets z 0.23 and index 1.
        /// </summary>
        public void UpdateLayerSequence()
        {
            int sequence = 0;
            double sum = 0;

            foreach (ContainerLayer layer in _objects)
            {
                sum += layer.LayerOffset;
                layer.Offset = new Point3(layer.Offset.x, layer.Offset.y, sum + PatternBase.z);
                sum += layer.Height;
                layer.Index = sequence;
                sequence++;
            }
        }

        /// <summary>
        /// The first phase disposes layers whose IDs are missing from the source and raises their
        /// removed event.
        /// </summary>
        public void CloneFrom(ContainerLayerCollection source, ContainerLayoutCollection myLayoutCollection)
        {
            // Remove objects from here but not there.
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                ContainerLayer layerFrom = _objects[i] as ContainerLayer;

                if (source[layerFrom.ID] == null)
                {
                    layerFrom.Parent = null;
                    layerFrom.Dispose();
                    RemoveAt(i);

                    layerFrom.FireObjectRemoved();
                }
            }
            
            // Handle object updates.
            foreach (ContainerLayer layer in source)
            {
                // Matches layers by ID, so an existing layer object is updated in place and only
                // new IDs get a clone.
                ContainerLayer myObject = this[layer.ID];

                if (myObject == null)
                {
                    myObject = (ContainerLayer)layer.Clone(myLayoutCollection);
                    Add(myObject, true);
                }
                else
                {
                    myObject.CloneFrom(layer, myLayoutCollection);
                }
            }

            // Reapplies the parent so that layers added by the loop point to this collection's
            // owner.
            this.SetParent(this.Parent);

            // Reorders layers to match the source. After the loop above, every source ID is
            // present here, so objectTo is found. For example, with this = [B, A] and source = [A,
            // B], at k = 0 A is found at j = 1, so A is inserted at 0, giving [A, B, A], and the
            // old A, shifted to index 2, is removed.
            for (int k = 0; k < source.Count; k++)
            {
                ContainerLayer objectFrom = source[k];
                ContainerLayer objectTo = null;
                int j;
                for (j = 0; j < Count; j++)
                {
                    if (this[j].ID == objectFrom.ID)
                    {
                        objectTo = this[j];
                        break;
                    }
                }
                if (k > j)
                {
                    Insert(k, objectTo);
                    RemoveAt(j);
                }
                else if (k < j)
                {
                    Insert(k, objectTo);
                    RemoveAt(j + 1);
                }
            }

            UpdateLayerSequence();
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement baseCE = XmlHelper.AddElement(dom, parentNode, "Layers");

            foreach(ContainerLayer layer in _objects)
            {
                layer.Save(dom, baseCE);
            }

        }
        /// <summary>
        /// Appends the loaded layers to whatever the collection already holds. A layer that fails
        /// to load or throws is skipped and logged, and the rest still load; the method always
        /// returns None.
        /// </summary>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (node == null)
            {
                return LoadError.None;
            }

            var element = node.SelectSingleNode("Layers");

            if (element == null)
            {
                return LoadError.None;
            }

            var layers = element.SelectNodes("Layer");
            
            foreach (XmlNode layer in layers)
            {
                ContainerLayer vl = new ContainerLayer();

                try
                {
                    if (vl.LoadData(layer, objectPool) == LoadError.None)
                    {
                        Add(vl, true);
                    }
                }
                catch (Exception e)
                {
                    Helper.OutputLog(e);
                }
            }

            UpdateLayerSequence();

            return LoadError.None;
        }
    }
}
