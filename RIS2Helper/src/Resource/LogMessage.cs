using System;

namespace RIS2.Resource
{
    /// <summary>   Messages to be logged. </summary>
    public class LogMessage
    {
        /// <summary>
        /// Fields are set by the constructor and may be changed later through the properties.
        /// </summary>
        private string sMessage;
        private string sProjName;
        private string sTime;
        private uint uiStatus;
        private LogMsgType mType;

        /// <summary>   Constructor. </summary>
        public LogMessage(string sMessage, string sProjName, string sTime, uint uiStatus, LogMsgType type)
        {
            this.sMessage = sMessage;
            this.sProjName = sProjName;
            this.sTime = sTime;
            this.uiStatus = uiStatus;
            this.mType = type;
        }

        /// <summary>   Gets or sets the message. </summary>
        ///
        /// <value> The message. </value>
        public string Message
        {
            get
            {
                return this.sMessage;
            }

            set
            {
                this.sMessage = value;
            }
        }

        /// <summary>   Gets or sets the name of the project. </summary>
        ///
        /// <value> The name of the project. </value>
        public string ProjName
        {
            get
            {
                return this.sProjName;
            }

            set
            {
                this.sProjName = value;
            }
        }

        /// <summary>   Gets or sets the time. </summary>
        ///
        /// <value> The time. </value>
        public string Time
        {
            get
            {
                return this.sTime;
            }

            set
            {
                this.sTime = value;
            }
        }

        /// <summary>   Gets or sets the status. </summary>
        ///
        /// <value> The status. </value>
        public uint Status
        {
            get
            {
                return this.uiStatus;
            }

            set
            {
                this.uiStatus = value;
            }
        }

        /// <summary>   Gets or sets the type. </summary>
        ///
        /// <value> The type. </value>
        public LogMsgType Type
        {
            get
            {
                return this.mType;
            }

            set
            {
                this.mType = value;
            }
        }
    }
}
