/*
 * Per-item counters keyed by Id, with an Accepted flag. As a struct, each copy holds its own
 * values, starting at zero or false.
 */
using System;

namespace RIS2.Resource
{
    public struct ItemStatistics
    {
      public Guid Id { get; set; }
      public bool Accepted { get; set;}
      public long Used { get; set; }
      public long Skipped { get; set; }
      public long Overflow { get; set; }
      public long TotalOverflow { get; set; }
      public long Incoming { get; set; }
      public long TotalIncoming { get; set; }
    }
}
