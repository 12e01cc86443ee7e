/*
 * Contract for saving an object under an XML parent and loading it back, reporting a LoadError
 * outcome.
 */
using System.Xml;

namespace PickMasterPP.Common
{
    public enum LoadError
    {
        None,
        MissItem,
        MissLayout,
        Error,
    }

    public interface ISerXML
    {
        void Save(XmlDocument dom, XmlElement parentNode);
        LoadError LoadData(XmlNode node, object objectPool);
    }
}
