/*
 * Asks for the work area statistics of one robot in a project; the result carries them as a list
 * of WorkAreaStatistics.
 */
using System;
using System.Collections.Generic;
using RIS2.Resource;

namespace RIS2.Commands
{
    public class GetWorkAreaStatisticsRequest : RIS2Request
    {
        private string projPath;

        public string ProjectPath
        {
            get { return projPath; }
        }

        private Guid robotId;
        public Guid RobotId
        {
            get { return robotId; }
        }


        public GetWorkAreaStatisticsRequest(string projPath, Guid robotId)
        {
            this.projPath = projPath;
            this.robotId = robotId;
        }
    }

    public class GetWorkAreaStatisticsResult : RIS2Result
    {
        /// <summary>
        /// Starts as an empty list, so a result that was never filled gives zero entries rather
        /// than null; the setter can still replace it, null included.
        /// </summary>
        private List<WorkAreaStatistics> statistics = new List<WorkAreaStatistics>();

        public List<WorkAreaStatistics> Statistics
        {
            get { return statistics; }
            set { statistics = value; }
        }

    }
}
