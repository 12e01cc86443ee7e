/*
 * Request to write one float value to the named service variable of a robot in a project.
 */
using System;
using RIS2.Resource;

namespace RIS2.Commands
{
    public class WriteServiceVariableRequest : RIS2Request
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

        private string name;
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// The only settable part, so the same request can carry a new value while the project,
        /// robot and name stay fixed.
        /// </summary>
        private float value;
        public float Value
        {
            set { this.value = value; }
            get { return value; }
        }

        public WriteServiceVariableRequest(string projectPath, Guid robotId, string name, float val)            
        {
            this.projectPath = projectPath;
            this.robotId = robotId;
            this.name = name;
            this.value = val;
        }
    }
}
