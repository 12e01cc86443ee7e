/*
 * Two counters, completed and incompleted containers, both zero by default.
 */
namespace RIS2.Resource
{
    public struct ContainerStatistics
    {
        public long Completed { get; set; }
        public long Incompleted { get; set; }
    }
}
