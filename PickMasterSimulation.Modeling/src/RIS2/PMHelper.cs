using System;
using System.Net;
using System.Threading.Tasks;
using System.IO;
using System.Text;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio;

namespace PickMasterSimulation.Modeling.RIS2
{
    /// <summary>
    /// Static fields are initialized from the configuration on first use of this class, so the
    /// host, port, user and password are read once and later config changes are not seen.
    /// </summary>
    public static class PMHelper
    {
        /// <summary>
        /// Send a created scene to PickMaster 
        /// </summary>
        /// <param name="positions">All item positions to send</param>
        /// <param name="positionSourceId">Id of the position source the positions belong to.</param>
        /// <param name="projectPath">Path to current workstation.</param>
        public static async Task SendScene(ItemPosition[] positions, Guid positionSourceId, string projectPath)
        {
            Scene scene = new Scene(projectPath, positions, positionSourceId);

            // The scene is sent as a PUT because get is false; the returned text is discarded, and
            // a failed request only logs the server's error text.
            await ProjectRequestString("sendscene", projectPath, scene.CreateXMLBody(), false);
        }

        /// <summary>
        ///  Send get request to PickMaster with path
        /// </summary>
        /// <param name="action">URL string for action.</param>
        /// <param name="projectPath">Path to current workstation.</param>
        /// <returns>Returns string from request.</returns>
        private static async Task<string> ProjectRequestString(string action, string projectPath, bool get)
        {
            return await ProjectRequestString(action, projectPath, null, get);
        }

        /// <summary>
        /// Send a request to PickMaster with path and type of request (GET, PUT).
        /// </summary>
        /// <param name="action">URL string for action.</param>
        /// <param name="projectPath">Path to current workstation.</param>
        /// <param name="xmlBody">XML body sent with a PUT request.</param>
        /// <param name="get">Which type of request.</param>
        /// <returns>Returns string from request.</returns>
        private static async Task<String> ProjectRequestString(string action, string projectPath, string xmlBody, bool get)
        {
            // With action "sendscene" and projectPath "C:\Station", the URL becomes PMUrl +
            // "/sendscene/?projectpath=C%3A%5CStation"; the path is inserted with URL
            // encoding.
            var url = string.Format(ProjectRequestFormat, action, Uri.EscapeDataString(projectPath ?? string.Empty));
            return await RequestString(url, get, xmlBody);
        }

        /// <summary>
        /// Send request to PickMaster
        /// </summary>
        /// <param name="url">Full URL to target.</param>
        /// <param name="get">Which type of request</param>
        private static async Task<String> RequestString(string url, bool get)
        {
            return await RequestString(url, get, null);
        }

        private static async Task<String> RequestString(string url, bool get, string xmlBody)
        {
            // The request is created per call but shares the static credentials and cookie
            // container, so cookies set by one response are sent with later requests.
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.PreAuthenticate = true;
            request.Credentials = Credential;
            request.CookieContainer = Cookies;
            request.Method = get ? "GET" : "PUT";

            string response = string.Empty;

            // A body is written only for PUT with a non-empty body; a PUT with a null or empty
            // body goes out with no content.
            if (!get && !string.IsNullOrEmpty(xmlBody))
            {
                var bytes = Encoding.UTF8.GetBytes(xmlBody);
                // The request stream must be written and closed before GetResponseAsync, or the
                // request is not complete.
                using (var stream = await request.GetRequestStreamAsync())
                    await stream.WriteAsync(bytes, 0, bytes.Length);
            }

            try
            {
                // The response text is read only when it is an HttpWebResponse; otherwise the
                // result stays empty.
                using (WebResponse webResponse = await request.GetResponseAsync())
                using (HttpWebResponse httpResponse = webResponse as HttpWebResponse)
                    if (request.HaveResponse && httpResponse != null)
                        using (StreamReader token = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            string val = await token.ReadToEndAsync();
                            response = val;
                        }
            }
            catch (WebException webEx)
            {
                // An error status raises WebException; its body is logged and an empty string is
                // returned. A WebException without a response, or any other exception, is not
                // caught and reaches the awaiting caller.
                if (webEx.Response != null)
                    using (var eResponse = (HttpWebResponse)webEx.Response)
                    using (var reader = new StreamReader(eResponse.GetResponseStream()))
                    {
                        var text = reader.ReadToEnd();
                        Helper.OutputLog(text, LogMessageSeverity.Error);
                        return response;
                    }
            }
            return response;
        }

        private static NetworkCredential Credential = new NetworkCredential(XmlHelper.GetConfigValue("PMUser"), XmlHelper.GetConfigValue("PMPassword"));
        private static CookieContainer Cookies = new CookieContainer();

        private static string PMUrl = "http://" + XmlHelper.GetConfigValue("PMHost") + ":" + XmlHelper.GetConfigValue("PMPort") + XmlHelper.GetConfigValue("PMRISUrl");
        private static string ProjectRequestFormat = PMUrl + "/{0}/?projectpath={1}";
    }
}
