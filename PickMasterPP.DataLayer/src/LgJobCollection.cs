using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using System.Threading.Tasks;
using System.Xml;

namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Collection of the project's jobs. Serialized under a "Jobs" element, with one "Job" child
    /// per job in collection order.
    /// </summary>
    public class LgJobCollection : BaseObjectCollection, ISerXML
    {
        public LgJobCollection()
        {

        }

        /// <summary>
        /// Recommended method for retrieving LgJob objects
        /// </summary>
        /// <param name="index">Index of LgJob object in the Collection</param>
        /// <returns>LgJob object</returns>
        public new LgJob this[int index]
        {
            get
            {
                return (LgJob)_objects[index];
            }
        }

        /// <summary>
        /// Recommended method for retrieving LgJob objects
        /// </summary>
        /// <param name="id">ID of the LgJob</param>
        /// <returns>LgJob object</returns>
        public new LgJob this[string id]
        {
            get
            {
                return GetBaseObjectByID(id) as LgJob;
            }
        }

        /// <summary>
        /// Jobs are stopped one after another. The simulation is resumed before each job is
        /// checked, so a pause that happens between two stops is also undone.
        /// </summary>
        public async Task StopPMProjects()
        {
            foreach (LgJob job in _objects)
            {
                if (Simulator.State == SimulationState.Paused)
                {
                    //Need to start the Simulation again to be able to communicate with the PickMaster
                    await Simulator.ResumeAsync();
                }

                if (job.State == JobState.Running)
                {
                    // The state is set to Stopping before the await, so observers see the
                    // transition while the stop request is still running.
                    job.State = JobState.Stopping;
                    await job.StopPMProject();
                }
            }
        }

        /// <summary>
        /// Collection save method
        /// </summary>
        /// <param name="dom"></param>
        /// <param name="parentNode"></param>
        public void Save(XmlDocument dom, XmlElement parentNode)
        {
            XmlElement e = null;

            // With no parent node, "Jobs" becomes the document root. This only works on an empty
            // document, because an XmlDocument allows a single root element.
            if (parentNode == null)
            {
                e = dom.CreateElement("Jobs");
                dom.AppendChild(e);
            }
            else
                e = XmlHelper.AddElement(dom, parentNode, "Jobs");


            foreach (LgJob bo in _objects)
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
            // Without an open station nothing is loaded, and the call still reports success.
            if (Helper.GetStation() == null)
                return LoadError.None;


            if (node == null)
                return LoadError.None;

            XmlNode xmlJobs = node.SelectSingleNode("Jobs");

            // Accepts either the "Jobs" wrapper or a node that holds "Job" elements directly.
            if (xmlJobs != null)
                node = xmlJobs;

            XmlNodeList xmlJobList = node.SelectNodes("Job");


            // Jobs are appended to what is already in the collection. Existing entries are not
            // cleared, so loading twice duplicates them.
            foreach (XmlNode xmlJob in xmlJobList)
            {
                LgJob job = new LgJob();
                job.LoadData(xmlJob, null);
                Add(job);
            }

            return LoadError.None;
        }
    }
}
