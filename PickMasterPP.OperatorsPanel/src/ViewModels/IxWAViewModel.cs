using PickMasterPP.DataLayer;

namespace PickMasterPP.OperatorsPanel.ViewModels
{
    /// <summary>
    /// An indexed work area of the running job.
    /// </summary>
    public class IxWAViewModel
    {
        public LgJobIxWA WorkArea { get; set; }
        public string Name { get { return WorkArea.Name; } }

        public IxWAViewModel(LgJobIxWA workArea)
        {
            WorkArea = workArea;
        }
    }
}
