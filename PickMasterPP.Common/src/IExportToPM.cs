/*
 * Contract for writing an object as XML under a given parent element.
 */
using System.Xml;

namespace PickMasterPP.Common
{
    public interface IExportToPM
    {
        void ExportToPMLine(XmlDocument dom, XmlElement parentNode);

        void ExportToPMProject(XmlDocument dom, XmlElement parentNode);
    }
}
