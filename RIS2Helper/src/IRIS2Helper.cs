using System;
using RIS2.Resource;
using System.Collections.Generic;

namespace RIS2
{
    /// <summary>
    /// RIS2 specific container class for vision message parsing functions
    /// </summary>
    public interface IRIS2Helper
    {
        /// <summary>
        /// Function parses project status structure into XML.
        /// </summary>
        /// <param name="msg">
        /// Project status structure.
        /// </param>
        /// <returns>
        /// Project status message in XML format.
        /// </returns>
        string ProjectStatusMessage(ProjectStatusMessage msg);

        /// <summary>
        /// Function parses robot status structure into XML.
        /// </summary>
        /// <param name="msg">
        /// Robot status structure.
        /// </param>
        /// <returns>
        /// Robot status message in XML format.
        /// </returns>
        string RobotStatusMessage(RobotStatusMessage msg);

        /// <summary>
        /// Function parses RIS2 log messages to XML..
        /// </summary>
        /// <param name="logs">
        /// List of log message structures.
        /// </param>
        /// <returns>
        /// RIS2 SDK log-messages Log message in XML format.
        /// </returns>
        string Ris2LogMessage(List<LogMessage> logs);

        /// <summary>
        /// Function parses listing of RIS2.Projects into XML
        /// </summary>
        /// <param name="projects">
        /// List of RIS2.Projects
        /// </param>
        /// <returns>
        /// Projects array in XML format
        /// </returns>
        string ListProjects(Project[] projects);

        /// <summary>
        /// Function parses SaveProject status message into XML.
        /// </summary>
        /// <param name="projPath">
        /// Project path.
        /// </param>
        /// <returns>
        /// SaveProject status message in XML format.
        /// </returns>
        string SaveProject(string projPath);

        /// <summary>
        /// Parses listing of project tuning parameters
        /// and returns as XML
        /// </summary>
        /// <param name="node">
        /// Tuning parameters hierarchy.
        /// </param>
        /// <returns>
        /// Tuning parameters listing in XML.
        /// </returns>
        string ListTuningParameters(TuningParameterNode node);

        /// <summary>
        /// Function parses project tuning parameter by converting it into XML.
        /// Typically TuningParameterChange message sent back to the RIS2 UserProgram.
        /// </summary>
        /// <param name="data">Tuning parameter value as object.</param>
        /// <returns>Project tuning parameter parsed into XML as string.</returns>
        string TuningParameter(object data);

        /// <summary>
        /// Function parses listing of project service variables into XML.
        /// </summary>
        /// <param name="serviceVariables">
        /// Service variable array.
        /// </param>
        /// <returns>
        /// Service variables array in XML format.
        /// </returns>
        string ListServiceVariables(ServiceVariable[] serviceVariables);

        /// <summary>
        /// Function parses service routine list into XML.
        /// Typically responce to ListServiceRoutines essage sent by the RIS2 UserProgram.
        /// </summary>
        /// <param name="routinesList">List of service routine names.</param>
        string ListServiceRoutines(string[] routinesList);

        /// <summary>
        /// Function parses exception message in XML format.
        /// </summary>
        /// <param name="msg">
        /// String object containing exception message.
        /// </param>
        /// <returns>
        /// Exception message in XML format.
        /// </returns>
        string ExceptionMessage(string msg);

        /// <summary>
        /// Function parses service variable change into XML.
        /// Typically responce to Value RequestList.
        /// </summary>
        /// <param name="projPath">Project path.</param>
        /// <param name="robotId">Robot GUID.</param>
        /// <param name="serviceVariableName">Service variable name.</param>
        /// <param name="newValue">New service value</param>
        string WriteServiceVariable(string projPath, Guid robotId, string serviceVariableName, float newValue);

        /// <summary>
        /// Function parses RIS2 service routine messages to XML.
        /// </summary>
        /// <param name="projPath">Project path as string.</param>
        /// <param name="robotId">Robot path ID.</param>
        /// <param name="serviceRoutine">Service routine name.</param>
        /// <returns>
        /// Name of the service routine as XML string.
        /// </returns>
        string InvokeServiceRoutine(string projPath, Guid robotId, string serviceRoutine);

        /// <summary>
        /// Function for parsing list of position sources.
        /// </summary>
        /// <param name="posSources">Position source list as PositionSource[] array.</param>
        /// <returns>Position source list as XML string.</returns>
        string ListPositionSources(PositionSource[] posSources);

        /// <summary>
        /// Function for parsing Detailed Vision message.
        /// </summary>
        string DetailedVision(string projPath, Guid posSrcId);

        /// <summary>
        /// Function for parsing Send Scene message.
        /// </summary>
        string SendScene(string projPath, Guid posSrcId);

        /// <summary>
        /// Function for parsing List Items message.
        /// </summary>
        /// <param name="items">Item list as Item[] array.</param>
        /// <returns>Item list as XML string.</returns>
        string ListItems(Item[] items);

        /// <summary>
        /// Function for parsing Get Work Area Statistics message.
        /// </summary>
        /// <param name="statisticsList">WorkAreaStatistics list.</param>
        /// <returns>WorkAreaStatistics as XML string.</returns>
        string GetWorkAreaStatistics(List<RIS2.Resource.WorkAreaStatistics> statisticsList);
        
        /// <summary>
        /// Returns object that holds the helper main configuration
        /// (includes RIS2 setup etc.)
        /// </summary>
        RIS2Configuration Configuration { get; }
    }

}
