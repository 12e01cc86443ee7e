/*
 * Request to run the named service routine on the robot with the given id in a project. All three
 * values are fixed by the constructor and exposed read-only, and the timeout comes from
 * RIS2Request.
 */
using System;

namespace RIS2.Commands
{
    public class InvokeServiceRoutineRequest : RIS2Request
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

        private string serviceRoutine;
        public string ServiceRoutine
        {
            get { return serviceRoutine; }
        }

        public InvokeServiceRoutineRequest(string projectPath, Guid robotId, string serviceRoutine)
        {
            this.projectPath = projectPath;
            this.robotId = robotId;
            this.serviceRoutine = serviceRoutine;
        }
    }
}
