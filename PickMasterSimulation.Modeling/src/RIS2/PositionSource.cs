using System;

namespace PickMasterSimulation.Modeling.RIS2
{
    /// <summary>
    /// Class for a group or station that is used to generate the positions for PickMaster
    /// </summary>
    public class PositionSource
    {
        public string Name { get; set; }
        public Guid Id { get; set; }

        private PositionSource() { }

        public PositionSource(string name, Guid id)
            : this()
        {
            Name = name;
            Id = id;
        }
    }
}
