/*
 * Carries the project objects affected by a data change in the tree to event handlers; the
 * arguments cannot be changed after construction.
 */
using System;
using System.Windows.Forms;
using PickMasterPP.DataLayer;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using System.Drawing.Drawing2D;
using PickMasterPP.Common;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    /// <summary>
    /// The Argument for the Data changed event in Tree node
    /// </summary>
    public class ChangeDataEventArgs : EventArgs
    {
        /// <summary>
        /// The changed data
        /// </summary>
        private ProjectObject[] _changeddata;

        /// <summary>
        /// The construction method
        /// </summary>
        /// <param name="changedData">The changed data</param>
        public ChangeDataEventArgs(ProjectObject[] changedData)
        {
            // Keeps the caller's array itself, so later changes to that array's elements show
            // through ChangedData.
            _changeddata = changedData;
        }

        /// <summary>
        /// Gets the changed data
        /// </summary>
        public ProjectObject[] ChangedData
        {
            // Returns null when the constructor was given null.
            get { return _changeddata; }
        }
    }
}
