/*
 * Holds a project's picking controllers and ties each one to a controller of the current station.
 * The indexers and GetControllerByRsCtrl look entries up, and CheckControllerStillValid drops
 * entries whose station controller has gone. LoadData and Save move the list to and from a
 * "PickingControllers" element with one "PickingController" child per entry. LoadData does nothing
 * while no station is available, so the station must be open before loading.
 */
namespace PickMasterPP.DataLayer
{
    using DRAVEVIO.Robotics.RobotStudio.Stations;
    using PickMasterPP.Common; // For Helper
    using System.Xml;

    public class LgControllerCollection : BaseObjectCollection, ISerXML
    {
        public LgControllerCollection() : base() { }

        public new LgController this[int index]
        {
            get { return (LgController)_objects[index]; }
        }
        /// <summary>
        /// The as cast yields null when the object found for the id is not an LgController.
        /// </summary>
        public new LgController this[string id]
        {
            get { return GetBaseObjectByID(id) as LgController; }
        }

        /// <summary>
        /// Compares by reference identity, since the object casts bypass any overloaded ==; returns
        /// the first match, or null when there is none.
        /// </summary>
        public LgController GetControllerByRsCtrl(RsIrc5Controller rsCtrl)
        {
            foreach (LgController ctrl in _objects)
            {
                if ((object)ctrl.Irc5Controller == (object)rsCtrl)
                {
                    return ctrl;
                }
            }
            return null;
        }
        /// <summary>
        /// Removes in place every entry whose Irc5Controller is no longer in the station's
        /// controller list, and returns false if any entry was removed. With no station open
        /// nothing is checked and true is returned.
        /// </summary>
        public bool CheckControllerStillValid()
        {
            Station station = Helper.GetStation();
            if (station == null)
            {
                return true;
            }

            bool removed = false;

            // Walks backward so RemoveAt does not shift entries not yet visited; with three
            // entries, removing index 1 still leaves index 0 to be checked next.
            for (int i = Count - 1; i >= 0; i--)
            {
                var ctrl = _objects[i] as LgController;
                bool valid = station.Irc5Controllers.Contains(ctrl.Irc5Controller);

                if (!valid)
                {
                    RemoveAt(i);
                    removed = true;
                }
            }

            // True when no controller had to be dropped; an empty list returns true.
            return !removed;
        }

        //-----------------ISerXML-------------------
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            // Without a station nothing is loaded and the collection is left as it was.
            if (Helper.GetStation() == null)
            {
                return LoadError.None;
            }

            //获取根节点
            if (node == null)
            {
                return LoadError.None;
            }
            // Accepts either the parent of the "PickingControllers" element or that element
            // itself.
            XmlNode parentNode = node.SelectSingleNode("PickingControllers");
            if (parentNode != null)
            {
                node = parentNode;
            }

            //拾取节点
            XmlNodeList ctrlNodes = node.SelectNodes("PickingController");
            // New entries are appended to the current contents; the collection is not cleared
            // first, so loading twice duplicates entries.
            foreach (XmlNode ctrlNode in ctrlNodes)
            {
                //存储数据
                var ctrl = new LgController();
                ctrl.LoadData(ctrlNode, null);
                Add(ctrl);
            }

            return LoadError.None;
        }

        /// <summary>
        /// With a null parentNode the new element becomes the document root, which XmlDocument
        /// accepts only when the document has no root element yet; otherwise the element is added
        /// under parentNode.
        /// </summary>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            //配置
            XmlElement configNode = null;
            if (parentNode == null)
            {
                configNode = dom.CreateElement("PickingControllers");
                dom.AppendChild(configNode);
            }
            else
            {
                configNode = XmlHelper.AddElement(dom, parentNode, "PickingControllers");
            }

            foreach (var item in _objects)
            {
                var ctrl = (LgController)item;
                ctrl.Save(dom, configNode);
            }
        }
    }
}
