/*
 * Holds a project path and its robots. The robot list is copied in the constructor, on every read
 * and on every set, so no caller shares it.
 */
using System;
using System.Collections.Generic;

namespace RIS2.Resource
{
    public class Project
    {
        private string projectPath;
        private IList<Robot> robots;

        /// <summary>
        /// XmlSerializer, which RIS2Configuration uses, needs this constructor. It leaves robots
        /// null, so reading Robots throws until the property has been set.
        /// </summary>
        public Project()
        {
        }

        public Project(string projectPath, IList<Robot> robots)
        {
            this.projectPath = projectPath;
            this.robots = new List<Robot>(robots);
        }

        public string ProjectPath
        {
            get { return projectPath; }
            set { projectPath = value; }
        }

        public Robot[] Robots
        {
            get 
            { 
                Robot[] toReturn = new Robot[robots.Count];
                robots.CopyTo(toReturn, 0);
                return toReturn;
            }
            set { robots = new List<Robot>(value); }
        }



    }
}
