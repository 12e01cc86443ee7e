/*
 * ServiceRoutinesListRequest names a project and a robot id whose service routines are wanted.
 * ServiceRoutinesListResult gathers routine names through Add, can be emptied with Clear, and
 * returns the names as an array.
 */
using System;
using System.Collections.Generic;

namespace RIS2.Commands
{
    public class ServiceRoutinesListRequest : RIS2Request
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

        public ServiceRoutinesListRequest(string projectPath, Guid robotId)
        {
            this.projectPath = projectPath;
            this.robotId = robotId;
        }
    }

    public class ServiceRoutinesListResult : RIS2Result
    {
        /// <summary>
        /// Created in the constructor, so a result starts empty rather than null.
        /// </summary>
        private List<string> routinesList;

        public ServiceRoutinesListResult()
        {
            routinesList = new List<string>();
        }

        public void Add(string name)
        {
            routinesList.Add(name);
        }

        public void Clear()
        {
            routinesList.Clear();
        }

        /// <summary>
        /// Copies into a new array on each read, so callers cannot change the stored names through
        /// it; with no names added the array is empty.
        /// </summary>
        public string[] RoutinesList
        {
            get 
            { 
                string[] toReturn = new string[routinesList.Count];

                for (int i = 0; i < routinesList.Count; i++)
                {
                    toReturn[i] = routinesList[i];
                }

                return toReturn; 
            }
        }


    }
}
