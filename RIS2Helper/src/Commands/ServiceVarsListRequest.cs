/*
 * ServiceVarsListRequest names a project and a robot id whose service variables are wanted.
 * ServiceVarsListResult collects ServiceVariable entries through Add, resets with Clear, and
 * returns them as an array.
 */
using System;
using System.Collections.Generic;
using RIS2.Resource;

namespace RIS2.Commands
{
    public class ServiceVarsListRequest : RIS2Request
    {
        private string projectPath;
        public string ProjectPath
        {
            get { return projectPath; }
        }
        private Guid robotId;
        public Guid RobotId
        {
            get { return robotId; }
        }

        public ServiceVarsListRequest(string projectPath, Guid robotId)
        {
            this.projectPath = projectPath;
            this.robotId = robotId;
        }
    }

    public class ServiceVarsListResult : RIS2Result
    {
        /// <summary>
        /// Created in the constructor, so a result that was never filled yields an empty array.
        /// </summary>
        private List<ServiceVariable> varsList;

        public ServiceVarsListResult()
        {
            varsList = new List<ServiceVariable>();
        }

        public void Add(ServiceVariable desc)
        {
            varsList.Add(desc);
        }

        public void Clear()
        {
            varsList.Clear();
        }

        /// <summary>
        /// Builds a fresh array on every read, so assigning into its slots does not change the
        /// stored list.
        /// </summary>
        public ServiceVariable[] VarsList
        {
            get 
            {
                ServiceVariable[] toReturn = new ServiceVariable[varsList.Count]; 
                
                for (int i = 0; i < varsList.Count; i++)
                {
                    toReturn[i] = varsList[i];
                }

                return toReturn;
            }
        }



    }
}
