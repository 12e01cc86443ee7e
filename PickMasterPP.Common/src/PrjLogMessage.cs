/*
 * Defines a log message record with a type, status, text, ids and timestamp, plus a helper that
 * sends one HTTP request with credentials read from configuration and returns the response body as
 * text.
 */
using System;
using System.Text;
using System.Security.Permissions;

using System.Net;

using System.IO;
using System.IO.Ports;


namespace PickMasterPP.Common
{
    public enum eLogMsgType
    {
        enumError,
        enumInfo,
        enumWarning
    };

    public class PrjLogMessage
    {
        //
        // log message type
        //
        public eLogMsgType MsgType;

        //
        // controller event log status
        //
        public uint uiStatus;

        //
        // message text
        //
        public string sMsg;

        //
        // project guid
        //
        public string ProjectId;

        //
        // controller guid
        //
        public string CtrlId;

        //
        // timestamp
        //
        public DateTime Time;

        /// <summary>
        /// A new message gets the local time, status 1 and Guid.Empty as text for both ids; MsgType
        /// keeps the enum default, enumError, as the first member.
        /// </summary>
        public PrjLogMessage()
        {
            Time = DateTime.Now;
            uiStatus = 1;
            ProjectId = Guid.Empty.ToString();
            CtrlId = Guid.Empty.ToString();
        }
    };



    public class DummyWebRequest
    {
        string userName = XmlHelper.GetConfigValue("PMUser");
        string password = XmlHelper.GetConfigValue("PMPassword");
        /// <summary>
        /// Returns the whole response body read with the system default encoding; errors from
        /// getting or reading the response are logged and give an empty string, but
        /// WebRequest.Create runs outside the try, so a bad url still throws.
        /// </summary>
        public string RequestString(string url, bool get)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.PreAuthenticate = true;
            request.Credentials = new NetworkCredential(userName, password);
            request.Method = get ? "GET" : "PUT";

            String responseString = String.Empty;
            try
            {
                using (StreamReader stream = new StreamReader(request.GetResponse().GetResponseStream(), System.Text.Encoding.Default))
                {
                    responseString = stream.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Helper.OutputLog(e);
            }
            return responseString;
        }

    }
}
