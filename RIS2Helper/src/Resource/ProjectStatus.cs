using System;

namespace RIS2.Resource
{
    /// <summary>
    /// Enumeration that contains project status codes used by both RIS2
    /// and external vision systems. RIS2 and vision project statuses are mutually exclusive
    /// and specified into categorized code ranges (see values below!)
    /// </summary>
    public enum ProjectStatus
    {
        // Common Statuses
        None = 0x00,
        /// <summary>
        /// Codes 0x01 to 0x09 are the common statuses and 0x100 and up are the RIS2 statuses; keep
        /// each group inside its own range so that the two never overlap.
        /// </summary>
        Running = 0x01,
        Stopped = 0x02,
        ConfigurationError = 0x03,
        NoLicense = 0x04,
        Error = 0x05,
        // Common Statuses
        Open = 0x06,
        Closed = 0x07,
        Modified = 0x08,
        Configured = 0x09,

        // RIS2 Statuses
        RIS2None = 0x100,
        RIS2Closed = 0x101,
        RIS2Open = 0x102,
        RIS2OpenModified = 0x103,
        RIS2Running = 0x104,
        RIS2RunningModified = 0x105,
        RIS2Error = 0x106
    };
    /// <summary>
    /// Provides data structure for messages related to RIS2 project.
    /// </summary>
    public class ProjectStatusMessage
    {
        private string projectPath;
        /// <summary>
        /// Stored as an int, not a ProjectStatus, so a value that is not part of the enum can still
        /// be held and serialized.
        /// </summary>
        private int status;

        /// <summary>
        /// Custom constructor.
        /// </summary>
        /// <param name="projPath">Project path.</param>
        /// <param name="status">Project status.</param>
        public ProjectStatusMessage(string projPath, int status)
        {
            this.projectPath = projPath;
            this.status = status;
        }

        /// <summary>
        /// Gets or sets project path.
        /// </summary>
        public string ProjectPath
        {
            set { projectPath = value; }
            get { return projectPath; }
        }

        /// <summary>
        /// Gets or sets project status.
        /// </summary>
        public int Status
        {
            set { status = value; }
            get { return status; }
        }
    }

    /// <summary>
    /// Provides data structure for messages related to robots.
    /// </summary>
    public class RobotStatusMessage
    {
        private string projectPath;
        /// <summary>
        /// This status is also a plain int, and the XML writer outputs it as a number.
        /// </summary>
        private int status;
        private Guid robotId;

        /// <summary>
        /// Custom constructor.
        /// </summary>
        /// <param name="projPath">Project path.</param>
        /// <param name="status">Project status.</param>
        /// <param name="robotId">Robot GUID.</param>
        public RobotStatusMessage(string projPath, int status, Guid robotId)
        {
            this.projectPath = projPath;
            this.status = status;
            this.robotId = robotId;
        }

        /// <summary>
        /// Gets or sets project path.
        /// </summary>
        public string ProjectPath
        {
            set { projectPath = value; }
            get { return projectPath; }
        }

        /// <summary>
        /// Gets or sets project status.
        /// </summary>
        public int Status
        {
            set { status = value; }
            get { return status; }
        }

        /// <summary>
        /// Gets or sets robot ID.
        /// </summary>
        public Guid RobotId
        {
            set { robotId = value; }
            get { return robotId; }
        }
    }
    /// <summary>
    /// Values are written to XML by name, so renaming a member changes the messages that are
    /// produced.
    /// </summary>
    public enum LogMsgType
    {
        Status = 0x00,
        Warning = 0x01,
        Error = 0x02
    };
}
