/*
 * A name and value pair. The value is text that is substituted verbatim into body formulas
 * wherever the name appears.
 */
namespace PickMasterPP.PDM
{
    public class Parameter
    {
        string _name;
        string _value;
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string Value
        {
            set { _value = value; }
            get { return _value; }
        }

    }
}
