using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PickMasterPP.OperatorsPanel
{
    /// <summary>
    /// One robot, item or work area of the runtime's tuning parameter list. Its id is the one the
    /// parameter paths name, e.g. "/RBT:{id}/Speed".
    /// </summary>
    public class TuningItemViewModel
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Id { get; set; }
        public bool ActiveInJob { get; set; }
        public IEnumerable<TuningParameterViewModel> Parameters { get; set; }

        public TuningItemViewModel(TuningParametersNode node)
        {
            Name = node.Name;
            Type = node.Type;
            // Path is set after Value, so building the list writes nothing to the runtime.
            Parameters = (node.Parameters ?? new TuningParametersNodeParametersParameter[0]).Select(p => new TuningParameterViewModel
            {
                Name = p.Path.Substring(p.Path.LastIndexOf('/') + 1),
                Value = double.Parse(p.Value, CultureInfo.InvariantCulture),
                Path = p.Path
            }).ToList();

            string path = Parameters.Select(p => p.Path).FirstOrDefault();
            if (path != null && path.IndexOf('{') >= 0)
            {
                int start = path.IndexOf('{') + 1;
                Id = path.Substring(start, path.IndexOf('}', start) - start);
            }
        }
    }
}
