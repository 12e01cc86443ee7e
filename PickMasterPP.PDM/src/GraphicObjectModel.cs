/*
 * Base for models that can produce geometry; both factory methods return null unless a subclass
 * overrides them.
 */
using System.Collections.Generic;
using DRAVEVIO.Robotics.RobotStudio.Stations;
namespace PickMasterPP.PDM
{
    public class GraphicObjectModel : Model,IParameters
    {
        List<Parameter> _keyParas;
        public virtual GraphicComponent CreateGeometryModel()
        {
            return null;
        }
        public virtual DRAVEVIO.Robotics.RobotStudio.Stations.Mechanism CreateMechanismModel()
        {
            return null;
        }

        public List<Parameter> KeyParas
        {
            get { return _keyParas; }
            set { _keyParas = value; }
        }

        /// <summary>
        /// Sets every parameter whose name matches exactly, and an unknown name changes nothing.
        /// KeyParas needs to have been filled by loading first.
        /// </summary>
        public void SetParameterValue(string paraName, string value)
        {
            foreach (Parameter p in _keyParas)
            {
                if (p.Name == paraName)
                {
                    p.Value = value;
                }
            }
        }
    }
}
