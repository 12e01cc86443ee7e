/*
 * Holds a name and a description read from an XML element's attributes, as the common base of the
 * template models.
 */
namespace PickMasterPP.PDM
{
    public class Model
    {
        string _name;
        string _description;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Only the Name and Description attributes are read and any other attribute is skipped. A
        /// missing attribute leaves its field as it was, which is null on a new object.
        /// </summary>
        public virtual void LoadXmlData(System.Xml.XmlNode elem)
        {
            for (int i = 0; i < elem.Attributes.Count; i++)
            {
                switch (elem.Attributes[i].Name)
                {
                    case "Name":
                        _name = elem.Attributes[i].Value;
                        break;
                    case "Description":
                        _description = elem.Attributes[i].Value;
                        break;
                    default:
                        continue;
                }
            }
        }

    }
}
