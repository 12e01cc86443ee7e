using System;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using System.Xml;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// The robots assigned to one job, keyed by task ID. Serialized under "JobRobots".
    /// </summary>
    public class LgJobTaskCollection : BaseObjectCollection, ISerXML
    {
        /// <summary>
        /// Recommended method for retrieving LgJobTask objects
        /// </summary>
        /// <param name="index">Index of LgJobTask object in the Collection</param>
        /// <returns>LgJobTask object</returns>
        public new LgJobTask this[int index]
        {
            get
            {
                return (LgJobTask)_objects[index];
            }
        }

        /// <summary>
        /// Recommended method for retrieving LgJobTask objects
        /// </summary>
        /// <param name="id">ID of the LgJobTask</param>
        /// <returns>LgJobTask object</returns>
        public new LgJobTask this[string id]
        {
            get
            {
                return GetBaseObjectByID(id) as LgJobTask;
            }
        }

        #region Methods

        /// <summary>
        /// Synchronizes this collection with the source by ID. Robots missing from the source are
        /// removed, new ones are cloned in, and existing ones are updated in place.
        /// </summary>
        public void CloneFrom(LgJobTaskCollection source)
        {
            // Remove all the robots that are not used anymore
            for (int i = _objects.Count - 1; i >= 0; i--)
            {
                LgJobTask lgTask = _objects[i] as LgJobTask;
                if (source[lgTask.ID] == null)
                {
                    // The parent is detached and the item is removed before it is disposed and the
                    // removal is announced.
                    lgTask.Parent = null;
                    RemoveAt(i);
                    lgTask.Dispose();
                    lgTask.FireObjectRemoved();
                }
            }

            // Add or update all the robots that are used now
            foreach (LgJobTask sourceTask in source)
            {
                LgJobTask lgTask = this[sourceTask.ID];
                if (lgTask == null)
                {
                    // A clone is added so that this collection never shares task objects with the
                    // source.
                    Add(sourceTask.Clone(), true);
                }
                else
                {
                    lgTask.CloneFrom(sourceTask);
                }
            }
            // Re-applies the parent to every item, including the ones just added.
            SetParent(this.Parent);
        }

        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement e = null;

            if (parentNode == null)
            {
                e = dom.CreateElement("JobRobots");
                dom.AppendChild(e);
            }
            else
                e = XmlHelper.AddElement(dom, parentNode, "JobRobots");
            foreach (LgJobTask bo in _objects)
            {
                bo.Save(dom, e);
            }
        }

        /// <summary>
        /// Collection load method
        /// </summary>
        /// <param name="node"></param>
        /// <param name="objectPool"></param>
        /// <returns></returns>
        public LoadError LoadData(XmlNode node, object objectPool)
        {
            if (Helper.GetStation() == null)
                return LoadError.None;

            if (node == null)
                return LoadError.None;
            XmlNode xmlJobs = node.SelectSingleNode("JobRobots");
            if (xmlJobs != null)
                node = xmlJobs;
            // Like the job collection, this accepts a wrapper or direct "JobRobot" children, and
            // appends to existing entries.
            XmlNodeList xmlJobList = node.SelectNodes("JobRobot");

            foreach (XmlNode xmlJob in xmlJobList)
            {
                LgJobTask job = new LgJobTask();
                job.LoadData(xmlJob, objectPool);
                Add(job);
            }
            return LoadError.None;
        }
        #endregion
    }
}
