/*
 * Statistics for one work area: its id, a CnvStops count, container counters and a per-item list.
 * The list starts empty, but the property hands out and accepts the list itself, so callers share
 * it.
 */
using System;
using System.Collections.Generic;

namespace RIS2.Resource
{
  public  class WorkAreaStatistics
    {
      public Guid WorkAreaId { get; set; }

      public long CnvStops { get; set; }

      public ContainerStatistics ContainerStatistics { get; set; }

      private List<ItemStatistics> itemStatisticsList = new List<ItemStatistics>();
      public List<ItemStatistics> ItemStatisticsList
      {
          get
          {
              return itemStatisticsList;
          }

          set
          {
              itemStatisticsList = value;
          }
      }
    }
}
