using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace PickMasterSimulationAddin.Modeling.RIS2
{
	public class PMHelper
	{
		#region Internal constants
		/// <summary>
		/// Base address only; requests are built from ProjectRequestFormat instead.
		/// </summary>
		const string PMUrl = "http://localhost/pickmaster";
		/// <summary>
		/// projectPath is URL encoded before it is inserted, so spaces or reserved characters are
		/// escaped.
		/// </summary>
		const string ProjectRequestFormat = "http://localhost/pickmaster/{0}/?projectpath={1}";
        #endregion
        #region Properties
        string UserName { get; set; }
        string Password { get; set; }
        #endregion
        private PMHelper() { }
        public PMHelper(string userName, string password)
        {
            this.UserName = userName;
            this.Password = password;
        }
        #region Internal members
        /// <summary>
        /// Request for Item data from PickMaster.
        /// </summary>
        /// <param name="projectPath"></param>
        /// <returns></returns>
        public Item[] GetItems(string projectPath)
        {
            // Despite its name this holds the response body; a failed request throws.
            string requestString = ProjectRequestString("listitems", projectPath, true);
            // Parse XML
            List<Item> writables = new List<Item>();
            using (XmlReader reader = XmlReader.Create(new StringReader(requestString)))
            {

                // Parse the file and display each of the nodes.
                while (reader.Read())
                {
                    switch (reader.MoveToContent())
                    {
                        case XmlNodeType.Element:
                            // Only children of an Items element are read; others are skipped.
                            if (reader.Name == "Items")
                            {
                                while (reader.Read())
                                {
                                    switch (reader.MoveToContent())
                                    {
                                        case XmlNodeType.Element:
                                            {
                                                if (reader.Name == "Item")
                                                {
                                                    // Assumes each Item holds a name element followed by
                                                    // an id element, in that order; other layouts throw.
                                                    reader.Read();
                                                    reader.MoveToContent();
                                                    string name = reader.ReadElementContentAsString();
                                                    reader.Read();
                                                    string idString = reader.ReadElementContentAsString();
                                                    // Throws FormatException if the id text is not a
                                                    // GUID.
                                                    Item item = new Item(name, new Guid(idString));
                                                    writables.Add(item);
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            return writables.ToArray();
        }
        public PositionSource[] GetPositionSources(string projectPath)
        {
            string requestString = ProjectRequestString("listpositionsources", projectPath, true);
            // Parse XML
            List<PositionSource> positionSources = new List<PositionSource>();
            using (XmlReader reader = XmlReader.Create(new StringReader(requestString)))
            {

                // Parse the file and display each of the nodes.
                while (reader.Read())
                {
                    switch (reader.MoveToContent())
                    {
                        case XmlNodeType.Element:
                            if (reader.Name == "PositionSources")
                            {
                                while (reader.Read())
                                {
                                    switch (reader.MoveToContent())
                                    {
                                        case XmlNodeType.Element:
                                            {
                                                if (reader.Name == "PositionSource")
                                                {
                                                    // Same fixed layout as items: name element first,
                                                    // then id element.
                                                    reader.Read();
                                                    reader.MoveToContent();
                                                    string name = reader.ReadElementContentAsString();
                                                    reader.Read();
                                                    string idString = reader.ReadElementContentAsString();
                                                    PositionSource positionSource = new PositionSource(name, new Guid(idString));
                                                    positionSources.Add(positionSource);
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            return positionSources.ToArray();
        }
        /// <summary>
        /// Send an according scene with updated item data, positions and orientations.
        /// </summary>
        /// <param name="positions">The positions of an item.</param>
        /// <param name="positionSourceId">The id of the position source.</param>
        /// <param name="projectPath">The PickMaster project path.</param>
        public void SendScene(ItemPosition[] positions, Guid positionSourceId, string projectPath)
        {
            Scene scene = new Scene(projectPath, positions, positionSourceId);
            // PUT request; the response body is discarded.
            this.ProjectRequestString("sendscene", projectPath, scene.CreateXMLBody(), false);
        }
        /// <summary>
        /// Start a PickMaster project.
        /// </summary>
        /// <param name="projectPath">PickMaster project.</param>
        public void StartProject(string projectPath)
        {
            this.ProjectRequestString("startproject", projectPath, false);
        }
        /// <summary>
        /// Build an URL to a PickMaster project using GET and RequestString();
        /// </summary>
        /// <param name="action">GET - or PUT action URL.</param>
        /// <param name="projectPath">The OS full path of the project.</param>
        /// <param name="get"></param>
        /// <returns></returns>
        private string ProjectRequestString(string action, string projectPath, bool get)
        {
            return this.ProjectRequestString(action, projectPath, null, get);
        }
        /// <summary>
        /// Build an URL to a PickMaster project using PUT and RequestString();
        /// </summary>
        /// <param name="action">GET - or PUT action URL.</param>
        /// <param name="projectPath">The OS full path of the project.</param>
        /// <param name="xmlBody">An optional xml for parameterized input to the project.</param>
        /// <param name="get"></param>
        /// <returns></returns>
        private string ProjectRequestString(string action, string projectPath, string xmlBody, bool get)
        {
            string url = string.Format(PMHelper.ProjectRequestFormat, action, Uri.EscapeDataString(projectPath ?? string.Empty));
            return this.RequestString(url, get, xmlBody);
        }
        /// <summary>
        /// Handle either sync GET or PUT Web requests.
        /// </summary>
        /// <param name="url">The URL to request.</param>
        /// <param name="get">Boolen value indicating either GET or PUT.</param>
        /// <returns></returns>
        private string RequestString(string url, bool get, string xmlBody)
        {
            WebRequest wr = WebRequest.Create(url);
            // Sends credentials with the first request instead of waiting for an authentication
            // challenge.
            wr.PreAuthenticate = true;
            wr.Credentials = new NetworkCredential(this.UserName, this.Password);
            wr.Method = get ? "GET" : "PUT";

            string responseBody = string.Empty;

            // Is there a payload?
            if (!get && !string.IsNullOrEmpty(xmlBody))
            {
                // Turn string into a byte stream
                byte[] body = Encoding.UTF8.GetBytes(xmlBody);
                // Write bytes for request
                using (Stream requestStream = wr.GetRequestStream())
                {
                    // Write data
                    requestStream.Write(body, 0, body.Length);
                }
            }

            // Failures in writing the body or in getting or reading the response reach the caller.
            // Process response
            using (StreamReader reader = new StreamReader(wr.GetResponse().GetResponseStream(), Encoding.Default))
            {
                // Output response.
                responseBody = reader.ReadToEnd();
            }
            return responseBody;
        }
        #endregion
    }
}
