using System.Collections.Generic;

namespace PickMasterPP.OperatorsPanel
{
    /// <summary>
    /// Whether a statistics column stands for one work area or for a whole flow.
    /// </summary>
    public enum StatisticsType
    {
        WorkArea,
        Flow
    }

    /// <summary>
    /// One column of the statistics tables: a work area or a flow with its counts as the runtime
    /// reported them.
    /// </summary>
    public class StatisticsViewModel
    {
        public string Name { get; set; }
        public StatisticsType Type { get; set; }
        public string Id { get; set; }
        public int ContainersCompleted { get; set; }
        public int ContainersIncomplete { get; set; }
        public int NoOfStops { get; set; }
        public int Order { get; set; }
        public List<ProductStatViewModel> ProductStatistics { get; set; }
        public List<WorkAreaStatisticsWorkArea> PMWAStats { get; set; }
    }

    /// <summary>
    /// The counts of one product in a statistics column, split by accepted and rejected.
    /// </summary>
    public class ProductStatViewModel
    {
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public int AcceptedOverflow { get; set; }
        public int AcceptedSkipped { get; set; }
        public int AcceptedUsed { get; set; }
        public int AcceptedTotal { get; set; }
        public int RejectedOverflow { get; set; }
        public int RejectedSkipped { get; set; }
        public int RejectedUsed { get; set; }
        public int RejectedTotal { get; set; }
    }
}
