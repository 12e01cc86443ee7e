/*
 * Talks to a PickMaster runtime over HTTP, using host, port, path and credentials read from
 * configuration through XmlHelper. Public commands and queries build a URL by putting an action
 * name and a URL-escaped project path into a format string, then go through RequestString.
 * RequestString sends GET for queries and PUT for commands and returns the response body as text,
 * or an empty string when the request fails. Callers pass that text to the Parse methods to turn
 * it into numbers or states. All callers share one instance, so the cached credential, the cookie
 * jar and the Stopping flag are common to every request.
 */
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Xml;
using System.Linq;

namespace PickMasterPP.Common
{
    /// <summary>
    /// Singleton: the private constructor and the static Instance make this the only object, so
    /// per-instance fields act as process-wide state.
    /// </summary>
    public sealed class PMRIS2Helper
    {
        /// <summary>
        /// Static and handed to every request, so cookies the server sets on one call are sent back
        /// on later calls.
        /// </summary>
        private static CookieContainer Cookies = new CookieContainer();

        public const int RIS_PROJECT_STATUS = 3;
        public const int RIS_ROBOT_STATUS = 6;

        private PMRIS2Helper()
        {
        }

        /// <summary>
        /// Filled on first read of Credential and then kept, so later changes to PMUser or
        /// PMPassword in the configuration do not reach requests.
        /// </summary>
        private NetworkCredential m_credential;

        public NetworkCredential Credential
        {
            get
            {
                if (m_credential == null)
                {
                    m_credential = new NetworkCredential(
                         XmlHelper.GetConfigValue("PMUser"),
                         XmlHelper.GetConfigValue("PMPassword")
                    );
                }
                return m_credential;
            }
        }

        public string PMUrl
        {
            get
            {
                return "http://" + XmlHelper.GetConfigValue("PMHost") + ":" +
                    XmlHelper.GetConfigValue("PMPort") + XmlHelper.GetConfigValue("PMRISUrl");
            }
        }

        /// <summary>
        /// Read from configuration on every access, unlike Credential, which keeps the values it
        /// first read.
        /// </summary>
        public string PMUser
        {
            get
            {
                return XmlHelper.GetConfigValue("PMUser");
            }
        }

        public string PMPassword
        {
            get
            {
                return XmlHelper.GetConfigValue("PMPassword");
            }
        }

        public string PMProject
        {
            get
            {
                return XmlHelper.GetConfigValue("PMProjectName");
            }
        }

        /// <summary>
        /// Placeholders are filled by string.Format; the project path is URL encoded first, so a
        /// path containing '&amp;', '#' or spaces reaches the runtime whole.
        /// </summary>
        public string ProjectRequestFormat
        {
            get
            {
                return PMUrl + "/{0}/?projectpath={1}";
            }
        }

        /// <summary>
        /// Placeholder 0 is the action name, 1 the escaped project path and 2 the robot id.
        /// </summary>
        public string RobotRequestFormat
        {
            get
            {
                return PMUrl + "/{0}/?projectpath={1}&robotid={2}";
            }
        }

        /// <summary>
        /// Placeholders 2 and 3 take the parameter path and the new value.
        /// </summary>
        public string WriteTuningRequestFormat
        {
            get
            {
                return PMUrl + "/{0}/?projectpath={1}&parampath={2}&value={3}";
            }
        }

        public string ReadTuningRequestFormat
        {
            get
            {
                return PMUrl + "/{0}/?projectpath={1}&parampath={2}";
            }
        }

        /// <summary>
        /// Same shape as ProjectRequestFormat; the action name comes from the caller of
        /// ListTuningParameters.
        /// </summary>
        public string ListTuningRequestFormat
        {
            get
            {
                return PMUrl + "/{0}/?projectpath={1}";
            }
        }

        public string ListLogMessagesFormat
        {
            get
            {
                return PMUrl + "/{0}/?projectpath={1}";
            }
        }

        /// <summary>
        /// Set by StartProject and StopProject before their request is sent, so it reflects the
        /// last command issued, whether or not the request succeeded.
        /// </summary>
        private bool m_stopping;

        public bool Stopping
        {
            get { return m_stopping; }
            set { m_stopping = value; }
        }

        #region public member functions

        private static readonly PMRIS2Helper instance = new PMRIS2Helper();

        public static PMRIS2Helper Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Returns the raw response text; ParseProjectStatus turns it into a JobState, and an empty
        /// string there gives Closed.
        /// </summary>
        public async Task<string> GetProjectStatus(string projectPath)
        {
            return await ProjectRequestString("projectstatus", projectPath, true);
        }

        public async Task<string> GetRobotStatus(string projectPath, string robotId)
        {
            return await RobotRequestString("robotstatus", projectPath, robotId, true);
        }

        public async Task<string> GetStatistics(string projectPath, string robotId)
        {
            return await RobotRequestString("readwastatistics", projectPath, robotId, true);
        }

        /// <summary>
        /// Uses the project name from configuration as the project path rather than taking one from
        /// the caller.
        /// </summary>
        public async Task<string> GetLogMessages()
        {
            return await ListLogMessagesRequest("logmessages", PMProject);
        }

        public async Task StartProject(string projectPath)
        {
            Stopping = false;
            // Commands use PUT; the returned body is discarded, and failures only show up in the
            // log.
            await ProjectRequestString("startproject", projectPath, false);
        }

        public async Task SaveProject(string projectPath)
        {
            await ProjectRequestString("saveproject", projectPath, false);
        }

        public async Task StopProject(string projectPath)
        {
            Stopping = true;
            await ProjectRequestString("stopproject", projectPath, false);
        }

        public async Task CloseProject(string projectPath)
        {
            await ProjectRequestString("closeproject", projectPath, false);
        }

        public async Task StartRobot(string projectPath, string robotId)
        {
            await RobotRequestString("startrobot", projectPath, robotId, false);
        }

        public async Task PauseRobot(string projectPath, string robotId)
        {
            await RobotRequestString("pauserobot", projectPath, robotId, false);
        }

        public async Task StopRobot(string projectPath, string robotId)
        {
            await RobotRequestString("stoprobot", projectPath, robotId, false);
        }

        public async Task WriteTuningParameter(string projectPath, string paramPath, string value)
        {
            await WriteTuningRequestString("writetuningparameter", projectPath, paramPath, value, false);
        }

        public async Task<string> ReadTuningParameter(string projectPath, string paramPath)
        {
            return await ReadTuningRequestString("readtuningparameter", projectPath, paramPath, true);
        }

        #endregion

        /// <summary>
        /// A null project path is sent as an empty value. For example "projectstatus" with "C:\a b"
        /// gives ".../projectstatus/?projectpath=C%3A%5Ca%20b".
        /// </summary>
        private async Task<string> ProjectRequestString(string action, string projectPath, bool get)
        {
            string url = string.Format(ProjectRequestFormat, action, Uri.EscapeDataString(projectPath ?? string.Empty));
            return await RequestString(url, get);
        }

        private async Task<string> RobotRequestString(string action, string projectPath, string robotid, bool get)
        {
            string url = string.Format(RobotRequestFormat, action, Uri.EscapeDataString(projectPath ?? string.Empty), robotid);
            return await RequestString(url, get);
        }

        private async Task<string> WriteTuningRequestString(string action, string projectPath, string paramPath, string value, bool get)
        {
            string url = string.Format(WriteTuningRequestFormat, action, Uri.EscapeDataString(projectPath ?? string.Empty), paramPath, value);
            return await RequestString(url, get);
        }

        private async Task<string> ReadTuningRequestString(string action, string projectPath, string paramPath, bool get)
        {
            string url = string.Format(ReadTuningRequestFormat, action, Uri.EscapeDataString(projectPath ?? string.Empty), paramPath);
            return await RequestString(url, get);
        }

        /// <summary>
        /// The caller supplies the action name itself, and the request is always sent as GET.
        /// </summary>
        public async Task<string> ListTuningParameters(string action, string projectPath)
        {

            string url = string.Format(ListTuningRequestFormat, action, Uri.EscapeDataString(projectPath ?? string.Empty));
            return await RequestString(url, true);
        }

        public async Task<string> ListLogMessagesRequest(string action, string projectPath)
        {
            string url = string.Format(ListLogMessagesFormat, action, Uri.EscapeDataString(projectPath ?? string.Empty));
            return await RequestString(url, true);
        }

        /// <summary>
        /// Returns the body text, or string.Empty on every path that fails before a body is read;
        /// errors are written to the log rather than thrown.
        /// </summary>
        private async Task<string> RequestString(string url, bool get)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // 30 seconds; the same value is reused below as the delay that limits the asynchronous
            // wait.
            request.Timeout = 30000;
            // Sends the credential with the first request instead of waiting for the server to
            // challenge it.
            request.PreAuthenticate = true;

            request.Credentials = Credential;
            request.CookieContainer = Cookies;

            // The get flag chooses the verb: queries pass true, and commands pass false.
            request.Method = get ? "GET" : "PUT";

            string xml = string.Empty;
            try
            {
                var responseTask = request.GetResponseAsync();
                // GetResponseAsync does not honour Timeout, so the call races against a delay of
                // the same length and is aborted if the delay finishes first.
                if (await Task.WhenAny(responseTask, Task.Delay(request.Timeout)) != responseTask)
                {
                    request.Abort();
                }
                // After an abort, this await surfaces the cancellation as an exception, which the
                // catch blocks below log.
                var response = await responseTask;
                // A response that is not an HttpWebResponse becomes null, and the null check then
                // leaves xml empty.
                using (var webresponse = response as HttpWebResponse)
                {
                    if (request.HaveResponse && (webresponse != null))
                    {
                        using (StreamReader reader = new StreamReader(webresponse.GetResponseStream()))
                        {
                            xml = await reader.ReadToEndAsync();
                            // A body holding an Exception element is logged as a warning but still
                            // returned to the caller as it is.
                            if (xml.Contains("<Exception>"))
                            {
                                try
                                {
                                    // If the body cannot be deserialized as VPMRISException, the
                                    // catch below logs the deserialization error instead.
                                    var ex = SerializeExtension.Deserialize<VPMRISException>(xml);
                                    Helper.OutputLog("Error while communicating with Virtual PickMaster: " + ex.Message, LogMessageSeverity.Warning);
                                }
                                catch (Exception e)
                                {
                                    Helper.OutputLog("Error while communicating with Virtual PickMaster: " + e.Message, LogMessageSeverity.Warning);
                                }
                            }
                        }
                    }
                }
            }
            catch (WebException error)
            {
                // HTTP error statuses arrive as a WebException that carries the response; its body
                // is logged as the error text.
                if (error.Response != null)
                {
                    using (var myHttpWebResponse = (HttpWebResponse)error.Response)
                    {
                        using (StreamReader reader = new StreamReader(myHttpWebResponse.GetResponseStream()))
                        {
                            Helper.OutputLog(reader.ReadToEnd(), LogMessageSeverity.Error);
                            // xml was never assigned on this path, so the caller receives an empty
                            // string.
                            return xml;
                        }
                    }
                }
                else
                {
                    // With no response, as after a timeout abort or a connection failure, only the
                    // exception message is logged.
                    Helper.OutputLog(error.Message, LogMessageSeverity.Error);
                }
            }
            catch (Exception error)
            {
                Helper.OutputLog(error.Message, LogMessageSeverity.Error);
                return xml;
            }
            return xml;
        }

        /// <summary>
        /// Returns 0 for empty input or when no TuningParameter element is found. int.Parse throws
        /// if the text is not an integer.
        /// </summary>
        public async Task<int> ParseTuningParameter(string xml)
        {
            int value = 0;

            if (!string.IsNullOrEmpty(xml))
            {
                var settings = new XmlReaderSettings();
                settings.Async = true;
                using (var rd = XmlReader.Create(new StringReader(xml), settings))
                {
                    while (await rd.ReadAsync())
                    {
                        if (await rd.MoveToContentAsync() == XmlNodeType.Element &&
                            rd.Name == "TuningParameter")
                        {
                            // Steps inside TuningParameter to its first child element and reads
                            // that element's text. For example
                            // <TuningParameter><Value>5</Value></TuningParameter> gives 5.
                            await rd.ReadAsync();
                            await rd.MoveToContentAsync();
                            var e = await rd.ReadElementContentAsStringAsync();
                            value = int.Parse(e);
                            break;
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Returns Closed for empty input or when no Status follows a ProjectStatusMessage element.
        /// Malformed XML makes the reader throw out of the method.
        /// </summary>
        public async Task<JobState> ParseProjectStatus(string xml)
        {
            var state = JobState.Closed;

            if (string.IsNullOrEmpty(xml))
            {
                return state;
            }

            var settings = new XmlReaderSettings();
            settings.Async = true;
            using (var rd = XmlReader.Create(new StringReader(xml), settings))
            {
                while (await rd.ReadAsync())
                {
                    if (await rd.MoveToContentAsync() == XmlNodeType.Element &&
                        rd.Name == "ProjectStatusMessage")
                    {
                        // Scans forward from ProjectStatusMessage to the next element named Status
                        // at any depth, and stops at the end of the document.
                        while (await rd.MoveToContentAsync() != XmlNodeType.Element ||
                            rd.Name != "Status")
                        {
                            if (!await rd.ReadAsync())
                            {
                                break;
                            }
                        }
                        if (await rd.MoveToContentAsync() == XmlNodeType.Element &&
                            rd.Name == "Status")
                        {
                            // The integer is cast without checking, so a number with no matching
                            // JobState member still becomes a JobState value. For example
                            // <ProjectStatusMessage><Status>2</Status></ProjectStatusMessage>
                            // gives (JobState)2.
                            state = (JobState)(await rd.ReadElementContentAsIntAsync());
                        }
                        // Only the first ProjectStatusMessage is examined, whether or not a Status
                        // was found.
                        break;
                    }
                }
            }

            return state;
        }

        /// <summary>
        /// Works like ParseProjectStatus but looks for RobotStatusMessage, and falls back to
        /// Stopped.
        /// </summary>
        public async Task<RobotState> ParseRobotStatus(string xml)
        {
            var state = RobotState.Stopped;

            if (string.IsNullOrEmpty(xml))
            {
                return state;
            }

            var settings = new XmlReaderSettings();
            settings.Async = true;
            using (var rd = XmlReader.Create(new StringReader(xml), settings))
            {
                while (await rd.ReadAsync())
                {
                    if (await rd.MoveToContentAsync() == XmlNodeType.Element &&
                        rd.Name == "RobotStatusMessage")
                    {
                        while (await rd.MoveToContentAsync() != XmlNodeType.Element ||
                            rd.Name != "Status")
                        {
                            if (!await rd.ReadAsync())
                            {
                                break;
                            }
                        }
                        if (await rd.MoveToContentAsync() == XmlNodeType.Element &&
                            rd.Name == "Status")
                        {
                            state = (RobotState)(await rd.ReadElementContentAsIntAsync());
                        }
                        break;
                    }
                }
            }
            return state;
        }
    }
}
