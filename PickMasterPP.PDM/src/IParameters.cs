using System.Collections.Generic;

namespace PickMasterPP.PDM
{
    /// <summary>
    /// A model whose template parameters can be read and edited before its geometry is built.
    /// </summary>
    public interface IParameters
    {
        List<Parameter> KeyParas { get; set; }
        void SetParameterValue(string paraName, string value);
    }
}
